/*
 * Groups XML-serialized settings: a start value with a MatchRange of bounds for C0, X, Y, moisture
 * and conductivity, a frequency range, two materials, a method number, a temperature and an error.
 * Each MatchRange gives Min and Max from either its default pair or its override pair. The
 * constructor builds every range first and only then assigns Material1, whose setter copies the
 * material's moisture limits into MoistureRange.
 */
using System;
using System.Xml.Serialization;

namespace Belrilio300.DataTypes
{
    [XmlRoot]
    public class MatchSettings
    {
        #region Defaults
        /// <summary>
        /// Start value and default bounds for X, also used by the XRange built in the constructor;
        /// the Y defaults below hold the same numbers.
        /// </summary>
        public static readonly double DefaultX = 0.2;
        public static readonly double DefaultMinX = 0.1;
        public static readonly double DefaultMaxX = 0.9;

        public static readonly double DefaultY = 0.2;
        public static readonly double DefaultMinY = 0.1;
        public static readonly double DefaultMaxY = 0.9;
        #endregion

        [XmlElement]
        public Type ObjectType { get; set; }

        [XmlElement]
        public int Method { get; set; }
        [XmlElement]
        public double Temperature { get; set; }

        [XmlElement]
        public double C0 { get; set; }
        [XmlElement]
        public MatchRange C0Range { get; set; }

        [XmlElement]
        public double X { get; set; }
        [XmlElement]
        public MatchRange XRange { get; set; }

        [XmlElement]
        public double Y { get; set; }
        [XmlElement]
        public MatchRange YRange { get; set; }

        [XmlElement]
        public MatchRange FreqRange { get; set; }

        [XmlElement]
        public MaterialDatabase Material1
        {
            get
            {
                return material1;
            }
            set
            {
                material1 = value;

                // Copies the material's moisture default and bounds into the existing
                // MoistureRange, so MoistureRange must be non-null first. Moisture itself and the
                // override bounds are left unchanged, and a null material leaves the range as it
                // was.
                if (value != null)
                {
                    MoistureRange.Default = value.DefaultMoist;
                    MoistureRange.DefaultMin = value.MinMoist;
                    MoistureRange.DefaultMax = value.MaxMoist;
                }
            }
        }
        [XmlElement]
        public double Moisture { get; set; }
        [XmlElement]
        public MatchRange MoistureRange { get; set; }

        [XmlElement]
        public Coolant Material2 { get; set; }

        [XmlElement]
        public double Conductivity { get; set; }
        [XmlElement]
        public MatchRange ConductivityRange { get; set; }

        [XmlElement]
        public double Error { get; set; }

        private MaterialDatabase material1 = null;

        public MatchSettings()
        {
            // Every bound is NaN, so FreqRange.Min and Max return NaN until real bounds are
            // assigned.
            FreqRange = new MatchRange()
            {
                Override = false,
                Default = Double.NaN,
                DefaultMin = Double.NaN,
                DefaultMax = Double.NaN,
                OverrideMin = Double.NaN,
                OverrideMax = Double.NaN,
            };
            XRange = new MatchRange()
            {
                Override = false,
                Default = MatchSettings.DefaultX,
                DefaultMin = MatchSettings.DefaultMinX,
                DefaultMax = MatchSettings.DefaultMaxX,
                OverrideMin = 0.0,
                OverrideMax = 1.0,
            };
            C0Range = new MatchRange()
            {
                Override = false,
                Default = 1.0,
                DefaultMin = 0.0,
                DefaultMax = 1.0,
                OverrideMin = 0.0,
                OverrideMax = 1.0,
            };
            YRange = new MatchRange()
            {
                Override = false,
                Default = MatchSettings.DefaultY,
                DefaultMin = MatchSettings.DefaultMinY,
                DefaultMax = MatchSettings.DefaultMaxY,
                OverrideMin = 0.0,
                OverrideMax = 1.0,
            };
            MoistureRange = new MatchRange()
            {
                Override = false,
                Default = 1.0,
                DefaultMin = 0.1,
                DefaultMax = 10.0,
                OverrideMin = 0.1,
                OverrideMax = 10.0,
            };
            // The override lower bound of 1e-20 reaches six decades below the default lower bound
            // of 1e-14.
            ConductivityRange = new MatchRange()
            {
                Override = false,
                Default = 1.0e-12,
                DefaultMin = 1.0e-14,
                DefaultMax = 1.0e-10,
                OverrideMin = 1.0e-20,
                OverrideMax = 1.0e-10,
            };
            
            Material2 = Coolants.Default(Coolants.Items);

            // Default values for screen
            Method = (int)ObjectFit.Method.MethodIDMasterSpace;
            X = MatchSettings.DefaultX;
            Y = MatchSettings.DefaultY;
            // MaterialRouter.Default picks the flagged or first loaded material, so
            // MaterialRouter.Items must already be set, since Array.Find throws on a null array.
            // Because MoistureRange exists by now, the material's values replace its 1.0, 0.1 and
            // 10.0 defaults; an empty list gives null and keeps them.
            Material1 = MaterialRouter.Default(MaterialRouter.Items);
            Moisture = 1.0;
            Conductivity = 1.0e-12;
            // NaN leaves temperature and error unset until a value is supplied.
            Temperature = Double.NaN;
            Error = Double.NaN;
        }

        public static object CreateDefault()
        {
            return new MatchSettings();
        }

        /// <summary>
        /// Bounds of one searched parameter: Default is a start value, and the Override flag
        /// chooses between the default pair and the override pair.
        /// </summary>
        [XmlRoot]
        public class MatchRange
        {
            [XmlElement]
            public bool Override { get; set; }
            [XmlElement]
            public double Default { get; set; }
            [XmlElement]
            public double OverrideMin { get; set; }
            [XmlElement]
            public double OverrideMax { get; set; }
            [XmlElement]
            public double DefaultMin { get; set; }
            [XmlElement]
            public double DefaultMax { get; set; }

            /// <summary>
            /// Example: with Override false, DefaultMin 0.1 and OverrideMin 0.0, Min is 0.1;
            /// setting Override true makes it 0.0. It is derived, so it is not serialized.
            /// </summary>
            [XmlIgnore]
            public double Min
            {
                get
                {
                    return !Override ? DefaultMin : OverrideMin;
                }
            }

            [XmlIgnore]
            public double Max
            {
                get
                {
                    return !Override ? DefaultMax : OverrideMax;
                }
            }
        }
    }
}
