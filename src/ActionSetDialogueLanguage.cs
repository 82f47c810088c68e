/*
 * Switches the Dialogue System to the configured language by finding the DialogueSystemController
 * in the scene, then finishes at once.
 */
using UnityEngine;
using PixelCrushers.DialogueSystem;

public class ActionSetDialogueLanguage : MonoBehaviour, IAction
{
    public int actionExecutionOrder;
    [Tooltip("Language to set")] [SerializeField] private string language;

    public Status status { get; set; }
    public int executionOrder { get; set; }


    public void Start()
    {
        executionOrder = actionExecutionOrder;

        this.status = Status.IDLE;
    }

    /// <summary>
    /// The controller is searched for on every call rather than cached, so one must be present in
    /// the scene.
    /// </summary>
    public void Command<T>(T arg1)
    {
        this.status = Status.RUNNING;

        //change language
        FindObjectOfType<DialogueSystemController>().SetLanguage(language);
        this.status = Status.FINISHED;
    }
}
