/*
 * Reads and edits key=value pairs under [section] headers in a text file. Every call rereads the
 * whole file as UTF-8, and each write or delete rewrites all lines, so the only state kept between
 * calls is the path. Sections are found by a trimmed, case-insensitive header match. A section
 * runs until the next line that starts with '['.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace UtilFile.INI
{
    /// <summary>
    /// INI 文件的读写（[节] 下的 键=值）
    /// </summary>
    public class IniFile
    {
        private string path;

        public IniFile(string path)
        {
            this.path = path;
        }

        /// <summary>
        /// 读取一个键的值，没有时返回空串
        /// </summary>
        public string IniReadValue(string section, string key)
        {
            // Keys are matched here by exact case through the dictionary, while IniWriteValue and
            // IniDeleteValue find keys ignoring case.
            Dictionary<string, string> values = GetAllKeyValue(section);
            string value;
            return values.TryGetValue(key, out value) ? value : string.Empty;
        }

        /// <summary>
        /// 读取一个节的所有键值，按文件中的顺序
        /// </summary>
        public Dictionary<string, string> GetAllKeyValue(string section)
        {
            Dictionary<string, string> values = new Dictionary<string, string>();
            bool inSection = false;
            foreach (string raw in ReadLines())
            {
                string line = raw.Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    // Each header switches collection on or off. A section that appears twice
                    // therefore has both parts merged, with later values replacing earlier ones.
                    inSection = string.Equals(line.Substring(1, line.Length - 2).Trim(), section, StringComparison.OrdinalIgnoreCase);
                    continue;
                }
                int equals = line.IndexOf('=');
                // Lines starting with ';' are skipped, as are lines whose '=' is absent or comes
                // first. Only the first '=' splits the line, so a=b=c gives key a and value b=c.
                if (inSection && equals > 0 && !line.StartsWith(";"))
                {
                    values[line.Substring(0, equals).Trim()] = line.Substring(equals + 1).Trim();
                }
            }
            return values;
        }

        /// <summary>
        /// 写入一个键的值，节或键不存在时添加
        /// </summary>
        public void IniWriteValue(string section, string key, string value)
        {
            List<string> lines = ReadLines();
            int sectionLine = FindSection(lines, section);
            // A missing section is appended, with its key, at the end of the file. A missing file
            // gives an empty list and is created by WriteLines.
            if (sectionLine < 0)
            {
                lines.Add("[" + section + "]");
                lines.Add(key + "=" + value);
            }
            else
            {
                int end = SectionEnd(lines, sectionLine);
                int keyLine = FindKey(lines, sectionLine, end, key);
                if (keyLine < 0)
                {
                    // The new key goes just before the next header, after any blank or comment
                    // lines of the section. For example, writing y=2 to section a turns [a], x=1,
                    // [b] into [a], x=1, y=2, [b].
                    lines.Insert(end, key + "=" + value);
                }
                else
                {
                    lines[keyLine] = key + "=" + value;
                }
            }
            WriteLines(lines);
        }

        /// <summary>
        /// 删除一个键；键为空时删除整个节
        /// </summary>
        public void IniDeleteValue(string section, string key)
        {
            List<string> lines = ReadLines();
            int sectionLine = FindSection(lines, section);
            if (sectionLine < 0)
            {
                // Nothing is written when the section is missing, so a missing file stays missing.
                return;
            }
            int end = SectionEnd(lines, sectionLine);
            if (string.IsNullOrEmpty(key))
            {
                // An empty key removes the header and every line up to the next header.
                lines.RemoveRange(sectionLine, end - sectionLine);
            }
            else
            {
                int keyLine = FindKey(lines, sectionLine, end, key);
                if (keyLine >= 0)
                {
                    lines.RemoveAt(keyLine);
                }
            }
            WriteLines(lines);
        }

        private List<string> ReadLines()
        {
            return File.Exists(path) ? new List<string>(File.ReadAllLines(path, Encoding.UTF8)) : new List<string>();
        }

        private void WriteLines(List<string> lines)
        {
            File.WriteAllLines(path, lines.ToArray(), Encoding.UTF8);
        }

        private static int FindSection(List<string> lines, string section)
        {
            for (int i = 0; i < lines.Count; i++)
            {
                string line = lines[i].Trim();
                if (line.StartsWith("[") && line.EndsWith("]")
                    && string.Equals(line.Substring(1, line.Length - 2).Trim(), section, StringComparison.OrdinalIgnoreCase))
                {
                    return i;
                }
            }
            return -1;
        }

        private static int SectionEnd(List<string> lines, int sectionLine)
        {
            int i = sectionLine + 1;
            while (i < lines.Count && !lines[i].Trim().StartsWith("["))
            {
                i++;
            }
            return i;
        }

        private static int FindKey(List<string> lines, int sectionLine, int end, string key)
        {
            for (int i = sectionLine + 1; i < end; i++)
            {
                int equals = lines[i].IndexOf('=');
                if (equals > 0 && string.Equals(lines[i].Substring(0, equals).Trim(), key, StringComparison.OrdinalIgnoreCase))
                {
                    return i;
                }
            }
            return -1;
        }
    }
}
