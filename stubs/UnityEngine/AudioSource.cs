// Stands in for the Unity engine: plays nothing, but keeps which clips it was given.
using System.Collections.Generic;

namespace UnityEngine
{
    public class AudioSource : Component
    {
        public float volume = 1f;

        /// <summary>
        /// Host side, not Unity's: the clips given to PlayOneShot, oldest first.
        /// </summary>
        public List<AudioClip> played = new List<AudioClip>();

        public void PlayOneShot(AudioClip clip)
        {
            if (clip != null)
            {
                played.Add(clip);
            }
        }

        internal override void OnCloned()
        {
            played = new List<AudioClip>();
        }
    }
}
