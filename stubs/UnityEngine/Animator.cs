// Stands in for the Unity engine: keeps the parameters the scripts set; it animates nothing.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Animator : Component
    {
        Dictionary<string, bool> bools = new Dictionary<string, bool>();

        /// <summary>
        /// Host side, not Unity's: the triggers set, oldest first.
        /// </summary>
        public List<string> triggers = new List<string>();

        public void SetBool(string name, bool value)
        {
            bools[name] = value;
        }

        public bool GetBool(string name)
        {
            return bools.TryGetValue(name, out bool value) && value;
        }

        public void SetTrigger(string name)
        {
            triggers.Add(name);
        }

        internal override void OnCloned()
        {
            bools = new Dictionary<string, bool>(bools);
            triggers = new List<string>();
        }
    }
}
