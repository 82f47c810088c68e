/*
 * Steps forward to the next reality gathered by the sibling ActionFetchRealities, hiding the
 * current reality and showing the next one.
 */
using UnityEngine;

[RequireComponent(typeof(ActionFetchRealities))]
public class ActionChangeReality : MonoBehaviour, IAction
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
        // Wraps past the end: with three realities, index 2 becomes 0, so reality 2 is hidden and
        // reality 0 is shown.
        afr.NextRealityIndex();
        afr.realities[ActionFetchRealities.actualRealityIndex].SetActive(true);

        this.status = Status.FINISHED;
    }
}
