/*
 * Describes one measurement sweep as stored in XML: version stamps, timestamp, object type,
 * settings, measured data and a keyed set of extra generic items. Assigning Settings or
 * MeasureData links the assigned object back to the sweep, and MeasureData also triggers its
 * processor's SettingsChanged, so both must be assigned through the properties. A version string
 * marks the file format: sweeps built by the full constructor get the current one, while
 * deserialized sweeps keep what the file held. ParseType and MeasurementTypeToString convert
 * between measurement types and display strings.
 */
using System;
using System.Xml.Serialization;
using Belrilio.Math;

namespace Belrilio300.DataTypes
{
    [XmlRoot]
    public class VersionInformation
    {
        /// <summary>
        /// Gets or sets the FW version.
        /// </summary>
        /// <value>The FW version.</value>
        [XmlElement]
        public string FWVersion { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="VersionInformation"/> is uncommitted.
        /// </summary>
        /// <value><c>true</c> if uncommitted; otherwise, <c>false</c>.</value>
        [XmlElement]
        public bool Uncommitted { get; set; }

        /// <summary>
        /// Gets or sets the FPGA version.
        /// </summary>
        /// <value>The FPGA version.</value>
        [XmlElement]
        public string FPGAVersion { get; set; }

        /// <summary>
        /// Gets or sets the FW tag.
        /// </summary>
        /// <value>The FW tag.</value>
        [XmlElement]
        public string FWTag { get; set; }

        /// <summary>
        /// Gets or sets the SW version.
        /// </summary>
        [XmlElement]
        public string SWVersion { get; set; }

        /// <summary>
        /// Gets the serial number of the meter that measured the sweep.
        /// </summary>
        [XmlElement]
        public string Serial { get; set; }
    }

    [XmlRoot]
    public class Sweep
    {
        private SweepSettings settings = null;
        private SweepData measureData = null;

        /// <summary>
        /// True for any non-empty Version. A sweep from the parameterless constructor has none
        /// until XML supplies it.
        /// </summary>
        [XmlIgnore]
        public bool IsSupportedVersion
        {
            get { return !string.IsNullOrEmpty(Version); }
        }

        /// <summary>
        /// True only when Version equals CurrentVersion exactly; for example, a sweep stamped "1.0"
        /// is supported but not compatible.
        /// </summary>
        [XmlIgnore]
        public bool IsCompatibleVersion
        {
            get { return Version == CurrentVersion; }
        }

        private static readonly string CurrentVersion = "1.1";

        [XmlAttribute]
        public string Version { get; set; }

        #region Obsolete Properties (1.0)
        /// <summary>
        /// Written as the originalType attribute; Reset passes it on to the new sweep.
        /// </summary>
        [XmlAttribute("originalType")]
        public MeasurementType OriginalType { get; set; }
        #endregion Obsolete Properties (1.0)

        [XmlElement]
        public VersionInformation VersionInformation { get; set; }

        /// <summary>
        /// Matching ignores case, unknown text gives MeasurementType.All, and a null s throws on
        /// the Equals call. Every MeasurementTypeToString result parses back to its type; for
        /// example, "Tip-up" matches "Tip-Up".
        /// </summary>
        public static MeasurementType ParseType(string s)
        {
            if (s.Equals("Moisture", StringComparison.InvariantCultureIgnoreCase)) return MeasurementType.Moisture;
            if (s.Equals("ITC1", StringComparison.InvariantCultureIgnoreCase)) return MeasurementType.ITC1;
            if (s.Equals("Monitor", StringComparison.InvariantCultureIgnoreCase)) return MeasurementType.Monitor;
            if (s.Equals("DFR", StringComparison.InvariantCultureIgnoreCase)) return MeasurementType.DFR;
            if (s.Equals("Manual", StringComparison.InvariantCultureIgnoreCase)) return MeasurementType.Manual;
            if (s.Equals("DF/PF", StringComparison.InvariantCultureIgnoreCase)) return MeasurementType.DFPF;
            if (s.Equals("Tip-Up", StringComparison.InvariantCultureIgnoreCase)) return MeasurementType.TipUp;
            if (s.Equals("DC", StringComparison.InvariantCultureIgnoreCase)) return MeasurementType.DC;
            if (s.Equals("Excitation", StringComparison.InvariantCultureIgnoreCase)) return MeasurementType.Excitation;
            if (s.Equals("Import", StringComparison.InvariantCultureIgnoreCase)) return MeasurementType.Import;
            if (s.Equals("DCMoisture", StringComparison.InvariantCultureIgnoreCase)) return MeasurementType.DCMoisture;
            if (s.Equals("DCITC1", StringComparison.InvariantCultureIgnoreCase)) return MeasurementType.DCITC1;


            return MeasurementType.All;
        }

