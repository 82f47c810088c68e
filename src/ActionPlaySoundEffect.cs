/*
 * Plays audioClip through the AudioSource on this object as one sequence step. The step finishes
 * at once rather than when the sound ends.
 */
using UnityEngine;

[RequireComponent(typeof(AudioSource))]
public class ActionPlaySoundEffect : MonoBehaviour, IAction
{
    public int actionExecutionOrder;
    public AudioClip audioClip;
    private AudioSource audioSource;

    public Status status { get; set; }
    public int executionOrder { get; set; }

    public void Start()
    {
        executionOrder = actionExecutionOrder;

        // RequireComponent puts an AudioSource on this object.
        audioSource = GetComponent<AudioSource>();

        this.status = Status.IDLE;
    }

    public void Command<T>(T arg1)
    {
        this.status = Status.RUNNING;

        // Assigning clip replaces any earlier clip, and Play restarts the source from the
        // beginning.
        audioSource.clip = audioClip;
        audioSource.Play();

        this.status = Status.FINISHED;
    }
}
