using System;

namespace Belrilio300.DataTypes
{
    /// <summary>
    /// A nameplate extension a test object asks for, with the settings it offers and those that
    /// must or should be filled (comma lists in the definition file).
    /// </summary>
    public class Extention
    {
        public Extention(string name, string settings, string mandatory, string important)
        {
            Name = name;
            Settings = Split(settings);
            Mandatory = Split(mandatory);
            Important = Split(important);
        }

        private static string[] Split(string list)
        {
            return list.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
        }

        public string Name { get; set; }
        public string[] Settings { get; set; }
        public string[] Mandatory { get; set; }
        public string[] Important { get; set; }
    }

    public class ExtentionPair
    {
        public Extention First { get; set; }
        public Extention Second { get; set; }
    }

    /// <summary>
    /// A name and value offered to the file name pattern.
    /// </summary>
    public class ExtentionExport
    {
        public ExtentionExport(string name, string value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; set; }
        public string Value { get; set; }
    }
}
