// Stands in for the Unity engine: a 3D collider, only named by RequireComponent.
namespace UnityEngine
{
    public class CapsuleCollider : Component
    {
    }
}
