// Stands in for the Unity engine: a one-way platform's settings.
namespace UnityEngine
{
    public class PlatformEffector2D : Component
    {
        public float rotationalOffset;
    }
}
