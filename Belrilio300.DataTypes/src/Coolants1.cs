/*
 * Keeps Coolant1 records in the same pattern as Coolant: XmlSerializer loads an array into the
 * static Coolant1s.Items, the lookups and SaveCoolants read it, and Coolant1File stores one record
 * under its own root. Each Coolant1 carries three Tan_delta value sets with limits, each paired
 * with colour thresholds and texts, plus CapChange and a DFPFChange set. Coolant1s also keeps a
 * selected index in mNr, which CompensationFactor uses to pick a record from Items, so Items must
 * be loaded and the index set within range before that call.
 */
using Belrilio300.DataTypes;
using System;

namespace Belrilio300.DataTypes
{
    using System.ComponentModel;
    using System.IO;
    using System.Xml.Serialization;

    public class Coolant1
    {
        /// <summary>
        /// XmlSerializer calls this before reading attributes, so a record without an id attribute
        /// gets a fresh Guid at each load; Default stays false unless the XML sets it.
        /// </summary>
        public Coolant1()
        {
            Id = Guid.NewGuid();
        }
        /// <summary>
        /// Only Id is compared, so a Clone counts as the same record.
        /// </summary>
        public bool AreSame(Coolant1 comp)
        {
            if (comp == null) return false;
            Coolant1 c = (Coolant1)comp;
            if (this.Id != c.Id) return false;
            return true;
        }

        public override string ToString()
        {
            return Name;
        }
        /// <summary>
        /// Only these five properties are copied, Id included; Types, every Tan_delta value,
        /// threshold and text, and CapChange stay null or zero in the copy.
        /// </summary>
        public Coolant1 Clone()
        {
            Coolant1 res = new Coolant1()
            {
                ActivationEnergy = this.ActivationEnergy,
                Temperature = this.Temperature,
                Default = this.Default,
                Name = this.Name,
                Id = this.Id
            };
            return res;
        }

        /// <summary>
        /// Though these lack XmlElement, XmlSerializer still writes them as elements named after
        /// the property.
        /// </summary>
        public string YellowText { get; set; }

        public string OrangeText { get; set; }

        [XmlElement("Type")]
        public string[] Types { get; set; }
        [XmlAttribute("id")]
        public Guid Id { get; set; }

        [DefaultValue(false), XmlAttribute("default")]
        public bool Default { get; set; }

        [XmlElement]
        public string Name { get; set; }
        [XmlElement]
        public double ActivationEnergy { get; set; }
        [XmlElement]
        public double Temperature { get; set; }
        [XmlElement]
        public double Tan_delta { get; set; }
        [XmlElement]
        public double Tan_delta_Min { get; set; }

        [XmlElement]
        public double Tan_delta_Max { get; set; }
        [XmlElement]
        public double Tan_delta_1 { get; set; }
        [XmlElement]
        public double Tan_delta_1Min { get; set; }
        [XmlElement]
        public double Tan_delta_1Max { get; set; }
        [XmlElement]
        public double Tan_delta_01 { get; set; }
        [XmlElement]
        public double Tan_delta_01Min { get; set; }
        [XmlElement]
        public double Tan_delta_01Max { get; set; }
        [XmlElement]
        public string GreenText_TD { get; set; }

        [XmlElement]
        public string YellowText_TD { get; set; }

        [XmlElement]
        public string OrangeText_TD { get; set; }

        [XmlElement]

        public string RedText_TD { get; set; }

        [XmlElement]

        public double Green_TD { get; set; }

        [XmlElement]

        public double Yellow_TD { get; set; }

        [XmlElement]

        public double Orange_TD { get; set; }

        [XmlElement]
        public string GreenText_TD_1 { get; set; }

        [XmlElement]

        public string YellowText_TD_1 { get; set; }

        [XmlElement]

        public string OrangeText_TD_1 { get; set; }

        [XmlElement]

        public string RedText_TD_1 { get; set; }

        [XmlElement]

        public double Green_TD_1 { get; set; }

        [XmlElement]

        public double Yellow_TD_1 { get; set; }

        [XmlElement]

        public double Orange_TD_1 { get; set; }

        [XmlElement]
        public string GreenText_TD_01 { get; set; }

        [XmlElement]

        public string YellowText_TD_01 { get; set; }

        [XmlElement]

        public string OrangeText_TD_01 { get; set; }

        [XmlElement]

        public string RedText_TD_01 { get; set; }

        [XmlElement]

        public double Green_TD_01 { get; set; }

        [XmlElement]

        public double Yellow_TD_01 { get; set; }

        [XmlElement]

        public double Orange_TD_01 { get; set; }

        [XmlElement]
        public double CapChange { get; set; }

        [XmlElement]
        public string GreenText_DFPFChange { get; set; }

        [XmlElement]

        public string YellowText_DFPFChange { get; set; }

        [XmlElement]

        public string OrangeText_DFPFChange { get; set; }

