/*
 * Clears stopWalkingFlag on targetAgent's Movement component as an instant sequence step. The
 * argument passed to Command is ignored in favour of the assigned targetAgent.
 */
using UnityEngine;

public class MarkerActionEnableAgentWalking : MonoBehaviour, IAction
{
    public int actionExecutionOrder;

    public GameObject targetAgent;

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

        targetAgent.GetComponent<Movement>().stopWalkingFlag = false;

        this.status = Status.FINISHED;

    }
}
