// Stand-in for Xamarin.Essentials.Preferences: the served package throws on this platform.
// Values are kept in a JSON file under Preferences.Folder (set by the host or a test), so a
// saved sign-in survives a restart of the app.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using Newtonsoft.Json;

namespace Xamarin.Essentials
{
    public static class Preferences
    {
        static readonly object gate = new object();
        static Dictionary<string, string> values;
        static string folder = Path.Combine(Path.GetTempPath(), "belrelix-preferences");

        /// <summary>Folder that holds the preferences file; changing it reloads the values.</summary>
        public static string Folder
        {
            get => folder;
            set { lock (gate) { folder = value; values = null; } }
        }

        static string FilePath => Path.Combine(folder, "preferences.json");

        static Dictionary<string, string> Values
        {
            get
            {
                if (values == null)
                    values = File.Exists(FilePath)
                        ? JsonConvert.DeserializeObject<Dictionary<string, string>>(File.ReadAllText(FilePath)) ?? new Dictionary<string, string>()
                        : new Dictionary<string, string>();
                return values;
            }
        }

        static void Save()
        {
            Directory.CreateDirectory(folder);
            File.WriteAllText(FilePath, JsonConvert.SerializeObject(values));
        }

        static T Read<T>(string key, T defaultValue, Func<string, T> parse)
        {
            lock (gate)
                return Values.TryGetValue(key, out var s) ? parse(s) : defaultValue;
        }

        static void Write(string key, string value)
        {
            lock (gate)
            {
                if (value == null) Values.Remove(key); else Values[key] = value;
                Save();
            }
        }

        public static string Get(string key, string defaultValue) => Read(key, defaultValue, s => s);
        public static bool Get(string key, bool defaultValue) => Read(key, defaultValue, bool.Parse);
        public static int Get(string key, int defaultValue) => Read(key, defaultValue, s => int.Parse(s, CultureInfo.InvariantCulture));
        public static DateTime Get(string key, DateTime defaultValue) =>
            Read(key, defaultValue, s => DateTime.FromBinary(long.Parse(s, CultureInfo.InvariantCulture)));

        public static void Set(string key, string value) => Write(key, value);
        public static void Set(string key, bool value) => Write(key, value.ToString());
        public static void Set(string key, int value) => Write(key, value.ToString(CultureInfo.InvariantCulture));
        public static void Set(string key, DateTime value) => Write(key, value.ToBinary().ToString(CultureInfo.InvariantCulture));

        public static void Remove(string key) => Write(key, null);

        public static void Clear()
        {
            lock (gate) { Values.Clear(); Save(); }
        }
    }
}
