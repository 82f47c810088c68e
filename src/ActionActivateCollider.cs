/*
 * Enables the Collider2D on the assigned target as one sequence step. The step goes from RUNNING
 * to FINISHED inside Command, so ActionUtils can advance without waiting.
 */
using UnityEngine;

public class ActionActivateCollider : MonoBehaviour, IAction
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

        target.GetComponent<Collider2D>().enabled = true;

        this.status = Status.FINISHED;
    }
}
