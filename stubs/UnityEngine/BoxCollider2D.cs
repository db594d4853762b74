// Stands in for the Unity engine: a box collider of the given size.
namespace UnityEngine
{
    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = new Vector2(1, 1);

        internal override Vector2 extents
        {
            get { return Half(size); }
        }
    }
}
