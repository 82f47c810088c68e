/*
 * Disables the Collider2D on the assigned target as one sequence step. The step finishes within
 * Command, and the target must carry a Collider2D for the call to work.
 */
using UnityEngine;

public class ActionDeactivateCollider : MonoBehaviour, IAction
{
    public int actionExecutionOrder;
    [Tooltip("Game object to activate the collider onto.")] [SerializeField] private GameObject target;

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

        target.GetComponent<Collider2D>().enabled = false;

        this.status = Status.FINISHED;
    }
}
