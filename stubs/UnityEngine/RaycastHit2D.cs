// Stands in for the Unity engine: what a ray hit; collider is null on a miss.
namespace UnityEngine
{
    public struct RaycastHit2D
    {
        public Collider2D collider;
    }
}
