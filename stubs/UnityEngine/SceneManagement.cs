// Stands in for the Unity engine's scene manager: one active scene, which holds the objects made in it.
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
    public class Scene
    {
        public string name;
        internal readonly List<GameObject> objects = new List<GameObject>();

        public GameObject[] GetRootGameObjects()
        {
            return objects.ToArray();
        }
    }

    public static class SceneManager
    {
        static Scene active = new Scene();

        /// <summary>Unloads the current scene's objects and makes the named scene the active one.</summary>
        public static void LoadScene(string sceneName)
        {
            active = new Scene { name = sceneName };
        }

        public static Scene GetActiveScene()
        {
            return active;
        }
    }
}
