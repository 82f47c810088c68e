/*
 * Tests the actions that load scenes and move saved state. They read the active scene's name from
 * the SceneManager stub. They also set and check DataPersistenceManager's static fields, which
 * carry values across loads and between tests.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class SceneLoadingTests
{
    [Fact]
    public void LoadsASceneAtOnce()
    {
        GameObject button = Stage.Button();
        button.Add<ActionLoadLevelSync>("sceneToLoad", "Cellar");

        button.Click(limit: 3);

        Assert.Equal("Cellar", SceneManager.GetActiveScene().name);
        // LoadScene clears the object list, so Find no longer sees the button.
        Assert.Null(GameObject.Find("Button"));
    }

    /// <summary>
    /// An explicit scene wins. With none given, loadFromStorage takes the saved scene, and an empty
    /// save falls back to "GameOpeningLondon".
    /// </summary>
    [Theory]
    [InlineData("Hall", false, "Cellar", "Hall")]
    [InlineData("Hall", true, "Cellar", "Hall")]
    [InlineData("", true, "Cellar", "Cellar")]
    [InlineData("", true, "", "GameOpeningLondon")]
    public void LoadsASceneInTheBackground(string scene, bool fromStorage, string saved, string expected)
    {
        GameObject button = Stage.Button("Attic");
        DataPersistenceManager.sceneToLoad = saved;
        button.Add<ActionLoadLevelAsync>("sceneToLoad", scene, "loadFromStorage", fromStorage);

        button.Click(limit: 1);
        // The old scene is still active after the click: AdvanceLoads raises progress to 0.9 on
        // one frame and switches scenes on the next, so two steps are needed.
        Assert.Equal("Attic", SceneManager.GetActiveScene().name);

        Stage.Steps(2);
        Assert.Equal(expected, SceneManager.GetActiveScene().name);
        // The scene that was left is expected in lastSceneVisited.
        Assert.Equal("Attic", DataPersistenceManager.lastSceneVisited);
    }

    [Fact]
    public void SavesAndLoadsTheGame()
    {
        GameObject button = Stage.Button("Chapter2");
        Stage.Object("DataPersistenceManager").AddComponent<DataPersistenceManager>();
        button.Add<ActionStorageSave>();
        button.Click();

        // Clearing the static field makes the second half depend on the file that Save wrote,
        // which Load reads back.
        DataPersistenceManager.sceneToLoad = string.Empty;
        button = Stage.Button("Menu");
        Stage.Object("DataPersistenceManager").AddComponent<DataPersistenceManager>();
        button.Add<ActionStorageLoad>("actionExecutionOrder", 1);
        button.Add<ActionLoadLevelAsync>("actionExecutionOrder", 2, "loadFromStorage", true);
        button.Click(limit: 4);
        Stage.Steps(2);

        Assert.Equal("Chapter2", SceneManager.GetActiveScene().name);
    }

    /// <summary>
    /// An empty sceneToComeFrom moves the agent whatever the last scene was; otherwise only a match
    /// with lastSceneVisited moves it.
    /// </summary>
    [Theory]
    [InlineData("", "Cellar", true)]
    [InlineData("Hall", "Hall", true)]
    [InlineData("Hall", "Cellar", false)]
    public void PlacesTheAgentByTheSceneItCameFrom(string sceneToComeFrom, string lastScene, bool moves)
    {
        GameObject button = Stage.Button();
        Transform agent = Stage.Object("Player").transform, target = Stage.Object("Door").transform;
        target.position = new Vector3(2, 1, 0);
        DataPersistenceManager.lastSceneVisited = lastScene;
        button.Add<ActionSetAgentPosition>("agent", agent, "target", target, "sceneToComeFrom", sceneToComeFrom);

        button.Click();

        Assert.Equal(moves ? target.position : new Vector3(), agent.position);
    }
}
