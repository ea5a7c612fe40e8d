// Stand-in for the Unity engine (UnityEngine): only the members this game calls, for running it without Unity.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    /// <summary>
    /// Keeps ints and strings in a JSON file: $PLAYERPREFS_FILE, default playerprefs.json in the current
    /// directory. Loaded on first use, written by Save() and when the process exits.
    /// </summary>
    public static class PlayerPrefs
    {
        static Dictionary<string, object> values;
        static bool exitHooked;

        static string FilePath
        {
            get
            {
                var path = Environment.GetEnvironmentVariable("PLAYERPREFS_FILE");
                return string.IsNullOrEmpty(path) ? "playerprefs.json" : path;
            }
        }

        static Dictionary<string, object> Values
        {
            get
            {
                if (values == null)
                {
                    values = Load();
                    if (!exitHooked)
                    {
                        exitHooked = true;
                        AppDomain.CurrentDomain.ProcessExit += (sender, args) => { if (values != null) Save(); };
                    }
                }
                return values;
            }
        }

        static Dictionary<string, object> Load()
        {
            var result = new Dictionary<string, object>();
            if (!File.Exists(FilePath)) return result;
            using (var doc = JsonDocument.Parse(File.ReadAllText(FilePath)))
            {
                foreach (var p in doc.RootElement.EnumerateObject())
                {
                    if (p.Value.ValueKind == JsonValueKind.Number) result[p.Name] = p.Value.GetInt32();
                    else if (p.Value.ValueKind == JsonValueKind.String) result[p.Name] = p.Value.GetString();
                }
            }
            return result;
        }

        public static int GetInt(string key) => GetInt(key, 0);
        public static int GetInt(string key, int defaultValue) =>
            Values.TryGetValue(key, out var v) && v is int i ? i : defaultValue;
        public static void SetInt(string key, int value) => Values[key] = value;

        public static string GetString(string key) => Values.TryGetValue(key, out var v) && v is string s ? s : "";

        public static void DeleteAll() => Values.Clear();

        public static void Save() =>
            File.WriteAllText(FilePath, JsonSerializer.Serialize(Values, new JsonSerializerOptions { WriteIndented = true }));

        /// <summary>Stand-in extra: drops the in-memory values (unsaved ones are lost); the next use reads the file again.</summary>
        public static void Reload() => values = null;
    }
}
