/*
 * Fades a black UI screen to transparent over fadingTime seconds and then hides it. The action
 * stays RUNNING until the wait ends, so the sequence holds for the whole fade.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ActionFadeInBlack : MonoBehaviour, IAction
{
    public int actionExecutionOrder;
    [Tooltip("Black screen of the canvas for fading effect")] [SerializeField] private GameObject blackScreen;
    [Tooltip("Black screen of the canvas for fading effect")] [SerializeField] [Range(0,60)] private float fadingTime;
    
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

        FadeIn(fadingTime);
    }

    private void FadeIn(float _time)
    {
        blackScreen.SetActive(true);
        // Starts from the renderer's current alpha, because no starting alpha is forced here.
        blackScreen.GetComponent<Image>().CrossFadeAlpha(0, _time, false);

        StartCoroutine(WaitToDisable(_time));
    }

    IEnumerator WaitToDisable(float _time)
    {
        yield return new WaitForSeconds(_time);
        // FINISHED is set only here, after the screen has been hidden.
        blackScreen.gameObject.SetActive(false);

        this.status = Status.FINISHED;
    }
}
