// Stands in for the Unity engine: a rotation; the scripts only pass the identity.
namespace UnityEngine
{
    public struct Quaternion
    {
        public static Quaternion identity
        {
            get { return new Quaternion(); }
        }
    }
}
