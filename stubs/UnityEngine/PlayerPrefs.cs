// Stand-in for Unity's PlayerPrefs: kept in memory and written to PlayerPrefs.json in persistentDataPath.
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        // Values are int, float or string; null until read from the file on first use.
        private static Dictionary<string, object> values;

        private static string FilePath => Path.Combine(Application.persistentDataPath, "PlayerPrefs.json");

        private static Dictionary<string, object> Values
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

        public static void SetInt(string key, int value)
        {
            Values[key] = value;
            Save();
        }

        public static void SetFloat(string key, float value)
        {
            Values[key] = value;
            Save();
        }

        public static void SetString(string key, string value)
        {
            Values[key] = value;
            Save();
        }

        // A key of another kind gives the default, as in Unity.
        public static int GetInt(string key, int defaultValue = 0)
        {
            return Values.TryGetValue(key, out object v) && v is int i ? i : defaultValue;
        }

        public static float GetFloat(string key, float defaultValue = 0f)
        {
            return Values.TryGetValue(key, out object v) && v is float f ? f : defaultValue;
        }

        public static string GetString(string key, string defaultValue = "")
        {
            return Values.TryGetValue(key, out object v) && v is string s ? s : defaultValue;
        }

        public static bool HasKey(string key)
        {
            return Values.ContainsKey(key);
        }

        public static void DeleteKey(string key)
        {
            Values.Remove(key);
            Save();
        }

        public static void DeleteAll()
        {
            Values.Clear();
            Save();
        }

        public static void Save()
        {
            Stored stored = new Stored();
            foreach (KeyValuePair<string, object> pair in Values)
            {
                switch (pair.Value)
                {
                    case int i:
                        stored.ints[pair.Key] = i;
                        break;
                    case float f:
                        stored.floats[pair.Key] = f;
                        break;
                    case string s:
                        stored.strings[pair.Key] = s;
                        break;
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
            values = new Dictionary<string, object>();
            if (!File.Exists(FilePath))
            {
                return;
            }
            Stored stored = JsonSerializer.Deserialize<Stored>(File.ReadAllText(FilePath));
            foreach (KeyValuePair<string, int> pair in stored.ints)
            {
                values[pair.Key] = pair.Value;
            }
            foreach (KeyValuePair<string, float> pair in stored.floats)
            {
                values[pair.Key] = pair.Value;
            }
            foreach (KeyValuePair<string, string> pair in stored.strings)
            {
                values[pair.Key] = pair.Value;
            }
        }

        // The file keeps each kind apart, so an int stays an int.
        private sealed class Stored
        {
            public Dictionary<string, int> ints { get; set; } = new Dictionary<string, int>();
            public Dictionary<string, float> floats { get; set; } = new Dictionary<string, float>();
            public Dictionary<string, string> strings { get; set; } = new Dictionary<string, string>();
        }
    }
}
