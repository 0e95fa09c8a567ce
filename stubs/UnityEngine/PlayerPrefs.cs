// Engine stand-in: plain replacement for Unity's PlayerPrefs, kept in the text file playerprefs.txt under persistentDataPath.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        // One entry a line: key and whole-number value separated by a tab.
        static SortedDictionary<string, int> values;

        static string FilePath { get { return Path.Combine(Application.persistentDataPath, "playerprefs.txt"); } }

        // Forgets the cached values; the file is read again on next use.
        internal static void Invalidate() { values = null; }

        static SortedDictionary<string, int> Values
        {
            get
            {
                if (values != null) return values;
                values = new SortedDictionary<string, int>(StringComparer.Ordinal);
                if (!File.Exists(FilePath)) return values;
                foreach (string line in File.ReadAllLines(FilePath, Encoding.UTF8))
                {
                    string[] parts = line.Split('\t');
                    if (parts.Length == 2) values[parts[0]] = int.Parse(parts[1], CultureInfo.InvariantCulture);
                }
                return values;
            }
        }

        public static void SetInt(string key, int value)
        {
            Values[key] = value;
            Save();
        }

        public static void Save()
        {
            StringBuilder sb = new StringBuilder();
            foreach (KeyValuePair<string, int> e in Values)
                sb.Append(e.Key).Append('\t').Append(e.Value.ToString(CultureInfo.InvariantCulture)).Append('\n');
            Directory.CreateDirectory(Application.persistentDataPath);
            File.WriteAllText(FilePath, sb.ToString(), new UTF8Encoding(false));
        }
    }
}
