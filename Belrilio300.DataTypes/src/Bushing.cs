/*
 * Defines a bushing record, a sweep link that names one bushing by its Id, and a handler that
 * builds a sweep child's display name from both. The name getter walks from the sweep child up to
 * the nameplate's "Bushings" part and reads the sweep's "Bushing" link. It then looks up the
 * matching record's name and appends the test mode and child text. Each type's Reset returns a new
 * instance; record copies keep their Id so links still resolve. A parallel set with a 1 suffix
 * does the same against "Bushing1s" and "Bushing1".
 */
using System;
using System.Xml.Serialization;

namespace Belrilio300.DataTypes
{
    /// <summary>
    /// Supplies the display name of a sweep child whose sweep links to one bushing; SweepChild and
    /// its chain up to the nameplate must be set before Name is read.
    /// </summary>
    public class BushingChildNameHandler : ChildNameHandler
    {
        [XmlIgnore]
        public override string Name
        {
            get
            {
                Bushings bushings = null;
                // Any failure along the chain from SweepChild to the nameplate, including a
                // sub-nameplate that is not a Bushings, is caught and yields an empty name.
                try
                {
                    bushings = (Bushings)SweepChild.SweepData.Sweep.Sequence.TestObject.Nameplate.GetSubNameplate("Bushings");
                }
                catch
                {
                    return "";
                }
                // A null generic passes through the cast, and GetBushingName then returns an empty
                // bushing name.
                var obj = (BushingSweepGeneric)SweepChild.SweepData.Sweep.GetGeneric("Bushing");
                GetBushingName(obj, bushings);
                MeasurementObject measurementObject = MeasurementObject.ObjectFromId(SweepChild.SweepData.Sweep.ObjectTypeId);
                string text = string.IsNullOrEmpty(SweepChild.Text) ? "" : ": " + SweepChild.Text;
                MeasurementObject.TestMode testMode = measurementObject.GetTestMode(SweepChild.SweepData.Sweep.Settings.TestModeId);
                // A missing test mode leaves a single space. Example: name "H1", no test mode and
                // child text "note" give "H1 : note"; with a mode named "AC" the result is "H1 -
                // (AC): note".
                string mode = testMode == null ? " " : " - (" + testMode.name + ")";
                return GetBushingName(obj, bushings) + mode + text;
            }
            // Assigned values are discarded, so Name is always recomputed from the current sweep.
            set
            {
            }
        }

        /// <summary>
        /// Scans the items for an Id equal to the link's BushingId by exact string comparison.
        /// Returns "" when either argument is null and "Not found" when nothing matches.
        /// </summary>
        public static string GetBushingName(BushingSweepGeneric bushingLink, Bushings bushings)
        {
            if (bushings == null || bushingLink == null)
                return "";
            foreach (var b in bushings.Items)
            {
                if (b.Id == bushingLink.BushingId)
                {
                    string name = b.Name;
                    int number = 0;
                    // A name that parses as an integer from 1 to the count of
                    // Bushings.BushingNames is replaced by that list entry. Example: "2" with
                    // three entries gives the second entry, while "0", "-1" or "4" stay as they
                    // are.
                    if (int.TryParse(b.Name, out number) && number > 0 && Bushings.BushingNames.Count >= number)
                        name = Bushings.BushingNames[number - 1];
                    return name;
                }
            }
            return "Not found";
        }

        /// <summary>
        /// Returns a new handler that takes no state from this one.
        /// </summary>
        public override ChildNameHandler Reset()
        {
            return new BushingChildNameHandler();
        }
    }

    public class BushingSweepGeneric : SweepGeneric
    {
        /// <summary>
        /// Id string of the linked bushing, matched against Bushing.Id.
        /// </summary>
        [XmlAttribute("bushing")] public string BushingId { get; set; }

        public override SweepGeneric Reset()
        {
            // Copies the link, so a reset sweep still points at the same bushing.
            return new BushingSweepGeneric {BushingId = BushingId};
        }
    }

    [XmlRoot]
    public class Bushing
    {
        [XmlElement] public MaterialDatabase Material { get; set; }
        [XmlElement] public Geometry Geometry { get; set; }
        [XmlElement] public Coolant Cooling { get; set; }
        [XmlElement] public Coolant1 Cooling1 { get; set; }
        [XmlElement] public string InsulationTyp { get; set; }

        [XmlElement] public string Id { get; set; }

        [XmlElement] public string Name { get; set; }

        [XmlElement] public string Manufacturer { get; set; }
        [XmlElement] public string Type { get; set; }
        [XmlElement] public string Class { get; set; }
        [XmlElement] public string Serial { get; set; }
        [XmlElement] public string CatalogNo { get; set; }
        [XmlElement] public string Year { get; set; }
        [XmlElement("kV")] public string KV { get; set; }
        [XmlElement] public string Ampere { get; set; }
        [XmlElement] public string C1 { get; set; }
        [XmlElement] public string PF1 { get; set; }
        [XmlElement] public string C2 { get; set; }
        [XmlElement] public string PF2 { get; set; }

        /// <summary>
        /// True when all ten listed fields are null or empty; Manufacturer, Class, Ampere and the
        /// nested objects are not checked.
        /// </summary>
        [XmlIgnore]
        public bool IsEmpty
        {
            get
            {
                return (string.IsNullOrEmpty(Name) && string.IsNullOrEmpty(Type) && string.IsNullOrEmpty(Serial) &&
                        string.IsNullOrEmpty(CatalogNo) && string.IsNullOrEmpty(Year) && string.IsNullOrEmpty(KV) &&
                        string.IsNullOrEmpty(C1) && string.IsNullOrEmpty(PF1) && string.IsNullOrEmpty(C2) &&
                        string.IsNullOrEmpty(PF2));
            }
        }

