/*
 * Fades a black UI image in either direction over fadingTime seconds in one coroutine. fadeToBlack
 * picks a start alpha of 0 or 1, and the coroutine cross-fades to the other value. It waits out
 * the fade and only then marks FINISHED.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ActionFadingScreen : MonoBehaviour, IAction
{
    public int actionExecutionOrder;
    [Tooltip("Black screen of the canvas for fading effect")][SerializeField] private GameObject blackScreen;
    [Tooltip("Black screen of the canvas for fading effect")][SerializeField][Range(0, 60)] private float fadingTime;
    [Tooltip("TRUE = Fade to black, FALSE = fade from black.")] [SerializeField] private bool fadeToBlack;

    public Status status { get; set; }
    public int executionOrder { get; set; }

    void Start()
    {
        executionOrder = actionExecutionOrder;

        this.status = Status.IDLE;
    }

    public void Command<T>(T arg1)
    {
        this.status = Status.RUNNING;

        if (fadeToBlack)
        {
            StartCoroutine(Fade(fadingTime, 0f));
        }
        else
        {
            StartCoroutine(Fade(fadingTime, 1f));
        }
    }

    private IEnumerator Fade(float _time, float initialAlpha)
    {
        // Maps start alpha to end alpha: 0 fades to 1, and any other value fades to 0. Command
        // passes only 0 or 1.
        float finalAlpha = initialAlpha == 0f ? 1f : 0f;

        if(!blackScreen.activeSelf)
        {
            blackScreen.SetActive(true);
        }

        // Setting the renderer alpha first makes the fade start from a known value, whatever the
        // screen showed before.
        blackScreen.GetComponent<Image>().canvasRenderer.SetAlpha(initialAlpha);
        blackScreen.GetComponent<Image>().CrossFadeAlpha(finalAlpha, _time, false);

        yield return new WaitForSeconds(_time);

        if (!fadeToBlack)
        {
            // Only a fade from black hides the screen afterwards; a fade to black leaves it active
            // and opaque.
            blackScreen.gameObject.SetActive(false);
        }

        this.status = Status.FINISHED;
    }
}
