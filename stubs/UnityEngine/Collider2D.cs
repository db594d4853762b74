// Stands in for the Unity engine: a 2D collider, an axis-aligned box around the transform's
// position, scaled by the transform.
namespace UnityEngine
{
    public abstract class Collider2D : Component
    {
        public bool isTrigger;
        public Vector2 offset;

        internal abstract Vector2 extents { get; }

        internal Vector2 center
        {
            get { return transform.TransformPoint(offset); }
        }

        internal Vector2 Half(Vector2 size)
        {
            Vector3 scale = transform.lossyScale;
            return new Vector2(System.Math.Abs(size.x * scale.x) / 2, System.Math.Abs(size.y * scale.y) / 2);
        }

        internal bool Overlaps(Vector2 min, Vector2 max)
        {
            Vector2 c = center;
            Vector2 e = extents;
            return c.x - e.x <= max.x && c.x + e.x >= min.x && c.y - e.y <= max.y && c.y + e.y >= min.y;
        }

        /// <summary>
        /// Unity's Distance takes a collider and returns ColliderDistance2D; this gives a point's
        /// float distance to the box, 0 inside.
        /// </summary>
        internal float Distance(Vector2 point)
        {
            Vector2 c = center;
            Vector2 e = extents;
            Vector2 nearest = new Vector2(System.Math.Clamp(point.x, c.x - e.x, c.x + e.x), System.Math.Clamp(point.y, c.y - e.y, c.y + e.y));
            return Vector2.Distance(point, nearest);
        }
    }
}
