/*
 * Attribute for the entry assembly that names the folder under the user's application data
 * directory and the file name that hold per-user settings.
 */
using System;
using System.IO;
using System.Reflection;
using SmartAssembly.Attributes;

namespace Jalrera.Settings
{
    [DoNotObfuscate]
    public class AssemblyUserSettingsAttribute : Attribute
    {
        private string appDataFolder;
        private string settingsFile;

        public string AppDataFolder { get { return appDataFolder; } }
        public string SettingsFile { get { return settingsFile; } }

        public AssemblyUserSettingsAttribute(string appDataFolder)
        {
            this.settingsFile = Path.GetFileName(Assembly.GetEntryAssembly().CodeBase + ".ini");
            this.appDataFolder = appDataFolder;
        }
        public AssemblyUserSettingsAttribute(string appDataFolder, string settingsFile)
        {
            this.settingsFile = settingsFile;
            this.appDataFolder = appDataFolder;
        }
    }
}
