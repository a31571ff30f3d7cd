/*
 * Keeps one shared list of bushing name standards and copies it to and from an XML file through a
 * StandardCollection wrapper, which gives the serializer a root element holding the array. Loading
 * appends the file's entries to the shared list, and saving writes the whole list out.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using System.IO;

namespace Belrilio.ManualControl.Settings
{
    public class BushingNameStandard
    {
        [XmlAttribute("name")]
        public string Name { get; set; }
        [XmlAttribute("editable")]
        public bool Editable { get; set; }
        [XmlElement]
        public List<string> Names { get; set; }

        /// <summary>
        /// The serializer calls this constructor before filling properties from the file, so a
        /// standard with no names in the file still has an empty list.
        /// </summary>
        public BushingNameStandard() {
            Names = new List<string>();
            Editable = false;
        }
    }

    [XmlRoot]
    public class StandardCollection
    {
        [XmlArray]
        public BushingNameStandard[] Bushings { get; set; }
    }

    public static class Standards
    {
        public static bool LoadStandards(string filename)
        {
            try
            {
                XmlSerializer ser = new XmlSerializer(typeof(StandardCollection));
                using (System.IO.FileStream reader = new System.IO.FileStream(filename, System.IO.FileMode.Open, System.IO.FileAccess.Read))
                {
                    StandardCollection collection = (ser.Deserialize(reader) as StandardCollection);
                    // Entries are appended, so loading twice keeps both sets. A file without a
                    // Bushings array leaves it null, AddRange throws, and the method returns
                    // false.
                    Bushings.AddRange(collection.Bushings);
                }
                return true;
            }
            catch {
                // Any exception, such as a missing file or malformed XML, is reported only as
                // false.
                return false;
            }
        }

        public static void SaveStandards(string filename)
        {
            XmlSerializer ser = new XmlSerializer(typeof(StandardCollection));
            // FileMode.Create overwrites an existing file, and unlike loading, exceptions here
            // reach the caller.
            using (System.IO.FileStream writer = new System.IO.FileStream(filename, System.IO.FileMode.Create))
            {
                StandardCollection collection = new StandardCollection();
                collection.Bushings = Bushings.ToArray();
                ser.Serialize(writer, collection);
            }
        }


        /// <summary>
        /// Shared by loading and saving, and nothing here ever clears it.
        /// </summary>
        public static List<BushingNameStandard> Bushings = new List<BushingNameStandard>();
    }
}
