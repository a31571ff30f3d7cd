using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Xml.Serialization;

namespace Belrilio300.DataTypes
{
    /// <summary>
    /// What the instrument is told to measure for one sweep: the hookup, the source and the
    /// measure parts it runs one after the other.
    /// </summary>
    [XmlRoot]
    public class MeasureSettings
    {
        /// <summary>
        /// The parts name the grounded configurations differently; the names of one share its value.
        /// </summary>
        public enum Configuration
        {
            Uninitialized, UST1, UST2, UST12, GST, GSTg1, GSTg2, GSTg12,
            GST_Guarded, GSTgChoice_Doble, GSTg_Calibration,
            GSTg_CalibrationC2_IVTOC1, GSTg_Doble, UST_CapC1_C2, UST_Ground,
            [XmlIgnore] GST1 = GSTg1, [XmlIgnore] GST2 = GSTg2, [XmlIgnore] GST12 = GSTg12,
            [XmlIgnore] GST_G1 = GSTg1, [XmlIgnore] GST_G2 = GSTg2, [XmlIgnore] GST_G12 = GSTg12
        }

        /// <summary>
        /// The parts name the same sources differently; the names of one source share its value.
        /// </summary>
        public enum VoltageSource
        {
            NoSource, v10, v200, external,
            [XmlIgnore] None = NoSource,
            [XmlIgnore] Internal10vpeak = v10,
            [XmlIgnore] Internal200vpeak = v200,
            [XmlIgnore] External = external
        }

        public enum MeasureMethod
        {
            No, InitMeasurement, Measurement, SweepDelay, AuxiliaryMeasurement, Z, ZMsGe, Voltage, Rs,
            IPERC, PDC, DC, SWEEP, FREQUENCY_Z_SWEEP, C1R_DC, DFRResImp, AverageRMSWithPhase
        }

        public enum TimeFormat { ComputerTime, ProcessTime, DateTime }

        /// <summary>
        /// One run of the instrument (the "#fds.measure" command).
        /// </summary>
        public class MeasurePart
        {
            [XmlAttribute] public MeasureMethod Method { get; set; }
            [XmlAttribute] public double Amplitude { get; set; }
            [XmlAttribute] public double Frequency { get; set; }
            [XmlAttribute] public double StopTime { get; set; }
            [XmlAttribute] public double CapFeedback { get; set; }
            [XmlAttribute] public double SwitchFrequency { get; set; }
            [XmlAttribute] public int Repeat { get; set; }
            [XmlAttribute] public bool Standalone { get; set; }
            /// <summary>
            /// Space separated frequencies, see <see cref="FrequencySetting"/>.
            /// </summary>
            [XmlElement] public string FrequencyList { get; set; }

            /// <summary>
            /// The impedance measurement at one frequency that starts a sweep.
            /// </summary>
            public static MeasurePart CreateInitMeasureZPart(double freq, double amplitude)
            {
                return new MeasurePart { Method = MeasureMethod.InitMeasurement, Frequency = freq, Amplitude = amplitude, Repeat = 1 };
            }

            internal MeasurePart Clone()
            {
                return (MeasurePart)MemberwiseClone();
            }
        }

        /// <summary>
        /// One entry of a frequency list: "f", a multi-tone group "f1+f2+...", each optionally
        /// followed by ":key=value" specials, e.g. "0.005:g=11" or "1:s=900".
        /// </summary>
        public class FrequencySetting
        {
            public double Frequency { get; set; }
            public double[] Frequencies { get; set; }
            public string Special { get; set; }

            public void AddSpecial(string key, string value)
            {
                ForgetSpecial(key);
                Special = Special.Length == 0 ? key + "=" + value : Special + ":" + key + "=" + value;
            }

            public void ForgetSpecial(string key)
            {
                Special = string.Join(":", Special.Split(new[] { ':' }, StringSplitOptions.RemoveEmptyEntries)
                    .Where(s => s.Split('=')[0] != key));
            }

            public override string ToString()
            {
                string s = string.Join("+", Frequencies.Select(f => f.ToString(CultureInfo.InvariantCulture)));
                return Special.Length == 0 ? s : s + ":" + Special;
            }

            internal static FrequencySetting Parse(string token)
            {
                int colon = token.IndexOf(':');
                string freqs = colon < 0 ? token : token.Substring(0, colon);
                double[] values = freqs.Split('+').Select(f => double.Parse(f, CultureInfo.InvariantCulture)).ToArray();
                return new FrequencySetting { Frequency = values[0], Frequencies = values, Special = colon < 0 ? "" : token.Substring(colon + 1) };
            }
        }

