/*
 * Loads sceneToLoad by name, replacing the open scenes, and marks the step finished in the same
 * call.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ActionLoadLevelSync : MonoBehaviour, IAction
{
    public int actionExecutionOrder;
    public string sceneToLoad;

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

        SceneManager.LoadScene(sceneToLoad);

        this.status = Status.FINISHED;
    }
}
