/*
 * Loads a scene asynchronously, optionally taking its name from DataPersistenceManager. It records
 * the current scene as the last one visited just before the new scene activates.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class ActionLoadLevelAsync : MonoBehaviour, IAction
{
    public int actionExecutionOrder;
    public string sceneToLoad;
    public bool loadFromStorage;

    public Status status { get; set; }
    public int executionOrder { get; set; }

    public void Start()
    {
        executionOrder = actionExecutionOrder;

        this.status = Status.IDLE;
    }

    public void Command<T>(T arg1)
    {
        this.status = Status.RUNNING;

        // Storage is consulted only when no scene name is set. An empty stored name falls back to
        // a fixed default scene, and the chosen name is kept in sceneToLoad for later calls.
        if (sceneToLoad == string.Empty && loadFromStorage)
        {
            sceneToLoad = DataPersistenceManager.sceneToLoad;
            if (sceneToLoad == string.Empty)
            {
                sceneToLoad = "GameOpeningLondon";
            }
        }

        StartCoroutine(StartLoading(sceneToLoad));

        this.status = Status.FINISHED;
    }

    IEnumerator StartLoading(string _level)
    {
        AsyncOperation AO = SceneManager.LoadSceneAsync(_level, LoadSceneMode.Single);

        AO.allowSceneActivation = false;

        // While activation is held off, Unity's load progress stops at 0.9, so this loop waits
        // until the scene is ready to switch.
        while (AO.progress < 0.9f)
        {
            yield return null;
        }

        DataPersistenceManager.lastSceneVisited = SceneManager.GetActiveScene().name;

        AO.allowSceneActivation = true;
    }
}
