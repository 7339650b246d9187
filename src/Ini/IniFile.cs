using System;
using System.Collections.Generic;
using System.IO;

namespace Ini
{
    /// <summary>
    /// Reads and writes a plain ini file ([SECTION] lines followed by key=value lines) in managed
    /// code. Section and key names match without regard to case.
    /// </summary>
    public class IniFile
    {
        public string path;

        public IniFile(string INIPath)
        {
            path = INIPath;
        }

        /// <summary>
        /// Sets the key's value: replaces it when the key exists, otherwise adds the key (and the
        /// section) to the file. Every other line is kept.
        /// </summary>
        public void IniWriteValue(string Section, string Key, string Value)
        {
            List<string> lines = File.Exists(path) ? new List<string>(File.ReadAllLines(path)) : new List<string>();
            string newLine = Key + "=" + Value;
            int start = FindSection(lines, Section);
            if (start < 0)
            {
                lines.Add("[" + Section + "]");
                lines.Add(newLine);
            }
            else
            {
                int insertAt = start + 1;   //节内最后一个非空行之后
                for (int i = start + 1; i < lines.Count && !IsSection(lines[i]); i++)
                {
                    if (IsKey(lines[i], Key))
                    {
                        lines[i] = newLine;
                        File.WriteAllLines(path, lines.ToArray());
                        return;
                    }
                    if (lines[i].Trim().Length > 0) insertAt = i + 1;
                }
                lines.Insert(insertAt, newLine);
            }
            File.WriteAllLines(path, lines.ToArray());
        }

        /// <summary>
        /// The key's value, or "" when the file, the section or the key is missing.
        /// </summary>
        public string IniReadValue(string Section, string Key)
        {
            if (!File.Exists(path)) return "";
            List<string> lines = new List<string>(File.ReadAllLines(path));
            int start = FindSection(lines, Section);
            if (start < 0) return "";
            for (int i = start + 1; i < lines.Count && !IsSection(lines[i]); i++)
            {
                if (IsKey(lines[i], Key))
                    return lines[i].Substring(lines[i].IndexOf('=') + 1).Trim();
            }
            return "";
        }

        private static int FindSection(List<string> lines, string Section)
        {
            for (int i = 0; i < lines.Count; i++)
            {
                string s = lines[i].Trim();
                if (IsSection(s) && string.Equals(s.Substring(1, s.Length - 2).Trim(), Section, StringComparison.OrdinalIgnoreCase))
                    return i;
            }
            return -1;
        }

        private static bool IsSection(string line)
        {
            string s = line.Trim();
            return s.StartsWith("[") && s.EndsWith("]");
        }

        private static bool IsKey(string line, string Key)
        {
            int idx = line.IndexOf('=');
            return idx > 0 && string.Equals(line.Substring(0, idx).Trim(), Key, StringComparison.OrdinalIgnoreCase);
        }
    }
}
