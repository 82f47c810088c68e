/*
 * Starts an AudioManager fade-in or fade-out coroutine over fadingTime seconds; startAndStop
 * chooses which one.
 */
using UnityEngine;

public class ActionFadeBackgroundMusic : MonoBehaviour, IAction
{
    public int actionExecutionOrder;
    [Tooltip("TRUE=FadeIn, FALSE=FadeOut")] public bool startAndStop;
    public float fadingTime;

    private AudioManager am;

    public Status status { get; set; }
    public int executionOrder { get; set; }

    public void Start()
    {
        am = GameObject.Find("AudioManager").GetComponent<AudioManager>();

        executionOrder = actionExecutionOrder;

        this.status = Status.IDLE;
    }

    public void Command<T>(T arg1)
    {
        this.status = Status.RUNNING;

        if (startAndStop)
        {
            // The coroutine runs on this component, so deactivating this object stops the fade
            // partway.
            StartCoroutine(am.FadeIn(fadingTime));
        }
        else
        {
            StartCoroutine(am.FadeOut(fadingTime));
        }

        // FINISHED is set right away, so the sequence moves on while the fade is still playing.
        this.status = Status.FINISHED;
    }
}
