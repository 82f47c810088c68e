/*
 * Checks through the Stage helpers that reality-switch actions leave exactly one reality active,
 * stepping with wrap-around, and that screen-fade actions set a black screen's alpha and active
 * state. Each case builds a fresh button scene, adds the action with its inspector fields, clicks
 * and inspects the objects.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ScreenTests
{
    [Theory]
    [InlineData(true, 0, 1)]
    [InlineData(true, 2, 0)]
    [InlineData(false, 1, 0)]
    [InlineData(false, 0, 2)]
    public void SwitchesToTheNextOrPreviousRealityWrappingAround(bool next, int current, int expected)
    {
        GameObject button = Stage.Button();
        Transform environment = Stage.Object("Environment").transform;
        // Only the reality at index current starts active; e.g. next from 2 wraps to 0, previous
        // from 0 to 2.
        GameObject[] realities = Enumerable.Range(0, 3).Select(i => Stage.Object("Reality" + i, i == current)).ToArray();
        foreach (GameObject reality in realities)
        {
            reality.transform.SetParent(environment);
        }
        if (next)
        {
            button.Add<ActionChangeReality>("actionExecutionOrder", 1);
        }
        else
        {
            button.Add<ActionChangeRealityDecrement>("actionExecutionOrder", 1);
        }

        button.Click();

        // Comparing the active indices to one value fails if none or several realities stay
        // active.
        Assert.Equal(new[] { expected }, Enumerable.Range(0, 3).Where(i => realities[i].activeSelf));
    }

    /// <summary>
    /// The action's blackScreen field targets the screen, which starts active only when shown is
    /// true.
    /// </summary>
    private static (Image, GameObject) Screen<T>(bool shown, params object[] fields) where T : Component
    {
        GameObject button = Stage.Button();
        GameObject screen = Stage.Object("BlackScreen", shown);
        Host.Set(button.Add<T>(fields), "blackScreen", screen);
        return (screen.AddComponent<Image>(), button);
    }

    [Fact]
    public void FadesTheScreen()
    {
        var (image, button) = Screen<ActionFadeInBlack>(true, "fadingTime", 1f);
        // A one-second fade at 0.25 s frames needs at least four frames.
        Assert.True(button.Click() >= 4);
        Assert.Equal(0, image.canvasRenderer.GetAlpha());
        Assert.False(image.gameObject.activeSelf);

        (image, button) = Screen<ActionFadeOutBlack>(false, "fadingTime", 1f);
        button.Click(limit: 2);
        // Two frames cover half the fade, so alpha lies strictly between the ends.
        Assert.InRange(image.canvasRenderer.GetAlpha(), 0.1f, 0.9f);
        Stage.Steps(4);
        Assert.Equal(1, image.canvasRenderer.GetAlpha());
        Assert.True(image.gameObject.activeSelf);

        // Fading to black leaves the screen up at full alpha; fading from black hides it.
        (image, button) = Screen<ActionFadingScreen>(false, "fadingTime", 1f, "fadeToBlack", true);
        button.Click();
        Assert.Equal(1, image.canvasRenderer.GetAlpha());
        Assert.True(image.gameObject.activeSelf);

        (image, button) = Screen<ActionFadingScreen>(true, "fadingTime", 1f, "fadeToBlack", false);
        button.Click();
        Assert.Equal(0, image.canvasRenderer.GetAlpha());
        Assert.False(image.gameObject.activeSelf);

        (image, button) = Screen<ActionFadeScreenBlackAndAlpha>(false, "turnTheScreenBlack", true);
        button.Click();
        Assert.True(image.gameObject.activeSelf);
    }
}
