/*
 * Writes message to the Unity console as a sequence step and finishes within Command, marking how
 * far a sequence has reached.
 */
using UnityEngine;

public class MarkerActionFireLog : MonoBehaviour, IAction
{
    public int actionExecutionOrder;
    public string message;

    public Status status { get; set; }
    public int executionOrder { get; set; }

    // Start is called before the first frame update
    void Start()
    {
        executionOrder = actionExecutionOrder;

        this.status = Status.IDLE;
    }

    public void Command<T>(T agent)
    {
        this.status = Status.RUNNING;

        Debug.Log(message);

        this.status = Status.FINISHED;

    }
}
