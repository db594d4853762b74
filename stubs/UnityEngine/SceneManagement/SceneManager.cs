// Stands in for the Unity engine: scene loading. A load takes effect at the end of the frame: the
// scene's objects are destroyed and the builder registered with Engine.AddScene makes the new ones.
namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        internal static int active;
        internal static int? pending;

        public static void LoadScene(int sceneBuildIndex)
        {
            pending = sceneBuildIndex;
        }

        /// <summary>
        /// Until a load takes effect, this is the scene that asked for it.
        /// </summary>
        public static Scene GetActiveScene()
        {
            return new Scene { buildIndex = active };
        }
    }
}
