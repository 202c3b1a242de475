/*
 * Settings files in the ini format, read and written in managed code: "[section]" lines, then
 * "key=value" lines; section and key names match without case and surrounding blanks, values are
 * trimmed and lose one pair of enclosing quotes, lines starting with ';' are comments. Every call
 * reads the file again, and every write saves it at once (UTF-8).
 */
using PK10.Main.conf;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace PK10.Main.Util
{
    public class IniFiles
    {
        public static IniFiles instance = new IniFiles(Conf.pk10ini_path);
        public static IniFiles instance_csh = new IniFiles(Conf.pk10ini_cshpath);
        public static IniFiles instance_data = new IniFiles(Conf.dataini_path);
        public static IniFiles instance_planselect = new IniFiles(Conf.pk10select_path);
        private static readonly object fileLock = new object();
        private readonly string path;

        public IniFiles(string path)
        {
            this.path = path;
        }

        private static bool Same(string a, string b)
        {
            return string.Equals(a.Trim(), b.Trim(), StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Line index of key in section, or -1; end is the index after the section's last
        /// non-blank line, or -1 when the section is absent.
        /// </summary>
        private static int Find(List<string> lines, string section, string key, out int end)
        {
            end = -1;
            bool inSection = false;
            for (int i = 0; i < lines.Count; i++)
            {
                string t = lines[i].Trim();
                if (t.StartsWith("[") && t.EndsWith("]"))
                {
                    inSection = Same(t.Substring(1, t.Length - 2), section);
                    if (inSection) end = i + 1;
                    continue;
                }
                if (!inSection || t == "" || t.StartsWith(";")) continue;
                end = i + 1;
                int eq = t.IndexOf('=');
                if (eq > 0 && Same(t.Substring(0, eq), key)) return i;
            }
            return -1;
        }

        private List<string> Lines()
        {
            return File.Exists(path) ? File.ReadAllLines(path, Encoding.UTF8).ToList() : new List<string>();
        }

        public string IniReadvalue(string section, string key)
        {
            lock (fileLock)
            {
                List<string> lines = Lines();
                int i = Find(lines, section, key, out int end);
                if (i < 0) return "";
                string v = lines[i].Substring(lines[i].IndexOf('=') + 1).Trim();
                if (v.Length > 1 && v[0] == '"' && v[v.Length - 1] == '"') v = v.Substring(1, v.Length - 2);
                return v;
            }
        }

        public void IniWritevalue(string section, string key, string value)
        {
            lock (fileLock)
            {
                List<string> lines = Lines();
                string line = key.Trim() + "=" + (value ?? "");
                int i = Find(lines, section, key, out int end);
                if (i >= 0) lines[i] = line;
                else if (end >= 0) lines.Insert(end, line);
                else
                {
                    lines.Add("[" + section.Trim() + "]");
                    lines.Add(line);
                }
                File.WriteAllLines(path, lines, new UTF8Encoding(false));
            }
        }

        public bool Isexitkeys(string section, string key)
        {
            lock (fileLock)
            {
                return Find(Lines(), section, key, out int end) >= 0;
            }
        }
    }
}
