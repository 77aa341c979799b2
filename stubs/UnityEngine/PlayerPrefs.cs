// Stand-in for UnityEngine.PlayerPrefs: plain C# replacement, not Unity's code.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace UnityEngine
{
    /// <summary>
    /// Key-value settings kept in a file under Application.persistentDataPath; every change is
    /// written through, so they survive a restart.
    /// </summary>
    public static class PlayerPrefs
    {
        /// <summary>
        /// The lock lets any thread call these methods, while Unity allows PlayerPrefs calls only
        /// from the main thread.
        /// </summary>
        static readonly object sLock = new object();
        static Dictionary<string, object> sValues;
        static string sFile;

        static Dictionary<string, object> Values()
        {
            // Unity stores PlayerPrefs in a platform-specific place, such as the registry on
            // Windows, not in a text file under persistentDataPath.
            string file = Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt");
            if (sValues != null && sFile == file)
                return sValues;
            sFile = file;
            sValues = new Dictionary<string, object>();
            if (File.Exists(file))
            {
                foreach (string line in File.ReadAllLines(file, Encoding.UTF8))
                {
                    string[] parts = line.Split(new[] { '\t' }, 3);
                    if (parts.Length < 3)
                        continue;
                    string key = Unescape(parts[1]), value = Unescape(parts[2]);
                    if (parts[0] == "i")
                        sValues[key] = int.Parse(value, CultureInfo.InvariantCulture);
                    else if (parts[0] == "f")
                        sValues[key] = float.Parse(value, CultureInfo.InvariantCulture);
                    else
                        sValues[key] = value;
                }
            }
            return sValues;
        }

        static string Escape(string s) { return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r"); }

        static string Unescape(string s)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] == '\\' && i + 1 < s.Length)
                {
                    char c = s[++i];
                    sb.Append(c == 't' ? '\t' : c == 'n' ? '\n' : c == 'r' ? '\r' : c);
                }
                else
                    sb.Append(s[i]);
            }
            return sb.ToString();
        }

        static void Set(string key, object value)
        {
            lock (sLock)
            {
                Values()[key] = value;
                Save();
            }
        }

        static T Get<T>(string key, T defaultValue)
        {
            lock (sLock)
            {
                object v;
                return Values().TryGetValue(key, out v) && v is T ? (T)v : defaultValue;
            }
        }

        public static void SetInt(string key, int value) { Set(key, value); }

        public static void SetFloat(string key, float value) { Set(key, value); }

        public static void SetString(string key, string value) { Set(key, value ?? ""); }

        public static int GetInt(string key) { return Get(key, 0); }

        public static int GetInt(string key, int defaultValue) { return Get(key, defaultValue); }

        public static float GetFloat(string key) { return Get(key, 0f); }

        public static float GetFloat(string key, float defaultValue) { return Get(key, defaultValue); }

        public static string GetString(string key) { return Get(key, ""); }

        public static string GetString(string key, string defaultValue) { return Get(key, defaultValue); }

        public static bool HasKey(string key)
        {
            lock (sLock)
                return Values().ContainsKey(key);
        }

        public static void DeleteKey(string key)
        {
            lock (sLock)
            {
                if (Values().Remove(key))
                    Save();
            }
        }

        public static void DeleteAll()
        {
            lock (sLock)
            {
                Values().Clear();
                Save();
            }
        }

        public static void Save()
        {
            lock (sLock)
            {
                StringBuilder sb = new StringBuilder();
                foreach (KeyValuePair<string, object> kv in Values())
                {
                    string type = kv.Value is int ? "i" : kv.Value is float ? "f" : "s";
                    string value = Convert.ToString(kv.Value, CultureInfo.InvariantCulture);
                    sb.Append(type).Append('\t').Append(Escape(kv.Key)).Append('\t').Append(Escape(value)).Append('\n');
                }
                Directory.CreateDirectory(Path.GetDirectoryName(sFile));
                File.WriteAllText(sFile, sb.ToString(), new UTF8Encoding(false));
            }
        }
    }
}