        [XmlElement]

        public string RedText_DFPFChange { get; set; }

        [XmlElement]

        public double Green_DFPFChange { get; set; }

        [XmlElement]

        public double Yellow_DFPFChange { get; set; }

        [XmlElement]

        public double Orange_DFPFChange { get; set; }
    }
    public static class Coolant1s
    {
        // TAGGING IT W ID OF SELECTED DATATYPE //
        public static int mNr;
        // END TAGGING //
        public static Coolant1 Default(this Coolant1[] items)
        {
            // Returns the first record flagged Default, else the first element; an empty array
            // gives null.
            Coolant1 def = Array.Find(items, delegate(Coolant1 c) { return c.Default; });
            if (def == null && items.Length > 0)
                return items[0];
            return def;
        }
        public static Coolant1[] Items { get; set; }
        // TAGGING IT W ID OF SELECTED DATATYPE //
        public static void SetSelectedInsulationType(int nr)
        {
            // The value is stored as given; it is checked only when CompensationFactor indexes
            // Items, which throws IndexOutOfRangeException if it lies past the end.
            mNr = nr;
        }
        public static int GetSelectedInsulationType()
        {
            return mNr;
        }

        /// <summary>
        /// The frequency factor that moves a measurement from one temperature to another for the
        /// selected insulation type.
        /// </summary>
        public static double CompensationFactor(double fromTemperature, double toTemperature)
        {
            // Temperatures are taken in Celsius and shifted by 273.15 before the reciprocals.
            // Equal temperatures give exponent 0 and a factor of 1; with a positive
            // ActivationEnergy, a toTemperature above fromTemperature makes the reciprocal
            // difference negative, so the exponent is positive and the factor exceeds 1. mNr
            // starts at 0, so without SetSelectedInsulationType the first record is used.
            return System.Math.Exp(-Items[GetSelectedInsulationType()].ActivationEnergy * 1.6022e-19 / 1.3809e-23 * (1 / (273.15 + toTemperature) - 1 / (273.15 + fromTemperature)));
        }
        // END TAGGING //
        public static Coolant1[] GetCoolant1ByType(string type)
        {
            // A null type returns Items itself rather than a filtered copy.
            if (type == null)
                return Items;

            return Array.FindAll(Items, delegate(Coolant1 c)
            {
                // A record with no Type elements has Types null; the empty array makes it match
                // nothing instead of throwing. The comparison ignores case.
                foreach (string s in c.Types ?? new string[0])
                {
                    if (string.Compare(s, type, true) == 0)
                        return true;
                }
                return false;
            });
        }

        public static Coolant1 GetCoolant1ById(string id)
        {
            if (id == null)
                return null;
            foreach (Coolant1 i in Items)
            {
                // The string is parsed for every record, so a non-GUID string throws
                // FormatException once Items has an entry; no match returns null.
                if (i.Id == Guid.Parse(id))
                    return i;
            }
            return null;
        }

        /// <summary>
        /// Any exception, including a failed cast, returns false and leaves Items unchanged,
        /// because the assignment comes only after Deserialize succeeds.
        /// </summary>
        public static bool LoadCoolant1s(string filename)
        {
            try
            {
                XmlSerializer ser = new XmlSerializer(typeof(Coolant1[]));
                // Opened with read access only, so a read-only file still loads.
                using (FileStream fs = new FileStream(filename, FileMode.Open, FileAccess.Read))
                {
                    Items = (Coolant1[])ser.Deserialize(fs);

                }
            }
            catch
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Overwrites an existing file in the array format that LoadCoolant1s reads; exceptions
        /// reach the caller.
        /// </summary>
        public static void SaveCoolants(string filename)
        {
            XmlSerializer ser = new XmlSerializer(typeof(Coolant1[]));
            using (FileStream fs = new FileStream(filename, FileMode.Create))
            {
                ser.Serialize(fs, Items);
            }

        }

    }

    /// <summary>
    /// Root element for a file holding a single Coolant1, separate from the array file.
    /// </summary>
    public class Coolant1File
    {
        [XmlElement]
        public Coolant1 Coolant1 { get; set; }


        /// <summary>
        /// Errors while opening or parsing reach the caller instead of giving a null result.
        /// </summary>
        public static Coolant1File Load(string filename)
        {
            Coolant1File file = null;
            XmlSerializer ser = new XmlSerializer(typeof(Coolant1File));
            using (FileStream fs = new FileStream(filename, FileMode.Open, FileAccess.Read))
            {
                file = ser.Deserialize(fs) as Coolant1File;
            }
            return file;

        }
        public static void Save(Coolant1File file, string filename)
        {
            XmlSerializer ser = new XmlSerializer(typeof(Coolant1File));
            using (FileStream fs = new FileStream(filename, FileMode.Create))
            {
                ser.Serialize(fs, file);
            }
        }
    }
}
