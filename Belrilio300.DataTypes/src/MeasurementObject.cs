/*
 * Describes the objects that can be measured and the test modes each offers, read from XML object
 * files. LoadTestObjects loads each file into a new MeasurementObject and keeps them in a shared
 * static list, which the static lookups by skin type, type, id and name search. Load parses the
 * root attributes, measurement types, extension pairs, named setting groups and modes in that
 * order, since a mode may refer to a setting group by name. FullObject is a separate built-in
 * object with one mode per configuration value, returned when an id lookup finds nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using System.Xml.Linq;
using System.Drawing;
using System.IO;

namespace Belrilio300.DataTypes
{
    public class MeasurementObject
    {
        /// <summary>
        /// One way to connect and measure an object; each mode keeps the path of the file it was
        /// loaded from so its hookup picture can be read on demand.
        /// </summary>
        public class TestMode
        {
            public string _filename { get; set; }
            public string id { get; set; }
            public string hookup { get; set; }
            private Image _picture = null;
            public Image picture
            {
                // Loads the picture lazily: the first call reads the file, decodes the base64 text
                // of the Hookup element whose name matches hookup, and caches the bitmap. If no
                // element matches, null is returned and the file is read again on the next call.
                get
                {
                    if (_picture == null && _filename != null)
                    {
                        XDocument doc = XDocument.Load(_filename);
                        foreach (XElement element in doc.Root.Elements("Hookup"))
                        {
                            if (element.Attribute("name").Value == hookup)
                            {
                                // The stream stays open, since a Bitmap built from a stream reads
                                // from it for the life of the image.
                                MemoryStream stream = new MemoryStream(Convert.FromBase64String(element.Value));
                                _picture = new Bitmap(stream);
                                return _picture;
                            }
                        }
                    }
                    return _picture;
                }
            }
            public List<ModeSettings> settings { get; set; }
            public bool first { get; set; }
            public string name { get; set; }
            public string channel1 { get; set; }
            public string channel2 { get; set; }
            public MeasureSettings.Configuration config { get; set; }
            public override string ToString()
            {
                return name + " (" + MeasureSettings.ConfigToNiceString(config) + ")";
            }
        }

        public class ModeSettings
        {
            public string name { get; set; }
            public MeasureSettings.VoltageSource source { get; set; }
            public string data { get; set; }

            public ModeSettings()
            {
                source = MeasureSettings.VoltageSource.NoSource;
            }
        }

        /// <summary>
        /// Built by the private constructor, so its Id and Type stay null and its modes have no
        /// setting lists; ObjectFromId returns it when no loaded object matches.
        /// </summary>
        public static readonly MeasurementObject FullObject = new MeasurementObject("");
        static List<MeasurementObject> testObjects = new List<MeasurementObject>();

        string name = "";
        Dictionary<string, List<ModeSettings>> settings = new Dictionary<string, List<ModeSettings>>();
        List<TestMode> modes = new List<TestMode>();
        List<MeasurementType> measurementTypes = new List<MeasurementType>();
        List<ExtentionPair> extentions = new List<ExtentionPair>();

        static XmlSerializer serializer = new XmlSerializer(typeof(MeasureSettings));

        public MeasurementObject()
        {
        }

        /// <summary>
        /// Builds one mode per Configuration value except Uninitialized, in enum order, with only
        /// the first marked as the default and with ids and names taken from MeasureSettings.
        /// </summary>
        private MeasurementObject(string id)
        {
            name = "Everything";
            measurementTypes.Add(MeasurementType.All);

            bool first = true;
            
            foreach (MeasureSettings.Configuration config in Enum.GetValues(typeof(MeasureSettings.Configuration)))
            {
                if (config == MeasureSettings.Configuration.Uninitialized)
                    continue;

                TestMode tm = new TestMode();
                tm.first = first;
                tm.config = config;
                tm.channel1 = MeasureSettings.ConfigToNiceString(config, 1);
                tm.channel2 = MeasureSettings.ConfigToNiceString(config, 2);
                tm.id = MeasureSettings.ConfigToString(config);
                tm.name = MeasureSettings.ConfigToNiceString(config);
                modes.Add(tm);
                first = false;
            }
        }

        /// <summary>
        /// Matches ids ignoring case; returns null when no mode has that id.
        /// </summary>
        public TestMode GetTestMode(string id)
        {
            return modes.Find(mode => mode.id.Equals(id, StringComparison.InvariantCultureIgnoreCase));
        }

        public TestMode GetTestMode(MeasureSettings.Configuration config)
        {
            return modes.Find(mode => mode.config == config);
        }

        public string Name { get { return name; } }

        /// <summary>
        /// Each of these returns a new array, so changes to it do not reach the object's lists.
        /// </summary>
        public TestMode[] Modes { get { return modes.ToArray(); } }

        public MeasurementType[] MeasurementTypes { get { return measurementTypes.ToArray(); } }

        public ExtentionPair[] Extentions { get { return extentions.ToArray(); } }

        public string Type { get; private set; }

        public string Id { get; private set; }

        /// <summary>
        /// Fills this object from an XML object file. If the file cannot be read or parsed, all
        /// lists are emptied while name, Id and Type keep their old values, which leaves Id null on
        /// a fresh object.
        /// </summary>
        public void Load(string filename)
        {
            XDocument doc = null;

            try
            {
                doc = XDocument.Load(filename);
            }
            catch (Exception) 
            {
                measurementTypes.Clear();
                extentions.Clear();
                settings.Clear();
                modes.Clear();
                return; 
            }

            if (doc == null)
            {
                measurementTypes.Clear();
                extentions.Clear();
                settings.Clear();
                modes.Clear();
                return;
            }

            name = doc.Root.Attribute("name") == null ? "" : doc.Root.Attribute("name").Value;
            // The root must carry an id attribute; without one this throws with the name already
            // updated and the lists not yet reloaded.
            Id = doc.Root.Attribute("id").Value;
            Type = doc.Root.Attribute("type") == null ? String.Empty : doc.Root.Attribute("type").Value;

            measurementTypes.Clear();
            foreach (XElement element in doc.Root.Elements("MeasurementType"))
            {
                measurementTypes.Add(Sweep.ParseType(element.Attribute("name").Value));
            }
            // A file naming no measurement type is treated as fitting all types.
            if (measurementTypes.Count == 0) measurementTypes.Add(MeasurementType.All);

            extentions.Clear();
            foreach (XElement element in doc.Root.Elements("Extention"))
            {
                ExtentionPair pair = new ExtentionPair();

                // An Extention with a name attribute is a single extension; one without is a pair
                // whose nested Extention elements fill First then Second, and a third nested
                // element throws. Missing attributes become empty strings.
                if (element.Attribute("name") != null)
                {
                    string eName = element.Attribute("name") == null ? "" : element.Attribute("name").Value;
                    string eSettings = element.Attribute("settings") == null ? "" : element.Attribute("settings").Value;
                    string eMandatory = element.Attribute("mandatory") == null ? "" : element.Attribute("mandatory").Value;
                    string eImportant = element.Attribute("important") == null ? "" : element.Attribute("important").Value;

                    pair.First = new Extention(eName, eSettings, eMandatory, eImportant);
                }
                else
                {
                    foreach (XElement sub in element.Elements("Extention"))
                    {
                        string eName = sub.Attribute("name") == null ? "" : sub.Attribute("name").Value;
                        string eSettings = sub.Attribute("settings") == null ? "" : sub.Attribute("settings").Value;
                        string eMandatory = sub.Attribute("mandatory") == null ? "" : sub.Attribute("mandatory").Value;
                        string eImportant = sub.Attribute("important") == null ? "" : sub.Attribute("important").Value;

                        if (pair.First == null) pair.First = new Extention(eName, eSettings, eMandatory, eImportant);
                        else if (pair.Second == null) pair.Second = new Extention(eName, eSettings, eMandatory, eImportant);
                        else throw new NotImplementedException();
                    }
                }

                extentions.Add(pair);
            }

            settings.Clear();
            foreach (XElement element in doc.Root.Elements("Settings"))
            {
                var elems = element.Elements("Setting");
                if (elems != null)
                {
                    List<ModeSettings> set = new List<ModeSettings>();
                    foreach (var el in elems)
                    {
                        ModeSettings mset = new ModeSettings();
                        mset.name = el.Attribute("name").Value;
                        mset.source = MeasureSettings.StringToSource(el.Attribute("source") != null ? el.Attribute("source").Value : "");
                        mset.data = el.Value;

                        set.Add(mset);
                    }
                    // Group names must be unique, since Dictionary.Add throws on a repeated key.
                    settings.Add(element.Attribute("name").Value, set);
                }
            }

            modes.Clear();
            foreach (XElement element in doc.Root.Elements("Mode"))
            {
                TestMode mode = new TestMode();
                // The default, name, id, config and hookup attributes are required; a missing one
                // throws.
                mode.first = Boolean.Parse(element.Attribute("default").Value);
                // A setting attribute must name a group read above, or the dictionary lookup
                // throws; without the attribute the mode gets an empty list.
                mode.settings = element.Attribute("setting") != null ? settings[element.Attribute("setting").Value] : new List<ModeSettings>();
                mode.name = element.Attribute("name").Value;
                mode.id = element.Attribute("id").Value;
                mode.config = MeasureSettings.StringToConfig(element.Attribute("config").Value);
                // Channel labels fall back to the mode name when not given.
                mode.channel1 = element.Attribute("channel1") != null ? element.Attribute("channel1").Value : mode.name;
                mode.channel2 = element.Attribute("channel2") != null ? element.Attribute("channel2").Value : mode.name;
                mode._filename = filename;
                mode.hookup = element.Attribute("hookup").Value;
                modes.Add(mode);
            }
        }

        public override string ToString()
        {
            return name;
        }

        public static MeasurementObject[] TestObjects
        {
            get
            {
                return ObjectsForSkin(MeasurementType.All);
            }
        }

        public static MeasurementObject[] ObjectsForSkin(MeasurementType type)
        {
            return ObjectsForSkin(testObjects.ToArray(), type);
        }

        /// <summary>
        /// MeasurementType.All returns the passed array itself; any other type keeps objects that
        /// list that type or All.
        /// </summary>
        public static MeasurementObject[] ObjectsForSkin(MeasurementObject[] objects, MeasurementType type)
        {
            if (type == MeasurementType.All) return objects;

            List<MeasurementObject> outObjects = new List<MeasurementObject>();
            foreach (MeasurementObject o in objects)
            {
                foreach (MeasurementType mt in o.MeasurementTypes)
                {
                    if (mt == type || mt == MeasurementType.All)
                        outObjects.Add(o);
                }
            }

            return outObjects.ToArray();
        }

        /// <summary>
        /// Compares Type exactly, including case.
        /// </summary>
        public static MeasurementObject[] ObjectFromType(string type)
        {
            List<MeasurementObject> objects = new List<MeasurementObject>();
            foreach (MeasurementObject o in testObjects)
            {
                if (o.Type == type)
                    objects.Add(o);
            }

            return objects.ToArray();
        }

        /// <summary>
        /// The id match here is case-sensitive, while LoadTestObjects checks duplicates ignoring
        /// case.
        /// </summary>
        public static MeasurementObject ObjectFromId(string id)
        {
            MeasurementObject found = testObjects.Find(
                o => o.Id == id);
            if (found != null) 
                return found;
            return FullObject;
        }

        /// <summary>
        /// Returns null when no loaded object has that name.
        /// </summary>
        public static MeasurementObject ObjectFromName(string name)
        {
            MeasurementObject found = testObjects.Find(
                o => o.Name == name);
            return found;
        }

        /// <summary>
        /// Replaces the shared list; an exception from Load or the duplicate-id error stops the
        /// loop with only the earlier files kept.
        /// </summary>
        public static void LoadTestObjects(string[] files)
        {
            testObjects.Clear();
            foreach (string s in files)
            {
                MeasurementObject obj = new MeasurementObject();
                obj.Load(s);
                // A file that failed to load leaves no id, and is left out.
                if (obj.Id == null)
                    continue;
                // Ids are compared ignoring case, so ids that differ only in case count as
                // duplicates.
                if (testObjects.Find(o => String.Compare(o.Id, obj.Id, true) == 0) != null)
                    throw new Exception("Duplicate object files found: " + s);
                testObjects.Add(obj);
            }
        }

    }
}
