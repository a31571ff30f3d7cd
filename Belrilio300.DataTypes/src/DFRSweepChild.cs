using System.Collections.Generic;
using System.Xml.Serialization;
using Belrilio.Math;

namespace Belrilio300.DataTypes
{
    /// <summary>
    /// One measured frequency of a channel: the impedance at that frequency.
    /// </summary>
    public class DFRMeasPoint
    {
        [XmlAttribute("f")]
        public double Frequency { get; set; }
        [XmlElement]
        public Complex Z { get; set; }
    }

    public class DFRMeasPoints : List<DFRMeasPoint>
    {
    }

    /// <summary>
    /// One channel of a frequency sweep.
    /// </summary>
    public class DFRSweepChild : SweepChild
    {
        public delegate void MatchRoutineHandler(DFRSweepChild child);

        /// <summary>
        /// Run for each child when its measurement is done (the moisture match).
        /// </summary>
        public static MatchRoutineHandler DefaultRoutine;

        [XmlIgnore]
        public DFRMeasPoints Points { get; set; }

        /// <summary>
        /// Points in the XML; DCSweepChild hides Points with its own kind, which the serializer
        /// allows only for a member it ignores.
        /// </summary>
        [XmlArray("Points"), XmlArrayItem("Point")]
        public DFRMeasPoints XmlPoints
        {
            get { return Points; }
            set { Points = value; }
        }

        public DFRSweepChild()
        {
            Points = new DFRMeasPoints();
        }

        /// <summary>
        /// An empty child of the same kind, name and colour, keeping the generic values.
        /// </summary>
        public override SweepChild Reset(SweepChild source)
        {
            SweepChild child = base.Reset(source ?? new DFRSweepChild());
            foreach (var kvp in Generic)
                child.Generic[kvp.Key] = kvp.Value;
            return child;
        }
    }
}
