/*
 * Reads and writes key=value lines in named sections of a UTF-8 ini file, matching section and key
 * names case-insensitively after trimming. A write rewrites the whole file: it replaces the key in
 * place, adds it after the section's last non-blank line, or appends a new section at the end.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Common
{
    /// <summary>
    /// 读写 ini 配置文件（UTF-8）
    /// </summary>
    public static class IniFile
    {
        public static string IniReadValue(string file, string section, string key, string defaultValue)
        {
            if (!File.Exists(file)) return defaultValue;
            bool inSection = false;
            foreach (string raw in File.ReadAllLines(file, Encoding.UTF8))
            {
                string line = raw.Trim();
                // Each header line switches inSection on or off, so a key is found only below a
                // header with the requested name.
                if (IsSection(line))
                    inSection = IsSection(line, section);
                else if (inSection && IsKey(line, key))
                    return line.Substring(line.IndexOf('=') + 1).Trim();
            }
            return defaultValue;
        }

        public static void IniWriteValue(string file, string section, string key, string value)
        {
            List<string> lines = File.Exists(file) ? new List<string>(File.ReadAllLines(file, Encoding.UTF8)) : new List<string>();
            int sectionAt = -1, insertAt = lines.Count;
            for (int i = 0; i < lines.Count; i++)
            {
                string line = lines[i].Trim();
                if (IsSection(line))
                {
                    // Reaching the next header after the target section ends the scan, so a write
                    // searches only the first section with that name.
                    if (sectionAt >= 0) break;
                    if (IsSection(line, section))
                        sectionAt = insertAt = i + 1;
                }
                else if (sectionAt >= 0 && IsKey(line, key))
                {
                    lines[i] = key + "=" + value;
                    File.WriteAllLines(file, lines.ToArray(), Encoding.UTF8);
                    return;
                }
                else if (sectionAt >= 0 && line.Length > 0)
                    insertAt = i + 1;
            }
            if (sectionAt < 0)
                lines.Add("[" + section + "]");
            // When the section exists, insertAt points just past its last non-blank line. For the
            // lines "[a]", "x=1", "" the new key goes in at index 2, ahead of the blank line.
            lines.Insert(sectionAt < 0 ? lines.Count : insertAt, key + "=" + value);
            File.WriteAllLines(file, lines.ToArray(), Encoding.UTF8);
        }

        private static bool IsSection(string line)
        {
            return line.StartsWith("[") && line.EndsWith("]");
        }

        private static bool IsSection(string line, string section)
        {
            // Strips the brackets. The one-argument check must pass first, because it ensures the
            // line has at least two characters.
            return string.Equals(line.Substring(1, line.Length - 2).Trim(), section, StringComparison.OrdinalIgnoreCase);
        }

        private static bool IsKey(string line, string key)
        {
            return line.IndexOf('=') > 0 && string.Equals(line.Substring(0, line.IndexOf('=')).Trim(), key, StringComparison.OrdinalIgnoreCase);
        }
    }
}
