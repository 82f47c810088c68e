using System.IO;
using UnityEngine;

public class DataPersistenceManager : MonoBehaviour
{
    public static string sceneToLoad = string.Empty;
    public static string lastSceneVisited = string.Empty;

    private string SavePath => Path.Combine(Application.persistentDataPath, "savegame.txt");

    public void Save(string sceneName)
    {
        File.WriteAllText(SavePath, sceneName);
    }

    /// <summary>
    /// Reads the saved scene into sceneToLoad, string.Empty when there is no save.
    /// </summary>
    public void Load()
    {
        sceneToLoad = File.Exists(SavePath) ? File.ReadAllText(SavePath) : string.Empty;
    }
}
