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
                if (line.StartsWith("[") && line.EndsWith("]"))
                    inSection = string.Equals(line.Substring(1, line.Length - 2).Trim(), section, StringComparison.OrdinalIgnoreCase);
                else if (inSection && line.IndexOf('=') > 0 && string.Equals(line.Substring(0, line.IndexOf('=')).Trim(), key, StringComparison.OrdinalIgnoreCase))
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
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    if (sectionAt >= 0) break;
                    if (string.Equals(line.Substring(1, line.Length - 2).Trim(), section, StringComparison.OrdinalIgnoreCase))
                        sectionAt = insertAt = i + 1;
                }
                else if (sectionAt >= 0 && line.IndexOf('=') > 0 && string.Equals(line.Substring(0, line.IndexOf('=')).Trim(), key, StringComparison.OrdinalIgnoreCase))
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
            lines.Insert(sectionAt < 0 ? lines.Count : insertAt, key + "=" + value);
            File.WriteAllLines(file, lines.ToArray(), Encoding.UTF8);
        }
    }
}
