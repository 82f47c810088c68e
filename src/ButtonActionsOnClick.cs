using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ButtonActionsOnClick : MonoBehaviour
{
    private ActionUtils au;

    private void OnEnable()
    {
        // Need to wait a while before starting proper, otherwise awake.
        StartCoroutine(StartActions());
    }

    /// <summary>
    /// Delayed to end of frame so every action's Start has set its execution order before sorting.
    /// </summary>
    IEnumerator StartActions()
    {
        au = GetComponent<ActionUtils>();

        // Wait for a frame for the action list to be populated
        yield return new WaitForEndOfFrame();

        // Process the actions
        au.LoadActions(gameObject);
        au.SortActions();
        au.ResetActions();
    }

    /// <summary>
    /// Resets every action to IDLE, then runs them in order, targeting this button's object.
    /// </summary>
    public void ExecuteActionsOnClick()
    {
        au.ResetActions();
        au.CommandEveryActions(gameObject);
    }
}
