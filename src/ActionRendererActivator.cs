/*
 * Turns on or off the first Renderer found on the acting object or its children, per
 * activateRenderer. The acting object is the one ActionUtils passes to Command.
 */
using UnityEngine;

public class ActionRendererActivator : MonoBehaviour, IAction
{
    public int actionExecutionOrder;

    [Tooltip("True to make it active, false to disable it.")]
    public bool activateRenderer;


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

        // The argument must be a GameObject; any other type gives null, and the next line then
        // throws.
        GameObject _agent = agent as GameObject;
        _agent.GetComponentInChildren<Renderer>().enabled = activateRenderer;

        this.status = Status.FINISHED;

    }
}
