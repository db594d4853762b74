// Stands in for the Unity engine: the keyboard, pressed and released through Engine.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Input
    {
        internal static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
        internal static readonly HashSet<KeyCode> pressed = new HashSet<KeyCode>();
        internal static readonly HashSet<KeyCode> down = new HashSet<KeyCode>();

        /// <summary>
        /// True in the one frame after the key was pressed.
        /// </summary>
        public static bool GetKeyDown(KeyCode key)
        {
            return down.Contains(key);
        }

        /// <summary>
        /// True while the key is held.
        /// </summary>
        public static bool GetKey(KeyCode key)
        {
            return held.Contains(key);
        }
    }
}
