// Stands in for the Unity engine: loads assets from the Resources folder beside the build.
using System;
using System.IO;

namespace UnityEngine
{
    public static class Resources
    {
        /// <summary>
        /// The clip of that name, or null where Resources holds none.
        /// </summary>
        public static T Load<T>(string path) where T : Object
        {
            string folder = Path.Combine(AppContext.BaseDirectory, "Resources");
            if (typeof(T) == typeof(AudioClip) && Directory.Exists(folder) && Directory.GetFiles(folder, path + ".*").Length > 0)
            {
                return new AudioClip { name = path } as T;
            }
            return null;
        }
    }
}
