// Stands in for the Unity engine: the keys the scripts read.
namespace UnityEngine
{
    public enum KeyCode
    {
        Space = 32,
        F = 102,
        Q = 113,
        S = 115,
        X = 120,
        Z = 122
    }
}
