/*
 * Teleports agent to target's position, either always or only when the previous scene recorded by
 * DataPersistenceManager matches sceneToComeFrom.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ActionSetAgentPosition : MonoBehaviour, IAction
{
    public int actionExecutionOrder;
    public Transform agent;
    public Transform target;
    public string sceneToComeFrom;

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

        // An empty sceneToComeFrom means no condition. A non-matching previous scene leaves the
        // agent where it is, yet the step still finishes.
        if (sceneToComeFrom != string.Empty)
        {
            if (sceneToComeFrom == DataPersistenceManager.lastSceneVisited)
            {
                agent.position = target.position;
            }
        }
        else
        {
            agent.position = target.position;
        }

        this.status = Status.FINISHED;
    }
}
