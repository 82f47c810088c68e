/*
 * Asks the scene's AudioManager to switch the background music to the track at index, as an
 * instant sequence step.
 */
using UnityEngine;

public class ActionChangeBackgroundMusic : MonoBehaviour, IAction
{
    public int actionExecutionOrder;
    public int index;

    private AudioManager am;

    public Status status { get; set; }
    public int executionOrder { get; set; }

    public void Start()
    {
        // Resolved once in Start by object name, so the AudioManager object must exist before this
        // component starts.
        am = GameObject.Find("AudioManager").GetComponent<AudioManager>();

        executionOrder = actionExecutionOrder;

        this.status = Status.IDLE;
    }

    public void Command<T>(T arg1)
    {
        this.status = Status.RUNNING;

        am.ChangeBackgroundMusic(index);

        this.status = Status.FINISHED;
    }
}
