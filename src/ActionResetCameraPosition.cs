/*
 * Moves the assigned camera transform to the fixed world position (0, 0, -10) as an instant
 * sequence step. Rotation and every other setting stay as they are.
 */
using UnityEngine;

public class ActionResetCameraPosition : MonoBehaviour, IAction
{
    public int actionExecutionOrder;
    public Transform camera;

    public Status status { get; set; }
    public int executionOrder { get; set; }

    // Start is called before the first frame update
    public void Start()
    {
        executionOrder = actionExecutionOrder;

        this.status = Status.IDLE;
    }

    public void Command<T>(T arg1)
    {
        this.status = Status.RUNNING;

        camera.position = new Vector3(0, 0, -10);

        this.status = Status.FINISHED;
    }
}
