// Stands in for the Unity engine: a sprite's draw order; nothing is drawn.
namespace UnityEngine
{
    public class SpriteRenderer : Component
    {
        public int sortingOrder;
    }
}