        public Bushing()
        {
            // Each new bushing gets a fresh GUID; during XML deserialization a stored Id element
            // replaces it after construction.
            Id = Guid.NewGuid().ToString();
        }

        public override string ToString()
        {
            return Name;
        }

        public Bushing Reset()
        {
            // Keeps only Material, Geometry, Cooling, Id and Name, and leaves every other field
            // null. Keeping Id lets sweep links and RemoveUnused still match the copy.
            return new Bushing {Material = Material, Geometry = Geometry, Cooling = Cooling, Id = Id, Name = Name};
        }
    }

    /// <summary>
    /// Same naming logic as BushingChildNameHandler, but it reads the "Bushing1s" sub-nameplate and
    /// the "Bushing1" sweep link.
    /// </summary>
    public class BushingChildNameHandler1 : ChildNameHandler
    {
        [XmlIgnore]
        public override string Name
        {
            get
            {
                Bushing1s bushings = null;
                try
                {
                    bushings = (Bushing1s)SweepChild.SweepData.Sweep.Sequence.TestObject.Nameplate.GetSubNameplate("Bushing1s");
                }
                catch
                {
                    return "";
                }
                var obj = (BushingSweepGeneric1)SweepChild.SweepData.Sweep.GetGeneric("Bushing1");
                GetBushingName(obj, bushings);
                MeasurementObject measurementObject = MeasurementObject.ObjectFromId(SweepChild.SweepData.Sweep.ObjectTypeId);
                string text = string.IsNullOrEmpty(SweepChild.Text) ? "" : ": " + SweepChild.Text;
                MeasurementObject.TestMode testMode = measurementObject.GetTestMode(SweepChild.SweepData.Sweep.Settings.TestModeId);
                string mode = testMode == null ? " " : " - (" + testMode.name + ")";
                return GetBushingName(obj, bushings) + mode + text;
            }
            set
            {
            }
        }

        public static string GetBushingName(BushingSweepGeneric1 bushingLink, Bushing1s bushings1)
        {
            if (bushings1 == null || bushingLink == null)
                return "";
            foreach (var b in bushings1.Items)
            {
                if (b.Id == bushingLink.BushingId)
                {
                    string name = b.Name;
                    int number = 0;
                    // Numeric names are mapped through Bushings.BushingNames, the same static list
                    // the other handler reads.
                    if (int.TryParse(b.Name, out number) && number > 0 && Bushings.BushingNames.Count >= number)
                        name = Bushings.BushingNames[number - 1];
                    return name;
                }
            }
            return "Not found";
        }

        public override ChildNameHandler Reset()
        {
            return new BushingChildNameHandler1();
        }
    }

    public class BushingSweepGeneric1 : SweepGeneric
    {
        /// <summary>
        /// Serialized as the "bushing1" attribute.
        /// </summary>
        [XmlAttribute("bushing1")] public string BushingId { get; set; }

        public override SweepGeneric Reset()
        {
            return new BushingSweepGeneric1 { BushingId = BushingId };
        }
    }

    [XmlRoot]
    public class Bushing1
    {
        [XmlElement] public MaterialDatabase Material { get; set; }
        [XmlElement] public Geometry Geometry { get; set; }
        /// <summary>
        /// Unlike in Bushing, Cooling here is a Coolant1 and Cool holds the Coolant.
        /// </summary>
        [XmlElement] public Coolant1 Cooling { get; set; }
        [XmlElement] public Coolant Cool { get; set; }

        [XmlElement] public string Id { get; set; }

        [XmlElement] public string Name { get; set; }

        [XmlElement] public string Manufacturer { get; set; }
        [XmlElement] public string Type { get; set; }
        [XmlElement] public string Class { get; set; }
        [XmlElement] public string Serial { get; set; }
        [XmlElement] public string CatalogNo { get; set; }
        [XmlElement] public string Year { get; set; }
        [XmlElement("kV")] public string KV { get; set; }
        [XmlElement] public string Ampere { get; set; }
        [XmlElement] public string C1 { get; set; }
        [XmlElement] public string PF1 { get; set; }
        [XmlElement] public string C2 { get; set; }
        [XmlElement] public string PF2 { get; set; }

        [XmlIgnore]
        public bool IsEmpty
        {
            get
            {
                return (string.IsNullOrEmpty(Name) && string.IsNullOrEmpty(Type) && string.IsNullOrEmpty(Serial) &&
                        string.IsNullOrEmpty(CatalogNo) && string.IsNullOrEmpty(Year) && string.IsNullOrEmpty(KV) &&
                        string.IsNullOrEmpty(C1) && string.IsNullOrEmpty(PF1) && string.IsNullOrEmpty(C2) &&
                        string.IsNullOrEmpty(PF2));
            }
        }

        public Bushing1()
        {
            Id = Guid.NewGuid().ToString();
        }

        public override string ToString()
        {
            return Name;
        }

        public Bushing1 Reset()
        {
            // Keeps Id, Name, Material, Geometry and both cooling fields; ratings and identifiers
            // are dropped.
            return new Bushing1 { Material = Material, Geometry = Geometry, Cooling = Cooling, Cool = Cool, Id = Id, Name = Name };
        }
    }
}
