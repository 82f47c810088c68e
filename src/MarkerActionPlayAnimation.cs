/*
 * Plays a looping Spine animation on track 0 of either the assigned actor or the object passed to
 * Command, optionally forcing its horizontal flip. It also disables the Movement component on the
 * object named Player.
 */
using UnityEngine;
using Spine.Unity;
using Spine;

public class MarkerActionPlayAnimation : MonoBehaviour, IAction
{
    public int actionExecutionOrder;
    [Tooltip("When left blank it will use the marker target")] public GameObject actiorToAnimate;
    public string animationToPlay;
    [Tooltip("TRUE forces FlipX for Spine")] public bool forceFlipX;
    [Tooltip("TRUE forces FlipX for Spine")] public bool forceFlipInverted;

    private SkeletonAnimation sa;
    private AnimationState sas;
    private Skeleton ss;

    public Status status { get; set; }
    public int executionOrder { get; set; }

    // Start is called before the first frame update
    void Start()
    {
        executionOrder = actionExecutionOrder;

        this.status = Status.IDLE;
    }

    public void Command<T>(T agent)
    {
        this.status = Status.RUNNING;

        GameObject _agent = agent as GameObject;

        // A blank actor falls back to the Command argument, which must then be a GameObject with a
        // SkeletonAnimation on itself or a child.
        if(actiorToAnimate == null)
        {
            sa = _agent.GetComponentInChildren<SkeletonAnimation>();
        }
        else
        {
            sa = actiorToAnimate.GetComponentInChildren<SkeletonAnimation>();
        }
        
        sas = sa.AnimationState;
        ss = sa.skeleton;

        // Player movement is switched off here and is not turned back on by this step.
        GameObject.Find("Player").GetComponent<Movement>().enabled = false;

        if (forceFlipX)
        {
            // With forceFlipInverted true, flipX is set false; otherwise it is set true.
            ss.flipX = forceFlipInverted ? false : true;
        }

        sas.SetAnimation(0, animationToPlay, true);

        this.status = Status.FINISHED;

    }
}
