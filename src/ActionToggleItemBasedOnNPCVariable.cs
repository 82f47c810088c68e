/*
 * Activates or deactivates targetGameObject only when the sibling DecisionParser reports that
 * conditionToTest holds for npcName. Otherwise the object is left as it is.
 */
using UnityEngine;

[RequireComponent(typeof(DecisionParser))]
public class ActionToggleItemBasedOnNPCVariable : MonoBehaviour, IAction
{
    public int actionExecutionOrder;

    [Tooltip("NPC to test")]
    public string npcName;
    [Tooltip("Variable to test on the NPC")]
    public string conditionToTest;
    [Tooltip("True will activate the GO, False will deactivate it.")]
    public bool activate;
    [Tooltip("Target game object to activate/deactivate.")]
    public GameObject targetGameObject;

    public Status status { get; set; }
    public int executionOrder { get; set; }

    private DecisionParser dp;

    public void Start()
    {
        executionOrder = actionExecutionOrder;

        this.status = Status.IDLE;
    }

    public void Command<T>(T arg1)
    {
        this.status = Status.RUNNING;

        // Fetched on each Command rather than in Start, so it does not depend on Start having run.
        this.dp = GetComponent<DecisionParser>();

        bool readerVariable = dp.CheckAnswer(npcName, conditionToTest);
        
        // A false check changes nothing, and the step still ends FINISHED, so the sequence moves
        // on either way.
        if (readerVariable)
        {
            if (activate)
            {
                targetGameObject.SetActive(true);
            }
            else
            {
                targetGameObject.SetActive(false);
            }
        }

        this.status = Status.FINISHED;
    }
}
