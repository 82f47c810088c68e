/*
 * Snaps a black UI image to transparent, then cross-fades it to opaque over fadingTime seconds. A
 * wait of the same length then reports FINISHED.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ActionFadeOutBlack : MonoBehaviour, IAction
{
    public int actionExecutionOrder;
    [Tooltip("Black screen of the canvas for fading effect")] [SerializeField] private GameObject blackScreen;
    [Tooltip("Black screen of the canvas for fading effect")] [SerializeField] [Range(0, 60)] private float fadingTime;

    public Status status { get; set; }
    public int executionOrder { get; set; }

    void Start()
    {
        executionOrder = actionExecutionOrder;

        this.status = Status.IDLE;
    }

    /// <summary>
    /// Fades the screen to black, leaves it up, and holds the sequence until the fade has ended.
    /// </summary>
    public void Command<T>(T arg1)
    {
        this.status = Status.RUNNING;

        FadeOut(fadingTime);
    }

    public void FadeOut(float _time)
    {
        blackScreen.gameObject.SetActive(true);
        // A zero-duration cross-fade sets alpha 0 at once, so the fade always starts from
        // transparent, even if the screen was left black.
        blackScreen.GetComponent<Image>().CrossFadeAlpha(0, 0, false);
        blackScreen.GetComponent<Image>().CrossFadeAlpha(1, _time, false);

        StartCoroutine(WaitToFinish(_time));
    }

    IEnumerator WaitToFinish(float _time)
    {
        // The wait matches the cross-fade time. With fadingTime 2, the step finishes two seconds
        // after Command, just as the screen turns fully black.
        yield return new WaitForSeconds(_time);

        this.status = Status.FINISHED;
    }
}
