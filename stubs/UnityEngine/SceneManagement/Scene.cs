// Stands in for the Unity engine: a loaded scene, known by its build index.
namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public int buildIndex;
    }
}
