// Stands in for the Unity engine: a sound clip, known here by its name alone.
namespace UnityEngine
{
    public class AudioClip : Object
    {
    }
}
