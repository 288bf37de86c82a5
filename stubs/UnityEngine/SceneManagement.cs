// Stand-in for Unity's SceneManagement: loading a scene makes it the active one, destroys the objects
// not kept with DontDestroyOnLoad and restarts Time.timeSinceLevelLoad. The scene's own objects are built
// by the host (the example or a test), as scenes are Unity assets that are not here.
namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        internal static string active_scene = "";

        public static Scene GetActiveScene() { return new Scene { name = active_scene }; }

        public static void LoadScene(string sceneName)
        {
            active_scene = sceneName;
            Host.Unload_Scene();
        }
    }
}
