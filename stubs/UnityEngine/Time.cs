// Stands in for the Unity engine: the clock of the frames. A frame advances time and deltaTime by
// its step times timeScale.
namespace UnityEngine
{
    public static class Time
    {
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
        public static float timeScale { get; set; } = 1f;
    }
}
