// Stands in for the Unity engine: 2D queries over the colliders of active objects, triggers
// included, and the trigger messages sent when two colliders, one of them a trigger, start or stop
// overlapping.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Physics2D
    {
        static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();

        /// <summary>
        /// Unlike Unity, the hit carries only its collider, with no point, normal or distance, and
        /// distance and layerMask have no defaults.
        /// </summary>
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance, int layerMask)
        {
            float length = Vector2.Distance(direction, Vector2.zero);
            Vector2 d = direction * (1 / length);
            RaycastHit2D hit = new RaycastHit2D();
            float nearest = distance;
            foreach (Collider2D col in Colliders(layerMask))
            {
                Vector2 c = col.center;
                Vector2 e = col.extents;
                float enter = 0f;
                float exit = distance;
                if (Slab(origin.x, d.x, c.x - e.x, c.x + e.x, ref enter, ref exit) && Slab(origin.y, d.y, c.y - e.y, c.y + e.y, ref enter, ref exit) && enter <= nearest)
                {
                    nearest = enter;
                    hit.collider = col;
                }
            }
            return hit;
        }

        public static Collider2D OverlapBox(Vector2 point, Vector2 size, float angle, int layerMask)
        {
            // The angle is ignored, so the box stays axis-aligned, unlike Unity, which turns it by
            // that many degrees.
            Vector2 half = size * 0.5f;
            return Colliders(layerMask).Find(col => col.Overlaps(new Vector2(point.x - half.x, point.y - half.y), new Vector2(point.x + half.x, point.y + half.y)));
        }

        public static Collider2D[] OverlapCircleAll(Vector2 point, float radius, int layerMask)
        {
            return Colliders(layerMask).FindAll(col => col.Distance(point) <= radius).ToArray();
        }

        static bool Slab(float start, float dir, float min, float max, ref float enter, ref float exit)
        {
            if (Math.Abs(dir) < 1e-6f)
            {
                return start >= min && start <= max;
            }
            float t1 = (min - start) / dir;
            float t2 = (max - start) / dir;
            enter = Math.Max(enter, Math.Min(t1, t2));
            exit = Math.Min(exit, Math.Max(t1, t2));
            return enter <= exit;
        }

        static List<Collider2D> Colliders(int layerMask)
        {
            List<Collider2D> found = new List<Collider2D>();
            foreach (GameObject obj in Engine.objects)
            {
                if (obj.alive && obj.activeInHierarchy && (layerMask & (1 << obj.layer)) != 0)
                {
                    found.AddRange(obj.components.FindAll(c => c is Collider2D && c.alive).ConvertAll(c => (Collider2D)c));
                }
            }
            return found;
        }

        /// <summary>
        /// Sends OnTriggerEnter2D and OnTriggerExit2D to both objects of each pair that started or
        /// stopped overlapping since the last step. A pair with a destroyed or inactive side ends
        /// without a message.
        /// </summary>
        internal static void Step()
        {
            List<Collider2D> all = Colliders(~0);
            var now = new HashSet<(Collider2D, Collider2D)>();
            foreach (Collider2D a in all)
            {
                foreach (Collider2D b in all)
                {
                    Vector2 c = b.center;
                    Vector2 e = b.extents;
                    // No Rigidbody2D is needed on either side, unlike Unity, which reports trigger
                    // contacts only where at least one of the two colliders has one.
                    if (a.id < b.id && a.gameObject != b.gameObject && (a.isTrigger || b.isTrigger) && a.Overlaps(new Vector2(c.x - e.x, c.y - e.y), new Vector2(c.x + e.x, c.y + e.y)))
                    {
                        now.Add((a, b));
                    }
                }
            }
            foreach (var pair in now)
            {
                if (!touching.Contains(pair))
                {
                    Engine.SendAll(pair.Item1.gameObject, "OnTriggerEnter2D", pair.Item2);
                    Engine.SendAll(pair.Item2.gameObject, "OnTriggerEnter2D", pair.Item1);
                }
            }
            foreach (var pair in touching)
            {
                if (!now.Contains(pair) && all.Contains(pair.Item1) && all.Contains(pair.Item2))
                {
                    Engine.SendAll(pair.Item1.gameObject, "OnTriggerExit2D", pair.Item2);
                    Engine.SendAll(pair.Item2.gameObject, "OnTriggerExit2D", pair.Item1);
                }
            }
            touching = now;
        }
    }
}
