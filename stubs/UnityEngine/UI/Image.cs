// Stands in for the Unity engine: a UI image; fillAmount is kept within 0..1, as in Unity.
using System;

namespace UnityEngine.UI
{
    public class Image : MonoBehaviour
    {
        float fill = 1f;

        public float fillAmount
        {
            get { return fill; }
            set { fill = Math.Clamp(value, 0f, 1f); }
        }
    }
}
