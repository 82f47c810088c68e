/*
 * Shows or hides a black screen object at once, with no fade: true activates it and false
 * deactivates it.
 */
using UnityEngine;

public class ActionFadeScreenBlackAndAlpha : MonoBehaviour, IAction
{
    public int actionExecutionOrder;
    [Tooltip("Black screen of the canvas for fading effect")] [SerializeField] private GameObject blackScreen;
    [Tooltip("True=Black screen action, False= Alpha screen action")] [SerializeField] private bool turnTheScreenBlack;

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

        // The switch takes effect within this call and FINISHED follows, so ActionUtils can
        // advance without waiting.
        if(turnTheScreenBlack)
        {
            blackScreen.gameObject.SetActive(true);
        }
        else
        {
            blackScreen.gameObject.SetActive(false);
        }
        this.status = Status.FINISHED;

    }
}
