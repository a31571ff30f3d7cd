/*
 * Stores the compensation values of test leads. TestLead holds one lead's named values and prints
 * them as key=value lines. The static TestLeads class keeps a process-wide array of leads that is
 * loaded from and saved to an XML file and searched by name. A successful LoadTestLeads, or a
 * direct assignment to Items, must come before GetTestLead, since the lookup works on whatever
 * Items currently holds.
 */
using System;
using System.Xml.Serialization;

namespace Belrilio300.DataTypes
{
    public class TestLead
    {
        [XmlElement]
        public string Name { get; set; }
        [XmlElement]
        public double Rlu { get; set; }
        [XmlElement]
        public double Clu { get; set; }
        [XmlElement]
        public double CluG { get; set; }
        [XmlElement]
        public double Rli1 { get; set; }
        [XmlElement]
        public double Cli1 { get; set; }
        [XmlElement]
        public double Lli1 { get; set; }
        [XmlElement]
        public double Rli2 { get; set; }
        [XmlElement]
        public double Cli2 { get; set; }
        [XmlElement]
        public double Lli2 { get; set; }
        [XmlElement]
        public double RliGnd { get; set; }
        [XmlElement]
        public double LliGnd { get; set; }

        public override string ToString()
        {
            // The invariant culture keeps '.' as the decimal separator whatever the locale. Name
            // is not included, and every line ends with \n.
            return string.Format("Rlu={0}\nClu={1}\nCluG={2}\nRli1={3}\nCli1={4}\nLli1={5}\nRli2={6}\nCli2={7}\nLli2={8}\nRliGnd={9}\nLliGnd={10}\n",
                Rlu.ToString(System.Globalization.CultureInfo.InvariantCulture),
                Clu.ToString(System.Globalization.CultureInfo.InvariantCulture),
                CluG.ToString(System.Globalization.CultureInfo.InvariantCulture),
                Rli1.ToString(System.Globalization.CultureInfo.InvariantCulture),
                Cli1.ToString(System.Globalization.CultureInfo.InvariantCulture),
                Lli1.ToString(System.Globalization.CultureInfo.InvariantCulture),
                Rli2.ToString(System.Globalization.CultureInfo.InvariantCulture),
                Cli2.ToString(System.Globalization.CultureInfo.InvariantCulture),
                Lli2.ToString(System.Globalization.CultureInfo.InvariantCulture),
                RliGnd.ToString(System.Globalization.CultureInfo.InvariantCulture),
                LliGnd.ToString(System.Globalization.CultureInfo.InvariantCulture)
                );
        }
    }

    public static class TestLeads
    {
        public static TestLead[] Items { get; set; }

        /// <summary>
        /// Uses an exact, case-sensitive name match and returns null when no lead matches.
        /// Array.Find throws when Items is null.
        /// </summary>
        public static TestLead GetTestLead(string name)
        {
            return Array.Find(Items, tl=>tl.Name == name);
        }

        /// <summary>
        /// Loads the test lead compesation from file.
        /// </summary>
        /// <param name="filename">The filename.</param>
        public static bool LoadTestLeads(string filename)
        {
            // Any exception, such as a missing file or malformed XML, sets Items to null and
            // returns false.
            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(TestLead[]));
                using (System.IO.FileStream stream = new System.IO.FileStream(filename, System.IO.FileMode.Open, System.IO.FileAccess.Read))
                {
                    Items = serializer.Deserialize(stream) as TestLead[];
                }
            }
            catch
            {
                Items = null;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Saves the test lead compesation to file.
        /// </summary>
        /// <param name="filename">The filename.</param>
        public static void SaveTestLeads(string filename)
        {
            // FileMode.Create overwrites an existing file; unlike loading, exceptions reach the
            // caller.
            XmlSerializer serializer = new XmlSerializer(typeof(TestLead[]));
            using (System.IO.FileStream stream = new System.IO.FileStream(filename, System.IO.FileMode.Create))
            {
                serializer.Serialize(stream, Items);
            }
        }
    }
}
