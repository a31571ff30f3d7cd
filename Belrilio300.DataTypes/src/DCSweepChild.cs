using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace Belrilio300.DataTypes
{
    /// <summary>
    /// One reading of a channel during a DC measurement; Time in milliseconds from its start.
    /// </summary>
    public class DCChannelPoint
    {
        [XmlAttribute("t")]
        public double Time { get; set; }
        [XmlAttribute("u")]
        public double Voltage { get; set; }
        [XmlAttribute("i")]
        public double Current { get; set; }
    }

    /// <summary>
    /// One channel of a DC sweep: the readings while the voltage is applied (polarisation) and
    /// after it is removed (depolarisation).
    /// </summary>
    public class DCSweepChild : DFRSweepChild
    {
        private List<DCChannelPoint> points = new List<DCChannelPoint>();

        [XmlElement("DCPoint")]
        public new DCChannelPoint[] Points
        {
            get { return points.ToArray(); }
            set { points = new List<DCChannelPoint>(value ?? new DCChannelPoint[0]); }
        }

        internal void AddPoint(DCChannelPoint point)
        {
            points.Add(point);
        }

        internal void ClearPoints()
        {
            points.Clear();
        }

        /// <summary>
        /// The readings taken with the voltage applied.
        /// </summary>
        public IEnumerable<DCChannelPoint> GetPolarisationPoints()
        {
            return points.Where(p => p.Voltage != 0);
        }

        /// <summary>
        /// The first reading at or after time (s); null when the measurement did not get that far.
        /// </summary>
        public static DCChannelPoint GetPoint(DCChannelPoint[] pts, double time)
        {
            return pts.FirstOrDefault(p => p.Time >= time * 1000);
        }

        public override SweepChild Reset(SweepChild source)
        {
            return base.Reset(source ?? new DCSweepChild());
        }
    }
}
