/*
 * Logs message, then holds the sequence for time seconds before reporting FINISHED, so later steps
 * wait behind it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class MarkerActionFireLogAndWait : MonoBehaviour, IAction
{
    public int actionExecutionOrder;
    [Tooltip("Time to wait after the logt o finish the action")] public float time;
    [Tooltip("Message to log")] public string message;

    public Status status { get; set; }
    public int executionOrder { get; set; }

    // Start is called before the first frame update
    void Start()
    {
        executionOrder = actionExecutionOrder;

        this.status = Status.IDLE;
    }

    public void Command<T>(T agent)
    {
        // The action stays RUNNING until the coroutine ends; meanwhile ActionUtils neither
        // advances it nor commands it again.
        this.status = Status.RUNNING;

        DebugAndWait(time);
    }

    void DebugAndWait(float _time)
    {
        Debug.Log(message);
        StartCoroutine(DebugAndWaitCoroutine(_time));
    }

    IEnumerator DebugAndWaitCoroutine(float _time)
    {
        // Uses real time, so the wait runs its full length even when Time.timeScale is zero or
        // slowed.
        yield return new WaitForSecondsRealtime(_time);

        this.status = Status.FINISHED;
    }
}
