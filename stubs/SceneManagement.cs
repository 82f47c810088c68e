// Stand-in for Unity's scene manager (UnityEngine.SceneManagement). There are no scene files: a loaded
// scene starts empty, and the host builds its objects in code.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single }

    public struct Scene
    {
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        private static readonly List<AsyncOperation> loads = new List<AsyncOperation>();
        private static Scene activeScene = new Scene { name = "Untitled" };

        public static Scene GetActiveScene() => activeScene;

        // The components of type T on the active objects of the active scene.
        internal static IEnumerable<T> ActiveComponents<T>() => objects.Where(o => o.activeInHierarchy).SelectMany(o => o.GetComponents<T>());

        /// <summary>
        /// Destroys the objects of the active scene, which ends their coroutines, and makes the named
        /// scene active.
        /// </summary>
        public static void LoadScene(string sceneName)
        {
            foreach (MonoBehaviour behaviour in objects.SelectMany(o => o.GetComponents<MonoBehaviour>()))
            {
                behaviour.StopAllCoroutines();
            }
            objects.Clear();
            activeScene = new Scene { name = sceneName };
        }

        public static AsyncOperation LoadSceneAsync(string sceneName, LoadSceneMode mode)
        {
            var operation = new AsyncOperation { sceneName = sceneName };
            loads.Add(operation);
            return operation;
        }

        // A load reaches 0.9 on the frame after it began, and switches on a frame after its activation
        // is allowed.
        internal static void AdvanceLoads()
        {
            foreach (AsyncOperation operation in loads.ToList())
            {
                if (operation.progress < 0.9f)
                {
                    operation.progress = 0.9f;
                }
                else if (operation.allowSceneActivation)
                {
                    loads.Remove(operation);
                    LoadScene(operation.sceneName);
                    operation.progress = 1;
                }
            }
        }
    }
}
