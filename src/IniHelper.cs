/*
 * Handles ini files line by line with no caching. ReadString scans for the key inside the section,
 * and WriteString rewrites the whole file with the key replaced or inserted.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Avatar
{
    /// <summary>Reads and writes "key=value" lines under "[section]" in an ini file; path null is the program's own.</summary>
    public static class IniHelper
    {
        public static string ReadString(string section, string key, string defaultValue, string path)
        {
            path = path ?? AHelper.INI_PATH;
            if (!File.Exists(path)) return defaultValue;
            string current = null;
            foreach (var line in File.ReadAllLines(path))
            {
                // Keys match only as "key=" at the start of a line, and the first match in the
                // section wins: reading Length from "Length=4" gives "4".
                if (line.StartsWith("[")) current = line.Trim('[', ']');
                else if (current == section && line.StartsWith(key + "=")) return line.Substring(key.Length + 1);
            }
            return defaultValue;
        }

        public static void WriteString(string section, string key, string value, string path)
        {
            path = path ?? AHelper.INI_PATH;
            var lines = File.Exists(path) ? File.ReadAllLines(path).ToList() : new List<string>();
            var start = lines.IndexOf("[" + section + "]");
            if (start < 0)
            {
                lines.Add("[" + section + "]");
                start = lines.Count - 1;
            }
            var i = start + 1;
            while (i < lines.Count && !lines[i].StartsWith("[") && !lines[i].StartsWith(key + "=")) i++;
            if (i < lines.Count && lines[i].StartsWith(key + "=")) lines[i] = key + "=" + value;
            else lines.Insert(i, key + "=" + value);
            File.WriteAllLines(path, lines);
        }
    }
}
