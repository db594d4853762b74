// Stands in for the Unity engine: saved settings, kept in PlayerPrefs.txt beside the build so that
// they last from one run to the next.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        static readonly string path = Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.txt");
        static Dictionary<string, string> values;

        static Dictionary<string, string> Store
        {
            get
            {
                if (values == null)
                {
                    values = new Dictionary<string, string>();
                    if (File.Exists(path))
                    {
                        foreach (string line in File.ReadAllLines(path))
                        {
                            string[] parts = line.Split('\t');
                            values[parts[0]] = parts[1];
                        }
                    }
                }
                return values;
            }
        }

        public static int GetInt(string key, int defaultValue = 0)
        {
            return Store.TryGetValue(key, out string value) && value.StartsWith("i") ? int.Parse(value.Substring(1), CultureInfo.InvariantCulture) : defaultValue;
        }

        public static float GetFloat(string key, float defaultValue = 0f)
        {
            return Store.TryGetValue(key, out string value) && value.StartsWith("f") ? float.Parse(value.Substring(1), CultureInfo.InvariantCulture) : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            Set(key, "i" + value.ToString(CultureInfo.InvariantCulture));
        }

        public static void SetFloat(string key, float value)
        {
            Set(key, "f" + value.ToString("R", CultureInfo.InvariantCulture));
        }

        public static void DeleteAll()
        {
            Store.Clear();
            File.Delete(path);
        }

        static void Set(string key, string value)
        {
            Store[key] = value;
            List<string> lines = new List<string>();
            foreach (var pair in Store)
            {
                lines.Add(pair.Key + "\t" + pair.Value);
            }
            // Each Set rewrites the whole file at once, unlike Unity, which keeps changes in
            // memory until Save or a normal quit writes them.
            File.WriteAllLines(path, lines);
        }
    }
}
