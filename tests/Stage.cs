using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// Scenes and the scripts' statics are shared, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Builds a button scene in the stand-in, as the game's scenes are built, and clicks the button.
/// </summary>
static class Stage
{
    public const float Frame = 0.25f;

    // Loading a new scene tears the last test's objects down.
    public static GameObject Button(string scene = "Test")
    {
        SceneManager.LoadScene(scene);
        var button = new GameObject("Button");
        button.AddComponent<ActionUtils>();
        button.AddComponent<ButtonActionsOnClick>();
        return button;
    }

    public static GameObject Object(string name, bool active = true)
    {
        var gameObject = new GameObject(name);
        gameObject.SetActive(active);
        return gameObject;
    }

    // Adds a component and sets its inspector fields, given as name, value pairs.
    public static T Add<T>(this GameObject owner, params object[] fields) where T : Component
    {
        T component = owner.AddComponent<T>();
        for (int i = 0; i < fields.Length; i += 2)
        {
            Host.Set(component, (string)fields[i], fields[i + 1]);
        }
        return component;
    }

    /// <summary>
    /// Runs a frame, clicks, then steps frames until the actions have run; returns the frames taken.
    /// </summary>
    public static int Click(this GameObject button, int limit = 100)
    {
        var utils = button.GetComponent<ActionUtils>();
        Host.Step(Frame);
        utils.listFinishedExecuting = false;
        button.GetComponent<ButtonActionsOnClick>().ExecuteActionsOnClick();
        int frames = 0;
        for (; !utils.listFinishedExecuting && frames < limit; frames++)
        {
            Host.Step(Frame);
        }
        return frames;
    }

    public static void Steps(int frames)
    {
        for (int i = 0; i < frames; i++)
        {
            Host.Step(Frame);
        }
    }

    public static StringWriter Log()
    {
        var log = new StringWriter();
        System.Console.SetOut(log);
        return log;
    }
}