        [XmlElement("Measurement")]
        public MeasurePart[] Measurements { get; set; }

        [XmlIgnore]
        public MeasurePart MeasureTail
        {
            get { return Measurements[Measurements.Length - 1]; }
        }

        [XmlElement] public Configuration Config { get; set; }
        [XmlElement] public VoltageSource Source { get; set; }
        [XmlElement] public TestLead TestLeads { get; set; }
        [XmlElement] public double FrequencyLine { get; set; }
        [XmlElement] public bool Suppress109 { get; set; }

        [XmlIgnore]
        public int Channels
        {
            get { return GetChannels(Config); }
        }

        /// <summary>
        /// True when a part measures the initial impedance before the sweep.
        /// </summary>
        [XmlIgnore]
        public bool InitMeasurement
        {
            get { return Measurements.Any(m => m.Method == MeasureMethod.InitMeasurement); }
        }

        public MeasureSettings()
        {
            Measurements = new MeasurePart[] { new MeasurePart() };
        }

        public string GetFrequenciesFromIndex(int part)
        {
            return Measurements[part].FrequencyList;
        }

        /// <summary>
        /// A copy with its own measure parts.
        /// </summary>
        public MeasureSettings Reset()
        {
            MeasureSettings copy = (MeasureSettings)MemberwiseClone();
            copy.Measurements = Measurements.Select(m => m.Clone()).ToArray();
            return copy;
        }

        #region Statics
        /// <summary>
        /// The first name declared for the value (ToString picks any of the names a value shares).
        /// </summary>
        public static string ConfigToString(Configuration config)
        {
            FieldInfo named = typeof(Configuration).GetFields(BindingFlags.Public | BindingFlags.Static).FirstOrDefault(f => config.Equals(f.GetValue(null)));
            return named == null ? config.ToString() : named.Name;
        }

        /// <summary>
        /// Unknown text (also a number) gives Uninitialized.
        /// </summary>
        public static Configuration StringToConfig(string s)
        {
            Configuration config;
            return Enum.TryParse(s, true, out config) && Enum.IsDefined(typeof(Configuration), config) ? config : Configuration.Uninitialized;
        }

        public static string ConfigToNiceString(Configuration config)
        {
            return ConfigToString(config).Replace('_', ' ');
        }

        public static string ConfigToNiceString(Configuration config, int channel)
        {
            return GetChannels(config) > 1 ? ConfigToNiceString(config) + " Ch" + channel : ConfigToNiceString(config);
        }

        public static string MethodToString(MeasureMethod method)
        {
            return method.ToString();
        }

        /// <summary>
        /// Unknown text gives No; the reader thread of the instrument must not fail on it.
        /// </summary>
        public static MeasureMethod StringToMethod(string s)
        {
            MeasureMethod method;
            return Enum.TryParse(s, true, out method) && Enum.IsDefined(typeof(MeasureMethod), method) ? method : MeasureMethod.No;
        }

        /// <summary>
        /// Empty or unknown text gives NoSource.
        /// </summary>
        public static VoltageSource StringToSource(string s)
        {
            VoltageSource source;
            return Enum.TryParse(s, true, out source) && Enum.IsDefined(typeof(VoltageSource), source) ? source : VoltageSource.NoSource;
        }

        /// <summary>
        /// Configurations measuring both electrometer inputs have two channels.
        /// </summary>
        public static int GetChannels(Configuration config)
        {
            return config.ToString().EndsWith("12") || config == Configuration.UST_CapC1_C2 ? 2 : 1;
        }

        public static FrequencySetting[] ConvertFreqList(string list)
        {
            if (list == null) return null;
            return list.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Select(FrequencySetting.Parse).ToArray();
        }

        /// <summary>
        /// Both lists in one, highest frequency first, each frequency once.
        /// </summary>
        public static string MergeFreqList(string list1, string list2)
        {
            var merged = new List<FrequencySetting>();
            foreach (FrequencySetting fs in ConvertFreqList(list1).Concat(ConvertFreqList(list2)))
                if (!merged.Any(m => m.Frequency == fs.Frequency))
                    merged.Add(fs);
            return string.Join(" ", merged.OrderByDescending(m => m.Frequency).Select(m => m.ToString()));
        }

        /// <summary>
        /// A list holds multi-tone entries when an entry has more than one frequency or specials.
        /// </summary>
        public static bool ContainsMultiTone(string list)
        {
            return list != null && ConvertFreqList(list).Any(fs => fs.Frequencies.Length > 1 || fs.Special.Length > 0);
        }
        #endregion
    }
}
