/*
 * Keeps an INI file's contents in memory as category to key to value dictionaries, and reads and
 * writes the file through the Win32 profile-string API. Construction picks the file path and calls
 * Refresh, which rebuilds the dictionaries from disk. Get and Set then work only on memory, and
 * nothing reaches disk until Save or Copy. Get, Set, Clear and the loops in Refresh, Save and Copy
 * hold syncRoot while they use the dictionaries, and Save rewrites the whole file from them.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;

namespace Jalrera.Settings
{
    public class Settings
    {
        /// <summary>
        /// Selects which file the constructor opens: the per-user file under application data, or
        /// the file beside the executable.
        /// </summary>
        internal enum AccessEnum { UserSettings, AppSettings }
        private string filePath;

        [DllImport("KERNEL32.DLL", EntryPoint = "GetPrivateProfileStringW",
          SetLastError = true,
          CharSet = CharSet.Unicode, ExactSpelling = true,
          CallingConvention = CallingConvention.StdCall)]
        private static extern int GetPrivateProfileString(
          string lpAppName,
          string lpKeyName,
          string lpDefault,
          string lpReturnString,
          int nSize,
          string lpFilename);

        [DllImport("KERNEL32.DLL", EntryPoint = "WritePrivateProfileStringW",
          SetLastError = true,
          CharSet = CharSet.Unicode, ExactSpelling = true,
          CallingConvention = CallingConvention.StdCall)]
        private static extern int WritePrivateProfileString(
          string lpAppName,
          string lpKeyName,
          string lpString,
          string lpFilename);

        /// <summary>
        /// Maps each category name to its key/value map. Clear replaces the whole map, so read it
        /// only while holding syncRoot.
        /// </summary>
        private Dictionary<string, Dictionary<string, string>> contents = new Dictionary<string, Dictionary<string, string>>();
        private readonly object syncRoot = new object();

        internal Settings(AccessEnum access)
        {
            // The process module name plus ".ini", e.g. "app.exe.ini". Only the user-settings
            // fallback below uses it.
            string file = Process.GetCurrentProcess().MainModule.ModuleName + ".ini";

            switch (access)
            {
                case Settings.AccessEnum.AppSettings:
                    // Application file sits beside the executable, e.g. "app.exe" gives
                    // "app.exe.ini". Under Mono the process's main module is mono itself, so the entry
                    // assembly names the executable.
                    filePath = (Assembly.GetEntryAssembly()?.Location ?? Process.GetCurrentProcess().MainModule.FileName) + ".ini";
                    break;
                case Settings.AccessEnum.UserSettings:
                    try
                    {
                        // Any failure here jumps to the fallback folder under application data.
                        // That includes having no entry assembly, or no
                        // AssemblyUserSettingsAttribute, which makes attributes[0] throw.
                        object[] attributes = Assembly.GetEntryAssembly().GetCustomAttributes(typeof(AssemblyUserSettingsAttribute), false);
                        AssemblyUserSettingsAttribute a = attributes[0] as AssemblyUserSettingsAttribute;
                        filePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), a.AppDataFolder, a.SettingsFile);
                    }
                    catch
                    {
                        filePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "DallenoSettings", file);
                    }
                    break;
            }

            // Loads the chosen file at once, so a new instance already mirrors the disk.
            Refresh();
        }

        internal Settings(string settingsFile)
        {
            filePath = settingsFile;
            Refresh();
        }

        /// <summary>
        /// Replaces this store's contents with another store's and writes them to this store's
        /// file. The source's lock is held while its entries are read.
        /// </summary>
        internal void Copy(Settings settings)
        {
            Clear();

            lock (settings.syncRoot)
            {
                foreach (var c in settings.contents)
                {
                    foreach (var s in c.Value)
                        Set(c.Key, s.Key, s.Value);
                }
            }
            Save();
        }

        public string FileName
        {
            get { return filePath; }
        }

        public void Clear()
        {
            // Swaps in a new dictionary rather than clearing it; all callers lock the same object.
            lock (syncRoot) contents = new Dictionary<string, Dictionary<string, string>>();
        }

        public void Refresh()
        {
            Clear();
            lock (syncRoot)
            {
                List<string> sections = GetCategories(filePath);

                foreach (string s in sections)
                {
                    List<string> lines = GetKeys(filePath, s);
                    // Categories that report no keys are skipped, so they never appear as empty
                    // entries in contents.
                    if (lines.Count == 0) continue;

                    foreach (string line in lines)
                    {
                        // Each value is read one key at a time, and each read is capped by
                        // GetIniFileString's 1024-character buffer.
                        Set(s, line, GetIniFileString(filePath, s, line, ""));
                    }
                }
            }
        }

        /// <summary>
        /// Returns defValue when either the category or the key is absent; otherwise returns the
        /// stored string.
        /// </summary>
        public string Get(string category, string setting, string defValue)
        {
            lock (syncRoot)
            {
                Dictionary<string, string> c = null;
                if (!contents.TryGetValue(category, out c)) return defValue;

                string res = null;
                if (!c.TryGetValue(setting, out res)) return defValue;
                return res;
            }
        }
        /// <summary>
        /// Adds or replaces one value in memory and creates the category on first use. Returns the
        /// value it replaced, or null when the key was new.
        /// </summary>
        public string Set(string category, string setting, string value)
        {
            lock (syncRoot)
            {
                string prev = null;
                Dictionary<string, string> c = null;
                if (!contents.TryGetValue(category, out c))
                {
                    c = new Dictionary<string, string>();
                    contents.Add(category, c);
                }
                if (c.TryGetValue(setting, out prev)) c.Remove(setting);
                c.Add(setting, value);
                return prev;
            }
        }

        public void Save()
        {
            // Deleting first makes keys removed from memory vanish from the file too, since the
            // profile API only adds or updates entries.
            if (File.Exists(filePath)) File.Delete(filePath);
            Directory.CreateDirectory(Path.GetDirectoryName(filePath));

            // Seeds a UTF-16 file, with a byte-order mark and a [Head] section, so the Unicode
            // profile API keeps writing the existing file in that encoding.
            StreamWriter f = new StreamWriter(filePath, false, Encoding.Unicode);
            f.WriteLine("[Head]");
            f.Close();

            lock (syncRoot)
            {
                // Loop through categories
                foreach (var c in contents)
                {
                    // Loop through settings
                    foreach (var s in c.Value)
                    {
                        SetIniFileString(filePath, c.Key, s.Key, s.Value);
                    }
                }
            }
        }

        private static List<string> GetCategories(string iniFile)
        {
            // The buffer starts as spaces. With a null section the API writes each section name
            // followed by \0 and ends the list with one more \0, e.g. "Head\0Window\0\0" followed
            // by the untouched spaces.
            String returnString = new String(' ', 65536);
            GetPrivateProfileString(null, null, null, returnString, 65536, iniFile);
            // Splitting that example gives "Head", "Window", "" and the run of spaces; the last
            // two are the entries dropped below.
            List<string> lines = new List<string>(returnString.Split('\0'));

            // Remove last two entries - they are empty
            lines.RemoveRange(lines.Count - 2, 2);

            return lines;
        }

        private static List<string> GetKeys(string iniFile, string category)
        {
            String returnString = new String(' ', 32768);
            // Uses the same scheme as GetCategories, but with a null key the API lists the
            // section's key names, \0-separated and double-\0 terminated, in a 32768-character
            // buffer.
            GetPrivateProfileString(category, null, null, returnString, 32768, iniFile);
            List<string> lines = new List<string>(returnString.Split('\0'));

            // Remove last two entries - they are empty
            lines.RemoveRange(lines.Count - 2, 2);

            return lines;
        }

        private static String GetIniFileString(string iniFile, string category, string key, string defaultValue)
        {
            String returnString = new String(' ', 1024);
            GetPrivateProfileString(category, key, defaultValue, returnString, 1024, iniFile);
            // The API writes the value followed by \0 over the space-filled buffer, and everything
            // from the first \0 on is discarded. A missing key yields defaultValue.
            return returnString.Split('\0')[0];
        }

        private static void SetIniFileString(string iniFile, string category, string key, string value)
        {
            // Creates the section or key in the file when it is absent, and overwrites an existing
            // value.
            WritePrivateProfileString(category, key, value, iniFile);
        }
    }
}
