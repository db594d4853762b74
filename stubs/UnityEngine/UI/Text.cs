// Stands in for the Unity engine: a UI label; it keeps its text and draws nothing.
namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        public string text = "";
    }
}
