// Stand-in for the gettext resource manager package (not served on NuGet): a ResourceManager that
// reads the translations of one resource from a gettext .po file, <dir>/<fileFormat>, where
// {{culture}} and {{resource}} in fileFormat are replaced by the culture's name and the resource
// name. A missing file or entry gives null, so callers fall back to their source text.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Resources;
using System.Text;

namespace Gettext.Cs
{
    public class GettextResourceManager : ResourceManager
    {
        private readonly string name;
        private readonly string path;
        private readonly string fileFormat;
        private readonly Dictionary<string, ResourceSet> sets = new Dictionary<string, ResourceSet>();

        public GettextResourceManager(string name, string path, string fileFormat)
        {
            this.name = name;
            this.path = path;
            this.fileFormat = fileFormat;
        }

        public override string GetString(string name)
        {
            return GetString(name, null);
        }

        public override string GetString(string name, CultureInfo culture)
        {
            ResourceSet set = GetResourceSet(culture ?? CultureInfo.CurrentUICulture, true, true);
            return set == null ? null : set.GetString(name);
        }

        public override ResourceSet GetResourceSet(CultureInfo culture, bool createIfNotExists, bool tryParents)
        {
            for (CultureInfo c = culture; c != null && c.Name.Length > 0; c = tryParents ? c.Parent : null)
            {
                ResourceSet set;
                lock (sets)
                {
                    if (!sets.TryGetValue(c.Name, out set) && createIfNotExists)
                        sets[c.Name] = set = Load(c);
                }
                if (set != null) return set;
            }
            return null;
        }

        private ResourceSet Load(CultureInfo culture)
        {
            string file = fileFormat.Replace("{{culture}}", culture.Name).Replace("{{resource}}", name);
            file = Path.Combine(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, path ?? ""), file);
            if (!File.Exists(file)) return null;
            return new PoResourceSet(ReadPo(file));
        }

        /// <summary>
        /// Reads the msgid → msgstr pairs of a .po file; an empty msgstr is no translation.
        /// </summary>
        private static Hashtable ReadPo(string file)
        {
            Hashtable table = new Hashtable();
            StringBuilder id = null, str = null, current = null;
            foreach (string raw in File.ReadAllLines(file, Encoding.UTF8))
            {
                string line = raw.Trim();
                if (line.StartsWith("msgid "))
                {
                    Add(table, id, str);
                    id = current = new StringBuilder(Unquote(line.Substring(6)));
                    str = null;
                }
                else if (line.StartsWith("msgstr "))
                    str = current = new StringBuilder(Unquote(line.Substring(7)));
                else if (line.StartsWith("\"") && current != null)
                    current.Append(Unquote(line));
                else if (line.Length == 0 || line.StartsWith("#"))
                    current = null;
            }
            Add(table, id, str);
            return table;
        }

        private static void Add(Hashtable table, StringBuilder id, StringBuilder str)
        {
            if (id != null && str != null && id.Length > 0 && str.Length > 0)
                table[id.ToString()] = str.ToString();
        }

        private static string Unquote(string s)
        {
            s = s.Trim();
            if (s.Length >= 2 && s[0] == '"' && s[s.Length - 1] == '"') s = s.Substring(1, s.Length - 2);
            StringBuilder b = new StringBuilder();
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] != '\\' || i + 1 == s.Length) { b.Append(s[i]); continue; }
                char c = s[++i];
                b.Append(c == 'n' ? '\n' : c == 't' ? '\t' : c == 'r' ? '\r' : c);
            }
            return b.ToString();
        }

        private class PoResourceSet : ResourceSet
        {
            public PoResourceSet(Hashtable table)
            {
                Table = table;
            }
        }
    }
}
