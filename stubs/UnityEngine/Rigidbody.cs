// Stands in for the Unity engine: a 3D body, only named by RequireComponent.
namespace UnityEngine
{
    public class Rigidbody : Component
    {
    }
}
