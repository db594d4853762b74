// Stands in for the Unity engine: a circle collider, taken as the square around it.
using System;

namespace UnityEngine
{
    public class CircleCollider2D : Collider2D
    {
        public float radius = 0.5f;

        internal override Vector2 extents
        {
            get
            {
                float r = radius * Math.Max(Math.Abs(transform.lossyScale.x), Math.Abs(transform.lossyScale.y));
                return new Vector2(r, r);
            }
        }
    }
}
