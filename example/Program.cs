// Does the host's part that Unity does for the game: builds one scene in code, as a scene loads,
// runs its frames and clicks its button.
using UnityEngine;
using UnityEngine.SceneManagement;

SceneManager.LoadScene("Lighthouse");

var environment = new GameObject("Environment");
var day = new GameObject("Day");
var night = new GameObject("Night");
day.transform.SetParent(environment.transform);
night.transform.SetParent(environment.transform);
night.SetActive(false);
var storage = new GameObject("DataPersistenceManager").AddComponent<DataPersistenceManager>();

// The button is built inactive, its inspector fields set, then activated, as a scene loads.
var button = new GameObject("Button");
button.SetActive(false);
button.AddComponent<ActionUtils>();
button.AddComponent<ButtonActionsOnClick>();
Host.Set(button.AddComponent<ActionChangeReality>(), "actionExecutionOrder", 1);
var wait = button.AddComponent<MarkerActionFireLogAndWait>();
Host.Set(wait, "actionExecutionOrder", 2);
Host.Set(wait, "message", "Night falls on the lighthouse.");
Host.Set(wait, "time", 1f);
Host.Set(button.AddComponent<ActionStorageSave>(), "actionExecutionOrder", 3);
button.SetActive(true);

Host.Step(0.1f);
button.GetComponent<ButtonActionsOnClick>().ExecuteActionsOnClick();
int frames = 0;
for (var utils = button.GetComponent<ActionUtils>(); !utils.listFinishedExecuting; frames++)
{
    Host.Step(0.1f);
}

storage.Load();
System.Console.WriteLine($"Actions finished after {frames} frames.");
System.Console.WriteLine($"Day shown: {day.activeSelf}, Night shown: {night.activeSelf}");
System.Console.WriteLine($"Saved scene: {DataPersistenceManager.sceneToLoad}");
