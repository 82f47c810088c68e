/*
 * Turns the CameraFollowPlayer component on the object named "Main Camera" on or off, per
 * enablePlayerFollowing, and finishes within Command.
 */
using UnityEngine;

public class ActionCameraPlayerFollower : MonoBehaviour, IAction
{
    public int actionExecutionOrder;
    public bool enablePlayerFollowing;

    public Status status { get; set; }
    public int executionOrder { get; set; }

    public void Start()
    {
        executionOrder = actionExecutionOrder;

        this.status = Status.IDLE;
    }

    public void Command<T>(T arg1)
    {
        this.status = Status.RUNNING;

        // The camera is looked up by name on every call, so an object with that exact name must
        // exist in the scene.
        GameObject.Find("Main Camera").GetComponent<CameraFollowPlayer>().enabled = enablePlayerFollowing;

        this.status = Status.FINISHED;
    }
}
