// Stand-in for Unity's SceneManagement: a load empties the open scene at the end of the frame and names it anew.
namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
    }

    public static class SceneManager
    {
        static Scene active;
        static string loading;

        public static void LoadScene(string sceneName)
        {
            // Any name loads here; Unity needs the scene in the build.
            loading = sceneName;
        }

        public static Scene GetActiveScene()
        {
            return active;
        }

        internal static void EndFrame()
        {
            if (loading != null)
            {
                GameObject.scene.Clear();
                active.name = loading;
                loading = null;
            }
        }
    }
}
