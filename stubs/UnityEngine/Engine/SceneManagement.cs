// Stand-in for Unity's scene management: Unity is not available here; there is one scene (the one the start builds), and loading another keeps it and prints a line.
using System;

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single = 0, Additive = 1 }

    public partial struct Scene
    {
        internal string m_Name;
        public string name { get { return m_Name ?? "Main"; } }
        public int buildIndex { get { return 0; } }
        public bool isLoaded { get { return true; } }
        public bool IsValid() { return true; }
        public GameObject[] GetRootGameObjects()
        {
            return System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Where(PlayerLoop.AllGameObjects(), g => g.transform.parent == null));
        }
    }

    public static partial class SceneManager
    {
        public static int sceneCount { get { return 1; } }
        public static Scene GetActiveScene() { return new Scene(); }
        public static void LoadScene(string sceneName) { LoadScene(sceneName, LoadSceneMode.Single); }
        public static void LoadScene(string sceneName, LoadSceneMode mode) { Console.WriteLine("[scene] LoadScene(" + sceneName + ") ignored: only the main scene exists here"); }
        public static void LoadScene(int sceneBuildIndex) { LoadScene(sceneBuildIndex.ToString(), LoadSceneMode.Single); }
        public static AsyncOperation LoadSceneAsync(string sceneName) { LoadScene(sceneName); return new AsyncOperation(); }
    }
}
