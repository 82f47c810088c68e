/*
 * Runs one object's IAction components as an ordered sequence. The order of calls is LoadActions,
 * SortActions by executionOrder, ResetActions to IDLE, then CommandEveryActions. That last call
 * starts a coroutine that commands each action and advances only once it reports FINISHED.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ActionUtils : MonoBehaviour
{
    public bool listFinishedExecuting;

    private List<IAction> actionList;
    private int actualIndex;

    private IEnumerator CommandActionsRoutine;

    public void Start()
    {
        actionList = new List<IAction>();
        actualIndex = 0;
    }

    public void LoadActions(GameObject actionOwner)
    {
        // Loads only into an empty list, so repeated calls never add duplicates or pick up
        // components added later.
        if (actionList.Count == 0)
        {
            foreach (var _item in actionOwner.GetComponents<IAction>())
            {
                actionList.Add(_item);
                _item.status = Status.IDLE;
            }
        }
    }

    public void SortActions()
    {
        // List.Sort is unstable, so actions with equal executionOrder may run in either order.
        actionList.Sort((p, q) => p.executionOrder.CompareTo(q.executionOrder));
    }

    public void CommandEveryActions(GameObject _targetActor)
    {
        // Only start a new routine if none is already running.
        if (CommandActionsRoutine == null)
        {
            StopAllCoroutines();
            CommandActionsRoutine = CommandAndWaitToFinish(_targetActor);
            StartCoroutine(CommandActionsRoutine);
        }
    }

    public void ResetActions()
    {
        foreach (var action in actionList)
        {
            action.status = Status.IDLE;
        }
        // Clearing the routine reference is what lets CommandEveryActions start a new run.
        CommandActionsRoutine = null;
    }

    IEnumerator CommandAndWaitToFinish(GameObject _targetActor)
    {
        actualIndex = 0;
        while (actualIndex < actionList.Count)
        {
            // A RUNNING action is neither advanced nor re-commanded, so asynchronous actions hold
            // the sequence until they set FINISHED.
            if (actionList[actualIndex].status == Status.FINISHED)
            {
                actualIndex++;
            }
            else if (actionList[actualIndex].status == Status.IDLE)
            {
                actionList[actualIndex].Command(_targetActor);
            }

            // The status is checked once per frame, so each action spans at least two frames: one
            // to command it and one to see it finished.
            yield return null;
        }

        listFinishedExecuting = true;
        CommandActionsRoutine = null;
    }
}
