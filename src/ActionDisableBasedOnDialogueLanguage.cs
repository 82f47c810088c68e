/*
 * Shows one of two objects according to the Dialogue System's current language. The assigned
 * object is shown when it matches language; otherwise the defaultLanguage fallback is shown.
 */
using UnityEngine;

public class ActionDisableBasedOnDialogueLanguage : MonoBehaviour, IAction
{
    public int actionExecutionOrder;
    [Tooltip("Game object to toggle")] [SerializeField] private GameObject gameObject;
    public GameObject defaultLanguage;
    [Tooltip("Language to check")] [SerializeField] private string language;

    public Status status { get; set; }
    public int executionOrder { get; set; }

    public void Start()
    {
        executionOrder = actionExecutionOrder;
        // The fallback starts hidden, so only the chosen object is visible after Command.
        defaultLanguage.SetActive(false);
        this.status = Status.IDLE;
    }

    public void Command<T>(T arg1)
    {
        this.status = Status.RUNNING;

        // An exact, case-sensitive string comparison.
        if (language == PixelCrushers.DialogueSystem.Localization.Language)
        {
            gameObject.SetActive(true);
        }
        else
        {
            defaultLanguage.SetActive(true);
        }

        this.status = Status.FINISHED;
    }
}
