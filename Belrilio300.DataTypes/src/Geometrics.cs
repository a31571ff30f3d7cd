using System;
using System.IO;
using System.Xml.Serialization;

namespace Belrilio300.DataTypes
{
    /// <summary>
    /// Insulation geometry of a catalogue entry: the default and the range of the barrier share
    /// (X) and the spacer share (Y), in percent.
    /// </summary>
    public class Geometry
    {
        public Geometry()
        {
            Id = Guid.NewGuid();
        }

        [XmlAttribute("id")]
        public Guid Id { get; set; }
        [XmlElement]
        public string Name { get; set; }
        [XmlElement]
        public double DefaultX { get; set; }
        [XmlElement]
        public double XMin { get; set; }
        [XmlElement]
        public double XMax { get; set; }
        [XmlElement]
        public double DefaultY { get; set; }
        [XmlElement]
        public double YMin { get; set; }
        [XmlElement]
        public double YMax { get; set; }

        public override string ToString()
        {
            return Name;
        }
    }

    /// <summary>
    /// The geometry catalogue (Geometrics.xml).
    /// </summary>
    public static class Geometrics
    {
        public static Geometry[] Items { get; set; }

        /// <summary>
        /// A missing or unreadable file gives false and leaves Items as it was.
        /// </summary>
        public static bool LoadGeometrics(string filename)
        {
            try
            {
                XmlSerializer ser = new XmlSerializer(typeof(Geometry[]));
                using (FileStream fs = new FileStream(filename, FileMode.Open, FileAccess.Read))
                {
                    Items = ser.Deserialize(fs) as Geometry[];
                }
            }
            catch
            {
                return false;
            }
            return true;
        }
    }
}
