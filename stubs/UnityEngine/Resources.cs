// Stand-in for Unity's Resources: host-built prefabs, JSON ScriptableObject assets and blank art files.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json;

namespace UnityEngine
{
    public static class Resources
    {
        // Prefabs made by EngineHost.AddPrefab, by path.
        internal static readonly Dictionary<string, GameObject> Prefabs = new Dictionary<string, GameObject>();
        // One object per path, so repeated loads give the same asset.
        private static readonly Dictionary<string, Object> cache = new Dictionary<string, Object>();
        private static readonly Dictionary<string, Type> scriptTypes = new Dictionary<string, Type>();
        private static readonly string[] extensions = { ".json", ".png", ".mat", ".wav" };

        private static string Root => Path.Combine(AppContext.BaseDirectory, "Resources");

        internal static string Normalize(string path)
        {
            return path.Replace('\\', '/').Trim('/');
        }

        public static Object Load(string path)
        {
            path = Normalize(path);
            if (Prefabs.TryGetValue(path, out GameObject prefab) && prefab != null)
            {
                return prefab;
            }
            if (cache.TryGetValue(path, out Object cached) && cached != null)
            {
                return cached;
            }
            string file = Path.Combine(Root, path);
            Object loaded = null;
            string name = path.Substring(path.LastIndexOf('/') + 1);
            if (File.Exists(file + ".json"))
            {
                loaded = LoadScriptable(file + ".json", name);
            }
            else if (File.Exists(file + ".png"))
            {
                // An untyped Unity load of an image gives its Texture2D, but this stub always
                // makes a Sprite, so a Texture2D load of the same path gives null here.
                loaded = new Sprite { name = name };
            }
            else if (File.Exists(file + ".mat"))
            {
                loaded = new Material { name = name };
            }
            else if (File.Exists(file + ".wav"))
            {
                loaded = new AudioClip { name = name };
            }
            if (loaded != null)
            {
                cache[path] = loaded;
            }
            return loaded;
        }

        public static T Load<T>(string path) where T : Object
        {
            return As<T>(Load(path));
        }

        // Every asset below the folder, sorted by path, that is a T (or, for prefabs, has a T).
        public static T[] LoadAll<T>(string path) where T : Object
        {
            path = Normalize(path);
            SortedSet<string> paths = new SortedSet<string>(StringComparer.Ordinal);
            string folder = path.Length == 0 ? Root : Path.Combine(Root, path);
            if (Directory.Exists(folder))
            {
                foreach (string file in Directory.EnumerateFiles(folder, "*", SearchOption.AllDirectories))
                {
                    if (extensions.Contains(Path.GetExtension(file)))
                    {
                        string relative = Path.GetRelativePath(Root, file).Replace('\\', '/');
                        paths.Add(relative.Substring(0, relative.Length - Path.GetExtension(file).Length));
                    }
                }
            }
            foreach (string prefabPath in Prefabs.Keys)
            {
                if (path.Length == 0 || prefabPath.StartsWith(path + "/", StringComparison.Ordinal))
                {
                    paths.Add(prefabPath);
                }
            }
            List<T> found = new List<T>();
            foreach (string assetPath in paths)
            {
                T asset = As<T>(Load(assetPath));
                if (asset != null)
                {
                    found.Add(asset);
                }
            }
            return found.ToArray();
        }

        private static T As<T>(Object asset) where T : Object
        {
            if (asset is T t)
            {
                return t;
            }
            if (asset is GameObject prefab && typeof(Component).IsAssignableFrom(typeof(T)))
            {
                return prefab.GetComponent<T>();
            }
            return null;
        }

        // {"m_Script": "ClassName", ...fields}: the class must be a ScriptableObject; enums may be names.
        private static Object LoadScriptable(string file, string name)
        {
            string json = File.ReadAllText(file);
            string script = null;
            using (JsonDocument document = JsonDocument.Parse(json))
            {
                if (document.RootElement.TryGetProperty("m_Script", out JsonElement element) && element.ValueKind == JsonValueKind.String)
                {
                    script = element.GetString();
                }
            }
            Type type = script == null ? null : FindScriptType(script);
            if (type == null)
            {
                Debug.LogError("Resources: '" + file + "' names no ScriptableObject class ('" + script + "').");
                return null;
            }
            ScriptableObject asset = ScriptableObject.CreateInstance(type);
            JsonUtility.FromJsonOverwrite(json, asset);
            asset.name = name;
            return asset;
        }

        private static Type FindScriptType(string name)
        {
            if (scriptTypes.TryGetValue(name, out Type known))
            {
                return known;
            }
            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type[] types;
                try
                {
                    types = assembly.GetTypes();
                }
                catch (ReflectionTypeLoadException e)
                {
                    types = e.Types;
                }
                foreach (Type type in types)
                {
                    if (type != null && type.Name == name && typeof(ScriptableObject).IsAssignableFrom(type) && !type.IsAbstract)
                    {
                        scriptTypes[name] = type;
                        return type;
                    }
                }
            }
            return null;
        }

        internal static void Forget()
        {
            Prefabs.Clear();
            cache.Clear();
        }
    }
}
