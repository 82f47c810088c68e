/*
 * Saves game state through the DataPersistenceManager component as an instant step, passing Save
 * the name of the active scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ActionStorageSave : MonoBehaviour, IAction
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

        GameObject dpm = GameObject.Find("DataPersistenceManager");
        // Passes the scene that is active at the moment of the call.
        dpm.GetComponent<DataPersistenceManager>().Save(SceneManager.GetActiveScene().name);

        this.status = Status.FINISHED;
    }
}
