/*
 * Deactivates an assigned GameObject as one sequence step, finishing within the same Command call.
 */
using UnityEngine;

public class ActionDeactivateGameObject : MonoBehaviour, IAction
{
    public int actionExecutionOrder;
    [Tooltip("Game object to activate")] [SerializeField] private GameObject gameObject;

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

        // The serialized field shadows Component.gameObject, so this hides the assigned target,
        // not this object.
        gameObject.SetActive(false);

        this.status = Status.FINISHED;
    }
}