        /// <summary>
        /// Unlisted values fall through to "All", which ParseType maps back to All.
        /// </summary>
        public static string MeasurementTypeToString(MeasurementType mt)
        {
            switch (mt)
            {
                case MeasurementType.Moisture: return "Moisture";
                case MeasurementType.ITC1: return "ITC1";
                case MeasurementType.Monitor: return "Monitor";
                case MeasurementType.DFR: return "DFR";
                case MeasurementType.Manual: return "Manual";
                case MeasurementType.DFPF: return "DF/PF";
                case MeasurementType.TipUp: return "Tip-up";
                case MeasurementType.DC: return "DC";
                case MeasurementType.Excitation: return "Excitation";
                case MeasurementType.Import: return "Import";
                case MeasurementType.DCMoisture: return "DCMoisture";
                case MeasurementType.DCITC1: return "DCITC1";
                case MeasurementType.All: return "All";
                default: return "All";
            }
        }

        [XmlElement]
        public DateTime DateTime { get; set; }
        [XmlElement]
        public Guid Id { get; set; }
        [XmlElement]
        public string ObjectTypeId { get; set; }
        [XmlElement]
        public MeasureSettings MeasureSettings { get; set; }
        [XmlElement]
        public SweepSettings Settings
		{
			get { return settings; }
			// The back-pointer lets the settings reach Sweep.ObjectTypeId when they resolve their
			// test mode id.
			set
			{
				settings = value;
				if (settings != null)
				{
					settings.Sweep = this;
				}
			}
		}
        [XmlElement]
        public string DETCpos { get; set; }
        [XmlElement]
        public string LTCpos { get; set; }
        [XmlElement]
        public string Tester { get; set; }
        [XmlElement]
        public SweepData MeasureData 
        {
            get
            {
                return measureData;
            }
            // value must not be null, because it is dereferenced both to set its back-pointer and
            // to notify its data processor that settings changed.
            set
            {
                measureData = value;
                measureData.Sweep = this;
                measureData.DataProcessor.SettingsChanged();
            }
        }
        [XmlElement("Generic")]
        public Dynamic<SweepGeneric> Generic { get; set; }
        /// <summary>
        /// Returns null when the key is absent; Generic itself must be non-null.
        /// </summary>
        public SweepGeneric GetGeneric(string generic)
        {
            SweepGeneric value = null;
            if (!Generic.TryGetValue(generic, out value))
            {
                return null;
            }
            return value;
        }

        [XmlIgnore]
        public Sequence Sequence { get; set; }

        /// <summary>
        /// Used for deserialization: sets a fresh Id and an empty VersionInformation, leaving
        /// Version, Generic and everything else for the XML to fill.
        /// </summary>
        public Sweep()
        {
            Id = Guid.NewGuid();
            VersionInformation = new VersionInformation();
        }

        /// <summary>
        /// Stamps CurrentVersion and creates an empty Generic set. MeasureData and Settings go
        /// through their setters, so both end up linked to this sweep.
        /// </summary>
        public Sweep(MeasurementType originalType, MeasureSettings settings, SweepData measureData, SweepSettings sweepSettings)
        {
            this.OriginalType = originalType;
            this.Version = CurrentVersion;
            Id = Guid.NewGuid();
            Generic = new Dynamic<SweepGeneric>();
            VersionInformation = new VersionInformation();

            MeasureSettings = settings;
            MeasureData = measureData;
            Settings = sweepSettings;
        }

        /// <summary>
        /// Nameplates the changed.
        /// </summary>
        /// <param name="nameplate">The nameplate.</param>
        public void NameplateChanged(Nameplate nameplate)
        {
            MeasureData.NameplateChanged(nameplate);
        }

        /// <summary>
        /// Copies the data from current sweep to new sweep and returns the copy
        /// </summary>
        /// <returns></returns>
        public Sweep Reset()
        {
            // The new sweep gets a new Id, the current version and reset parts. Of the remaining
            // fields only ObjectTypeId is copied, so DateTime, Tester and the position strings
            // start empty, and Sequence stays null until the sweep is added to a SweepList.
            Sweep newSweep = new Sweep(OriginalType, MeasureSettings.Reset(), MeasureData.Reset(), Settings.Reset());
            newSweep.ObjectTypeId = ObjectTypeId;
            newSweep.Settings = Settings.Reset();
            // Runs after Settings is reassigned on the line above, so the processor is notified
            // with the final settings in place.
            newSweep.MeasureData.DataProcessor.SettingsChanged();
            // Each generic item is replaced by its own Reset result under the same key.
            foreach(var kvp in Generic)
            {
                newSweep.Generic.Add(kvp.Key, kvp.Value.Reset());
            }
            return newSweep;
        }
    }
}
