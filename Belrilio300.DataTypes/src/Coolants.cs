/*
 * Keeps coolant records that XmlSerializer reads from and writes to XML. Coolants holds the loaded
 * list in the static Items property: LoadCoolants fills it from an array file, and the lookups and
 * SaveCoolants all read that same array, so a load must come first. The Default extension picks a
 * record from whatever array it is given. CoolantFile stores a single Coolant under its own root
 * element, and records are told apart by their Guid Id.
 */
using Belrilio300.DataTypes;
using System;

namespace Belrilio300.DataTypes
{
    using System.ComponentModel;
    using System.IO;
    using System.Xml.Serialization;

    public class Coolant
    {
        /// <summary>
        /// XmlSerializer runs this constructor before applying the XML, so an entry with no id
        /// attribute gets a new Guid on every load, and XMatchable and YMatchable stay true unless
        /// the XML sets them.
        /// </summary>
        public Coolant()
        {
            Default = false;
            Id = Guid.NewGuid();
            XMatchable = true;
            YMatchable = true;

        }
        /// <summary>
        /// Only Id is compared, so records with equal values but different Ids differ, while a
        /// Clone counts as the same.
        /// </summary>
        public bool AreSame(Coolant comp)
        {
            if (comp == null) return false;
            Coolant c = (Coolant)comp;
            if (this.Id != c.Id) return false;
            return true;
        }

        public override string ToString()
        {
            return Name;
        }
        /// <summary>
        /// The copy keeps the source's Id. Types, the four texts and Green, Yellow and Orange are
        /// not set here and stay null or zero.
        /// </summary>
        public Coolant Clone()
        {
            Coolant res = new Coolant()
            {
                ActivationEnergy = this.ActivationEnergy,
                Conductivity = this.Conductivity,
                ConductivityMin = this.ConductivityMin,
                ConductivityMax = this.ConductivityMax,
                XMatchable = this.XMatchable,
                YMatchable = this.YMatchable,
                Default = this.Default,
                Name = this.Name,
                Permitivity = this.Permitivity,
                Temperature = this.Temperature,
                Id = this.Id
            };
            return res;
        }
        /// <summary>
        /// Serialized as repeated Type elements with no wrapper; GetCoolantByType matches against
        /// these.
        /// </summary>
        [XmlElement("Type")]
        public string[] Types { get; set; }
        [XmlAttribute("id")]
        public Guid Id { get; set; }

        /// <summary>
        /// With DefaultValue(false), XmlSerializer omits the attribute when it is false, so only
        /// records flagged as default carry it.
        /// </summary>
        [DefaultValue(false), XmlAttribute("default")]
        public bool Default { get; set; }
        [XmlElement]
        public string Name { get; set; }
        [XmlElement]
        public double Permitivity { get; set; }
        [XmlElement]
        public double Conductivity { get; set; }
        [XmlElement]
        public double ConductivityMin { get; set; }

        [XmlElement]
        public double ConductivityMax { get; set; }
        [XmlElement]
        public double ActivationEnergy { get; set; }
        [XmlElement]
        public double Temperature { get; set; }

        [XmlElement]
        public bool XMatchable { get; set; }

        [XmlElement]
        public bool YMatchable { get; set; }

        [XmlElement]
        public string GreenText { get; set; }

        [XmlElement]
        public string YellowText { get; set; }

        [XmlElement]
        public string OrangeText { get; set; }

        [XmlElement]

        public string RedText { get; set; }

        [XmlElement]

        public double Green { get; set; }

        [XmlElement]

        public double Yellow { get; set; }

        [XmlElement]

        public double Orange { get; set; }

    }
    public static class Coolants
    {
        /// <summary>
        /// Returns the first record flagged Default, else the first element; an empty array gives
        /// null. Flags {false, true, true} return the second item.
        /// </summary>
        public static Coolant Default(this Coolant[] items)
        {
            Coolant def = Array.Find(items, delegate(Coolant c) { return c.Default; });
            if (def == null && items.Length > 0)
                return items[0];
            return def;
        }
        public static Coolant[] Items { get; set; }
     
        /// <summary>
        /// A null type returns Items itself, not a copy; otherwise a new array, possibly empty, of
        /// records whose Types contain the type ignoring case, so "oil" matches "OIL".
        /// </summary>
        public static Coolant[] GetCoolantByType(string type)
        {
            if (type == null)
                return Items;

            return Array.FindAll(Items, delegate(Coolant c)
            {
                // An entry whose XML had no Type elements has Types null, and it matches no
                // type.
                if (c.Types == null)
                    return false;
                foreach (string s in c.Types)
                {
                    if (string.Compare(s, type, true) == 0)
                        return true;
                }
                return false;
            });
        }

        /// <summary>
        /// Guid.Parse runs per record, so a non-GUID string throws FormatException once Items has
        /// an entry; an unknown GUID returns null.
        /// </summary>
        public static Coolant GetCoolantById(string id)
        {
            if (id == null)
                return null;
            foreach (Coolant i in Items)
            {
                if (i.Id == Guid.Parse(id))
                    return i;
            }
            return null;
        }

        /// <summary>
        /// Any exception returns false and leaves Items unchanged, because the assignment happens
        /// only after Deserialize returns.
        /// </summary>
        public static bool LoadCoolants(string filename)
        {
            try
            {
                XmlSerializer ser = new XmlSerializer(typeof(Coolant[]));
                using (FileStream fs = new FileStream(filename, FileMode.Open, FileAccess.Read))
                {
                    Items = ser.Deserialize(fs) as Coolant[];

                }
            }
            catch
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// FileMode.Create overwrites an existing file, and exceptions reach the caller, unlike in
        /// LoadCoolants.
        /// </summary>
        public static void SaveCoolants(string filename)
        {
            XmlSerializer ser = new XmlSerializer(typeof(Coolant[]));
            using (FileStream fs = new FileStream(filename, FileMode.Create))
            {
                ser.Serialize(fs, Items);
            }

        }
    }

    public class CoolantFile
    {
        [XmlElement]
        public Coolant Coolant { get; set; }


        /// <summary>
        /// Errors while opening or parsing reach the caller instead of giving a null result.
        /// </summary>
        public static CoolantFile Load(string filename)
        {
            CoolantFile file = null;
            XmlSerializer ser = new XmlSerializer(typeof(CoolantFile));
            using (FileStream fs = new FileStream(filename, FileMode.Open, FileAccess.Read))
            {
                file = ser.Deserialize(fs) as CoolantFile;
            }
            return file;

        }
        public static void Save(CoolantFile file, string filename)
        {
            XmlSerializer ser = new XmlSerializer(typeof(CoolantFile));
            using (FileStream fs = new FileStream(filename, FileMode.Create))
            {
                ser.Serialize(fs, file);
            }
        }
    }
}
