// Stand-in for Unity's PlayerPrefs: kept in memory and written to PlayerPrefs.json in persistentDataPath.
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        // Strings by key; null until read from the file on first use.
        private static Dictionary<string, string> values;

        private static string FilePath => Path.Combine(Application.persistentDataPath, "PlayerPrefs.json");

        private static Dictionary<string, string> Values
        {
            get
            {
                if (values == null)
                {
                    Read();
                }
                return values;
            }
        }

        public static void SetString(string key, string value)
        {
            Values[key] = value;
            Save();
        }

        // A null value counts as missing.
        public static string GetString(string key, string defaultValue = "")
        {
            return Values.TryGetValue(key, out string s) && s != null ? s : defaultValue;
        }

        public static bool HasKey(string key)
        {
            return Values.ContainsKey(key);
        }

        public static void Save()
        {
            Stored stored = new Stored();
            foreach (KeyValuePair<string, string> pair in Values)
            {
                if (pair.Value != null)
                {
                    stored.strings[pair.Key] = pair.Value;
                }
            }
            Directory.CreateDirectory(Application.persistentDataPath);
            File.WriteAllText(FilePath, JsonSerializer.Serialize(stored, new JsonSerializerOptions { WriteIndented = true }));
        }

        // Drops the memory copy; the file stays and is read again on next use.
        internal static void Forget()
        {
            values = null;
        }

        private static void Read()
        {
            values = new Dictionary<string, string>();
            if (!File.Exists(FilePath))
            {
                return;
            }
            Stored stored = JsonSerializer.Deserialize<Stored>(File.ReadAllText(FilePath));
            foreach (KeyValuePair<string, string> pair in stored.strings)
            {
                values[pair.Key] = pair.Value;
            }
        }

        // The file's layout; JsonSerializer sets the property.
        private sealed class Stored
        {
            public Dictionary<string, string> strings { get; set; } = new Dictionary<string, string>();
        }
    }
}
