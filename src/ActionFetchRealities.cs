/*
 * Collects the children of the scene object named Environment as the realities and records the
 * active child's position in a static index. ActionChangeReality and ActionChangeRealityDecrement
 * move that index with wraparound. Command must run before either of them, because realities is
 * only filled here.
 */
using UnityEngine;

public class ActionFetchRealities : MonoBehaviour, IAction
{
    public int actionExecutionOrder;

    /// <summary>
    /// Static, so every instance reads and writes the same index.
    /// </summary>
    public static int actualRealityIndex;
    public GameObject[] realities;
    private GameObject environment;

    public Status status { get; set; }
    public int executionOrder { get; set; }

    void Start()
    {
        executionOrder = actionExecutionOrder;

        this.status = Status.IDLE;

        environment = GameObject.Find("Environment");

        // If Environment is missing, realities stays unassigned and a later Command cannot fill
        // it.
        if (environment == null)
        {
            Debug.LogError("Environment container not found.");
            return;
        }

        // The array is sized once at Start. Children added later will overflow it.
        realities = new GameObject[environment.transform.childCount];
    }

    public void Command<T>(T arg1)
    {
        this.status = Status.RUNNING;
        FetchRealities();
    }

    private void FetchRealities()
    {
        int indexCounter = 0;
        foreach (Transform child in environment.transform)
        {
            // Children are read in hierarchy order, so a reality's index is its sibling position.
            realities[indexCounter] = child.gameObject;

            // If several children are active, the last active one wins; if none is, the index
            // keeps its previous value.
            if (child.gameObject.activeSelf)
            {
                actualRealityIndex = indexCounter;
            }

            indexCounter++;
        }

        this.status = Status.FINISHED;
    }

    public int NextRealityIndex()
    {
        // Wraps forward: with four realities, index 3 becomes 0, and any lower index rises by one.
        if (actualRealityIndex < (realities.Length - 1))
        {
            actualRealityIndex += 1;
        }
        else
        {
            actualRealityIndex = 0;
        }

        return actualRealityIndex;
    }

    public int DecRealityIndex()
    {
        // Wraps backward: index 0 becomes the last slot, which is 3 with four realities.
        if (actualRealityIndex == 0)
        {
            actualRealityIndex = realities.Length - 1;
        }
        else
        {
            actualRealityIndex -= 1;
        }

        return actualRealityIndex;
    }
}
