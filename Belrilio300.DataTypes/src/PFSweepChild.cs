/*
 * Holds the DF/PF results as a list of point groups and derives per-channel electrical values from
 * the impedance and voltage of each FDS point. A group with one point reports that point directly;
 * a group with two interpolates every value linearly in frequency to the group's Frequency. The
 * Points array is what gets serialized, while the processor fills the same list through Groups.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using Belrilio.Math;

namespace Belrilio300.DataTypes
{
    /// <summary>
    /// The readings of a DF/PF sweep: one group per test, holding both channels.
    /// </summary>
    public class PFSweepChild : SweepChild
    {
        /// <summary>
        /// Values of one channel at one frequency. Voltage and Current are peak values.
        /// </summary>
        public class PFPoint
        {
            public double Frequency { get; set; }
            public double Voltage { get; set; }
            public double Current { get; set; }
            public double Capacitance { get; set; }
            public double Inductance { get; set; }
            public double DF { get; set; }
            public double PF { get; set; }
            public double Watts { get; set; }
        }

        /// <summary>
        /// One test at Frequency. At the line frequency the instrument measures just beside it
        /// (Point1 and Point2), and the values are interpolated to Frequency.
        /// </summary>
        public class PFPointGroup
        {
            [XmlAttribute("f")]
            public double Frequency { get; set; }
            [XmlAttribute("channels")]
            public int Channels { get; set; }
            [XmlElement]
            public FDSMeasPoint Point1 { get; set; }
            [XmlElement]
            public FDSMeasPoint Point2 { get; set; }

            /// <summary>
            /// The values of channel 1 or 2 at Frequency.
            /// </summary>
            public PFPoint Calculate(int channel)
            {
                PFPoint p1 = Calculate(Point1, channel);
                // A single point is returned as is, so its Frequency is the measured one, not the
                // group's.
                if (Point2 == null)
                    return p1;
                PFPoint p2 = Calculate(Point2, channel);
                // Linear weight of Frequency between the two measured frequencies: with Point1 at
                // 49 Hz, Point2 at 51 Hz and Frequency 50 Hz, w is 0.5 and each value is the mean
                // of the two.
                double w = (Frequency - p1.Frequency) / (p2.Frequency - p1.Frequency);
                return new PFPoint
                {
                    Frequency = Frequency,
                    Voltage = p1.Voltage + w * (p2.Voltage - p1.Voltage),
                    Current = p1.Current + w * (p2.Current - p1.Current),
                    Capacitance = p1.Capacitance + w * (p2.Capacitance - p1.Capacitance),
                    Inductance = p1.Inductance + w * (p2.Inductance - p1.Inductance),
                    DF = p1.DF + w * (p2.DF - p1.DF),
                    PF = p1.PF + w * (p2.PF - p1.PF),
                    Watts = p1.Watts + w * (p2.Watts - p1.Watts),
                };
            }

            private static PFPoint Calculate(FDSMeasPoint point, int channel)
            {
                // Channel 2 reads Z3 and U2; any other channel number falls back to Z1 and U0.
                Complex z = channel == 2 ? point.Z3 : point.Z1;
                Complex u = channel == 2 ? point.U2 : point.U0;
                // The admittance y = G + jB gives the rest: C = B/ω, L = -1/(ωB), DF = G/B and PF
                // = G/|y|.
                Complex y = z.Inverse;
                double omega = 2 * System.Math.PI * point.Frequency;
                // Watts halves |U|² G because U is a peak value, giving the mean power; 10 V peak
                // and G = 1 µS give 50 µW.
                return new PFPoint
                {
                    Frequency = point.Frequency,
                    Voltage = u.Abs,
                    Current = u.Abs / z.Abs,
                    Capacitance = y.Imag / omega,
                    Inductance = -1 / (omega * y.Imag),
                    DF = y.Real / y.Imag,
                    PF = y.Real / y.Abs,
                    Watts = u.Abs * u.Abs * y.Real / 2,
                };
            }
        }

        private List<PFPointGroup> points = new List<PFPointGroup>();

        [XmlArray("Points"), XmlArrayItem("Group")]
        public PFPointGroup[] Points
        {
            // The getter hands out a copy, so changing the returned array leaves the stored groups
            // untouched; the setter, used when deserializing, replaces the list.
            get { return points.ToArray(); }
            set { points = new List<PFPointGroup>(value); }
        }

        /// <summary>
        /// The live list, which PFSweepProcessor appends to and clears.
        /// </summary>
        internal List<PFPointGroup> Groups
        {
            get { return points; }
        }

        public override SweepChild Reset(SweepChild source)
        {
            return base.Reset(source ?? new PFSweepChild());
        }
    }
}
