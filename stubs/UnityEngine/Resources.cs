// Stand-in for the Unity engine: assets loaded from Resources/ beside the program, PlayerPrefs kept in a JSON file,
// and JsonUtility handing on to System.Text.Json.
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Serialization.Metadata;

namespace UnityEngine
{
    public class Sprite : Object
    {
    }

    public class AudioClip : Object
    {
    }

    public static class Resources
    {
        public static T Load<T>(string path) where T : Object, new()
        {
            // Only the file's presence is checked, and the asset holds nothing but its name,
            // unlike Unity, which loads the contents.
            string file = Path.Combine(System.AppContext.BaseDirectory, "Resources", path + (typeof(T) == typeof(AudioClip) ? ".wav" : ".png"));
            if (!File.Exists(file)) return null;
            T asset = new T();
            asset.name = Path.GetFileNameWithoutExtension(file);
            return asset;
        }
    }

    public static class PlayerPrefs
    {
        private static string path;
        private static Dictionary<string, string> values = new Dictionary<string, string>();

        /// <summary>The host points the store at a file and reads what it holds.</summary>
        public static string FilePath
        {
            get { return path; }
            set
            {
                path = value;
                values = File.Exists(path) ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(path)) : new Dictionary<string, string>();
            }
        }

        public static bool HasKey(string key) { return values.ContainsKey(key); }
        public static void DeleteKey(string key) { values.Remove(key); }
        public static string GetString(string key, string defaultValue = "") { return values.TryGetValue(key, out string v) ? v : defaultValue; }
        public static void SetString(string key, string value) { values[key] = value; }
        /// <summary>
        /// A key written by SetString is parsed here and may throw, whereas Unity keeps value types
        /// apart and returns the default.
        /// </summary>
        public static float GetFloat(string key, float defaultValue = 0) { return values.TryGetValue(key, out string v) ? float.Parse(v, System.Globalization.CultureInfo.InvariantCulture) : defaultValue; }
        public static void SetFloat(string key, float value) { values[key] = value.ToString(System.Globalization.CultureInfo.InvariantCulture); }

        public static void Save()
        {
            if (path != null) File.WriteAllText(path, JsonSerializer.Serialize(values, new JsonSerializerOptions { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping }));
        }
    }

    public static class JsonUtility
    {
        // Like Unity's, it fills public fields only (no properties, no Dictionary) and runs no constructor.
        private static readonly JsonSerializerOptions options = new JsonSerializerOptions
        {
            IncludeFields = true,
            Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping,
            TypeInfoResolver = new DefaultJsonTypeInfoResolver
            {
                Modifiers =
                {
                    info =>
                    {
                        if (info.Kind != JsonTypeInfoKind.Object) return;
                        for (int i = info.Properties.Count - 1; i >= 0; i--)
                        {
                            JsonPropertyInfo p = info.Properties[i];
                            if (!(p.AttributeProvider is FieldInfo) || typeof(IDictionary).IsAssignableFrom(p.PropertyType)) info.Properties.RemoveAt(i);
                        }
                        if (info.Type.GetConstructor(System.Type.EmptyTypes) == null)
                        {
                            System.Type type = info.Type;
                            info.CreateObject = () => RuntimeHelpers.GetUninitializedObject(type);
                        }
                    }
                }
            }
        };

        public static string ToJson(object obj) { return JsonSerializer.Serialize(obj, obj.GetType(), options); }
        public static T FromJson<T>(string json) { return JsonSerializer.Deserialize<T>(json, options); }
    }
}
