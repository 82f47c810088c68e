/*
 * Steps back to the previous reality gathered by the sibling ActionFetchRealities. The current
 * reality is hidden before the static index moves, and the new one is shown after.
 */
using UnityEngine;

[RequireComponent(typeof(ActionFetchRealities))]
public class ActionChangeRealityDecrement : MonoBehaviour, IAction
{
    public int actionExecutionOrder;
    private ActionFetchRealities afr;



    public Status status { get; set; }
    public int executionOrder { get; set; }

    public void Start()
    {
        executionOrder = actionExecutionOrder;

        this.status = Status.IDLE;

        afr = GetComponent<ActionFetchRealities>();
    }

    public void Command<T>(T arg1)
    {
        this.status = Status.RUNNING;

        afr.realities[ActionFetchRealities.actualRealityIndex].SetActive(false);
        // Wraps below zero: with three realities, index 0 becomes 2.
        afr.DecRealityIndex();
        afr.realities[ActionFetchRealities.actualRealityIndex].SetActive(true);

        this.status = Status.FINISHED;
    }
}
