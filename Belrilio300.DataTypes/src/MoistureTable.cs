/*
 * Holds moisture tables, each a list of DF-to-moisture points with the frequency, temperature and
 * activation energy it applies to, and turns a DF value into moisture by passing two points to
 * LogInterpolate. MoistureTables keeps one shared MoistureTableData, read and written whole as
 * XML, holding every table plus frequency, temperature and activation energy arrays; its static
 * properties read and replace parts of it. MoistureTableFile wraps a single table for saving or
 * reading on its own.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using System.Xml;
using Belrilio.Math;

namespace Belrilio300.DataTypes
{
    public class MoistureLookup
    {
        [XmlAttribute("id")]
        public Guid Id { get; set; }

        [XmlAttribute("moist")]
        public double Moisture { get; set; }

        [XmlAttribute("df")]
        public double DF { get; set; }

        /// <summary>
        /// A fresh Guid per instance; Clone and deserialization overwrite it.
        /// </summary>
        public MoistureLookup()
        {
            Id = Guid.NewGuid();
        }

        /// <summary>
        /// The copy keeps the same Id.
        /// </summary>
        public MoistureLookup Clone()
        {
            return new MoistureLookup()
            {
                Id = this.Id,
                Moisture = this.Moisture,
                DF = this.DF
            };
        }
    }

    public class MoistureTable
    {
        [XmlAttribute("id")]
        public Guid Id { get; set; }

        /// <summary>
        /// With DefaultValue(false), XmlSerializer leaves the default attribute out of the XML when
        /// it is false.
        /// </summary>
        [XmlAttribute("default")]
        [System.ComponentModel.DefaultValue(false)]
        public bool Default { get; set; }

        [XmlElement]
        public String Name { get; set; }

        // What Frequency applies to this Moisture Table
        [XmlElement]
        public double Frequency { get; set; }

        [XmlElement]
        public double Temperature { get; set; }

        [XmlElement]
        public double ActivationEnergy { get; set; }

        [XmlElement]
        public string Notes { get; set; }

        [XmlArrayItem("Lookup")]
        public List<MoistureLookup> Table { get; set; }

        public MoistureTable()
        {
            Table = new List<MoistureLookup>();
            Default = false;
            Id = Guid.NewGuid();
        }

        public bool AreSame(MoistureTable comp)
        {
            if (comp == null) return false;

            MoistureTable cm = comp;

            if (this.Id != cm.Id) return false;

            return true;
        }

        public override string ToString()
        {
            return this.Name;
        }

        /// <summary>
        /// Deep copy: each lookup point is cloned, and the table keeps its Id, so AreSame still
        /// reports the copy as the same table.
        /// </summary>
        public MoistureTable Clone()
        {
            MoistureTable ret = new MoistureTable()
            {
                Default = this.Default,
                Name = this.Name,
                Frequency = this.Frequency,
                Temperature = this.Temperature,
                ActivationEnergy = this.ActivationEnergy,
                Notes = this.Notes,
                Id = this.Id
            };
            foreach (MoistureLookup m in this.Table)
            {
                ret.Table.Add(m.Clone());
            }
            return ret;
        }

        /// <summary>
        /// Scans the points once: high ends as the point with the largest DF at or below df, low as
        /// the point with the smallest DF at or above df. Example: points at DF 0.1, 0.5 and 1.0
        /// with df 0.3 give high at 0.1 and low at 0.5, and the moisture comes from LogInterpolate
        /// between them. An empty table, or a NaN df, matches no point and returns 0.0.
        /// </summary>
        public double CalcMoisture(double df)
        {
            MoistureLookup high = null;
            MoistureLookup low = null;
            foreach (var m in Table)
            {
                if (m.DF <= df && (high == null || high.DF < m.DF))
                {
                    high = m;
                }
                else if (m.DF >= df && (low == null || low.DF > m.DF))
                {
                    low = m;
                }
            }
            if (high != null && low != null)
            {
                return LogInterpolate.Interpolate(low.DF, low.Moisture, high.DF, high.Moisture, df);
            }
            else if (low != null)
            {
                // When df is below every point, low is the nearest point above and is paired with
                // the last entry, which after SortTable is the point with the largest DF.
                high = low;
                low = Table[Table.Count - 1];
                return LogInterpolate.Interpolate(low.DF, low.Moisture, high.DF, high.Moisture, df);
            }
            else if (high != null)
            {
                low = high;
                // When df is above every point, this extrapolates toward Table[1]. It needs a table
                // sorted ascending by DF; a single entry gives its own moisture.
                if (Table.Count < 2) return low.Moisture;
                high = Table[1];
                return LogInterpolate.Interpolate(low.DF, low.Moisture, high.DF, high.Moisture, df);
            }
            else
            {
                return 0.0; // Shouldn't happen..
            }
        }

        /// <summary>
        /// Orders points by ascending DF, the order the extrapolation branches of CalcMoisture rely
        /// on.
        /// </summary>
        public void SortTable()
        {
            Table.Sort((lookup1, lookup2) => { return lookup1.DF.CompareTo(lookup2.DF); });
        }
    }

    public class MoistureTableData
    {
        [XmlArray("Frequency")]
        [XmlArrayItem("Freq")]
        public double[] FrequencyTable { get; set; }
        [XmlArray("Temperature")]
        [XmlArrayItem("Temp")]
        public double[] TemperatureTable { get; set; }
        [XmlArray("ActivationEnergy")]
        [XmlArrayItem("ActEnergy")]
        public double[] ActivationEnergyTable { get; set; }

        [XmlArray("Tables")]
        [XmlArrayItem("Table")]
        public MoistureTable[] Items { get; set; }
    }

    public static class MoistureTables
    {
        /// <summary>
        /// Starts with every array null, so Items and the other tables are null until
        /// LoadMoistureTables succeeds or a setter assigns them.
        /// </summary>
        static MoistureTableData fileData = new MoistureTableData();

        /// <summary>
        /// Returns the first table flagged Default, else the first table, else null for an empty
        /// array.
        /// </summary>
        public static MoistureTable Default(this MoistureTable[] items)
        {
            MoistureTable def = Array.Find(items, c => c.Default);
            if (def == null && items.Length > 0)
                return items[0];
            return def;
        }

        public static double[] FrequencyTable
        {
            get
            {
                return fileData.FrequencyTable;
            }
            set
            {
                fileData.FrequencyTable = value;
            }
        }

        public static double[] TemperatureTable
        {
            get
            {
                return fileData.TemperatureTable;
            }
            set
            {
                fileData.TemperatureTable = value;
            }
        }

        public static double[] ActivationEnergyTable
        {
            get
            {
                return fileData.ActivationEnergyTable;
            }
            set
            {
                fileData.ActivationEnergyTable = value;
            }
        }

        public static MoistureTable[] Items
        {
            get
            {
                return fileData.Items;
            }
            set
            {
                fileData.Items = value;
            }
        }

        /// <summary>
        /// Items must be set before this is called; each comparison parses id with Guid.Parse,
        /// which throws on a malformed string when any table exists.
        /// </summary>
        public static MoistureTable GetMoistureTableById(String id)
        {

            if (id == null) return null;

            foreach (MoistureTable data in Items)
            {
                if (data.Id == Guid.Parse(id)) return data;
            }

            return null;
        }

        /// <summary>
        /// Replaces the whole data set, tables and arrays together, only when reading succeeds; any
        /// error returns false and keeps the previous data.
        /// </summary>
        public static bool LoadMoistureTables(string filename)
        {
            try
            {
                XmlSerializer xmlSerializer = new XmlSerializer(typeof(MoistureTableData));
                using (FileStream fa = new FileStream(filename, FileMode.Open, FileAccess.Read))
                {
                    fileData = xmlSerializer.Deserialize(fa) as MoistureTableData;
                }
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Writes the tables and all three arrays; FileMode.Create overwrites an existing file.
        /// </summary>
        public static void SaveMoistureTables(String filename)
        {
            XmlSerializer xmlSerializer = new XmlSerializer(typeof(MoistureTableData));
            using (FileStream fa = new FileStream(filename, FileMode.Create))
            {
                xmlSerializer.Serialize(fa, fileData);
            }
        }
    }

    public class MoistureTableFile
    {
        [XmlElement]
        public MoistureTable MoistureTable { get; set; }

        /// <summary>
        /// Serializer and file errors pass to the caller rather than giving null.
        /// </summary>
        public static MoistureTableFile Load(String filename)
        {
            MoistureTableFile fileData = null;

            XmlSerializer xmlSerializer = new XmlSerializer(typeof(MoistureTableFile));
            using (FileStream fa = new FileStream(filename, FileMode.Open, FileAccess.Read))
            {
                fileData = xmlSerializer.Deserialize(fa) as MoistureTableFile;
            }
            return fileData;
        }

        public static void Save(MoistureTableFile file, String filename)
        {
            XmlSerializer xmlSerializer = new XmlSerializer(typeof(MoistureTableFile));
            using (FileStream fa = new FileStream(filename, FileMode.Create))
            {
                xmlSerializer.Serialize(fa, file);
            }
        }
    }
}
