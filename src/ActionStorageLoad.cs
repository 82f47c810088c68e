/*
 * Finds the object named DataPersistenceManager and calls Load on its component, as an instant
 * sequence step.
 */
using UnityEngine;

public class ActionStorageLoad : MonoBehaviour, IAction
{
    public int actionExecutionOrder;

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

        // Looked up by name on every call, so the manager object must exist in the current scene.
        GameObject dpm = GameObject.Find("DataPersistenceManager");
        dpm.GetComponent<DataPersistenceManager>().Load();

        this.status = Status.FINISHED;
    }
}
