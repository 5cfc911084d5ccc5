// Stand-in for Unity's PlayerPrefs: keys kept in a JSON file whose path the setting FilePath gives
// (in memory only while it is unset), written at the end of a frame that changed them and on quit.
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        static Dictionary<string, string> keys;
        static string filePath;
        static bool dirty;

        /// <summary>The setting: the file the keys live in.</summary>
        public static string FilePath
        {
            get { return filePath; }
            set { filePath = value; keys = null; }
        }

        static Dictionary<string, string> Keys
        {
            get
            {
                if (keys == null)
                    keys = filePath != null && File.Exists(filePath)
                        ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(filePath))
                        : new Dictionary<string, string>();
                return keys;
            }
        }

        static void Set(string key, string value) { Keys[key] = value; dirty = true; }

        public static void SetString(string key, string value) { Set(key, value); }
        public static string GetString(string key, string defaultValue = "")
        {
            return Keys.TryGetValue(key, out string v) ? v : defaultValue;
        }
        public static bool HasKey(string key) { return Keys.ContainsKey(key); }
        public static void DeleteAll() { Keys.Clear(); dirty = true; }

        internal static void Flush()
        {
            if (!dirty || filePath == null) return;
            dirty = false;
            string dir = Path.GetDirectoryName(Path.GetFullPath(filePath));
            Directory.CreateDirectory(dir);
            File.WriteAllText(filePath, JsonSerializer.Serialize(Keys));
        }
    }
}
