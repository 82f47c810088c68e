/*
 * Writes newValue into the Dialogue System Lua variable named by npcName, then finishes at once.
 */
using UnityEngine;
using PixelCrushers.DialogueSystem;

public class ActionSetNPCVariable : MonoBehaviour, IAction
{
    public int actionExecutionOrder;
    public string npcName;
    public string newValue;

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

        // The value is passed as a string, even when it looks numeric.
        DialogueLua.SetVariable(npcName, newValue);

        this.status = Status.FINISHED;
    }
}
