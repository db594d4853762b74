// Stands in for the Unity engine: a capsule collider, taken as the box around it.
namespace UnityEngine
{
    public class CapsuleCollider2D : Collider2D
    {
        public Vector2 size = new Vector2(0.5f, 1);

        internal override Vector2 extents
        {
            get { return Half(size); }
        }
    }
}
