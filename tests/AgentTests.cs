/*
 * Tests the actions that act on characters and dialogue state. Each test builds a button and the
 * objects it needs, and adds actions with name and value pairs for their fields. It then clicks
 * the button and reads the result back from the stub dialogue variables, Spine tracks, Movement or
 * active flags.
 */
using PixelCrushers.DialogueSystem;
using Spine;
using Spine.Unity;
using UnityEngine;
using Xunit;

public class AgentTests
{
    [Theory]
    [InlineData("fr", true)]
    [InlineData("de", false)]
    public void SetsTheDialogueLanguageAndShowsItsObject(string language, bool french)
    {
        GameObject button = Stage.Button();
        Stage.Object("Dialogue Manager").AddComponent<DialogueSystemController>();
        GameObject frenchSign = Stage.Object("Panneau", false), defaultSign = Stage.Object("Sign");
        button.Add<ActionSetDialogueLanguage>("actionExecutionOrder", 1, "language", language);
        // Both signs are judged against "fr": with that language the French sign should be shown
        // and the default hidden, and with "de" the reverse.
        button.Add<ActionDisableBasedOnDialogueLanguage>("actionExecutionOrder", 2, "gameObject", frenchSign, "defaultLanguage", defaultSign, "language", "fr");

        button.Click();

        Assert.Equal(french, frenchSign.activeSelf);
        Assert.Equal(!french, defaultSign.activeSelf);
    }

    // When the check fails, the item is left as it was.
    [Theory]
    [InlineData("trusts", true, false, true)]
    [InlineData("trusts", false, true, false)]
    [InlineData("doubts", true, false, false)]
    [InlineData("doubts", false, true, true)]
    public void TogglesAnItemByAnNpcVariable(string value, bool activate, bool shown, bool expected)
    {
        GameObject button = Stage.Button();
        GameObject key = Stage.Object("Key", shown);
        // Only "trusts" passes the check against conditionToTest. For example, with "doubts",
        // activate false and shown true, the check fails, so the key stays shown and true is
        // expected.
        button.Add<ActionSetNPCVariable>("actionExecutionOrder", 1, "npcName", "Butler", "newValue", value);
        button.Add<ActionToggleItemBasedOnNPCVariable>("actionExecutionOrder", 2, "npcName", "Butler", "conditionToTest", "trusts", "activate", activate, "targetGameObject", key);

        button.Click();

        Assert.Equal(expected, key.activeSelf);
    }

    [Fact]
    public void LetsAStoppedAgentWalkAgain()
    {
        GameObject button = Stage.Button();
        GameObject agent = Stage.Object("Player");
        // Distance 4 at speed 2 takes two seconds of frames. With the flag set, the first two
        // steps must leave the agent at the origin.
        agent.Add<Movement>("stopWalkingFlag", true, "destination", new Vector3(4, 0, 0), "speed", 2f);
        button.Add<MarkerActionEnableAgentWalking>("targetAgent", agent);
        Stage.Steps(2);
        Assert.Equal(new Vector3(), agent.transform.position);

        // Once the click lets the agent walk, MoveTowards clamps at destination, so the end
        // position is exactly (4, 0, 0).
        button.Click();
        Stage.Steps(8);

        Assert.Equal(new Vector3(4, 0, 0), agent.transform.position);
    }

    /// <summary>
    /// flipX starts as flipped. Forcing sets it true, or false when inverted, and no force leaves
    /// it as it was. This matches the rows: true, false, true.
    /// </summary>
    [Theory]
    [InlineData(false, true, false, false, true)]
    [InlineData(true, true, true, true, false)]
    [InlineData(false, false, false, true, true)]
    public void PlaysASpineAnimationOnTheAgent(bool onActor, bool forceFlipX, bool inverted, bool flipped, bool expectedFlip)
    {
        GameObject button = Stage.Button();
        GameObject player = Stage.Object("Player");
        Movement movement = player.AddComponent<Movement>();
        // With no actor, the SkeletonAnimation sits on the button, so the action is expected to
        // use the button's own.
        SkeletonAnimation animation = (onActor ? player : button).AddComponent<SkeletonAnimation>();
        animation.skeleton.flipX = flipped;
        button.Add<MarkerActionPlayAnimation>("actiorToAnimate", onActor ? player : null, "animationToPlay", "walk", "forceFlipX", forceFlipX, "forceFlipInverted", inverted);

        button.Click();

        Assert.Equal(new TrackEntry("walk", true), animation.AnimationState.GetCurrent(0));
        Assert.Equal(expectedFlip, animation.skeleton.flipX);
        // Movement is expected to be disabled as well, even when the animation is on the button.
        Assert.False(movement.enabled);
    }
}
