// Stands in for the Unity engine: a UI slider's value.
namespace UnityEngine.UI
{
    public class Slider : MonoBehaviour
    {
        public float value;
    }
}
