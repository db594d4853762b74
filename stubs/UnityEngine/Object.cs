// Stands in for the Unity engine: the base of every engine object. A destroyed object equals null
// and converts to false, as in Unity.
namespace UnityEngine
{
    public class Object
    {
        static int lastId;
        internal readonly int id = ++lastId;
        internal bool destroyed;

        public string name { get; set; }

        internal virtual bool alive
        {
            get { return !destroyed; }
        }

        public static implicit operator bool(Object obj)
        {
            return !ReferenceEquals(obj, null) && obj.alive;
        }

        public static bool operator ==(Object x, Object y)
        {
            if (ReferenceEquals(y, null))
            {
                return !x;
            }
            if (ReferenceEquals(x, null))
            {
                return !y;
            }
            return ReferenceEquals(x, y);
        }

        public static bool operator !=(Object x, Object y)
        {
            return !(x == y);
        }

        public override bool Equals(object other)
        {
            return other is Object obj ? this == obj : other == null && !this;
        }

        public override int GetHashCode()
        {
            return id;
        }

        public static void Destroy(Object obj)
        {
            Destroy(obj, 0f);
        }

        /// <summary>
        /// Takes effect at the end of the frame in which t seconds have passed; a GameObject goes
        /// with its children.
        /// </summary>
        public static void Destroy(Object obj, float t)
        {
            Engine.destroyQueue.Add((obj, Time.time + t));
        }

        /// <summary>
        /// Clones the original with its children and components into the scene; references
        /// between the cloned parts point at the clones.
        /// </summary>
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            GameObject copy = Engine.Clone(original);
            copy.transform.position = position;
            return copy;
        }
    }
}
