using System.Linq;
using System.Xml.Serialization;

namespace Belrilio300.DataTypes
{
    /// <summary>
    /// Builds the channels of a DC sweep: channel 1 from Voltage0/Current1, channel 2 from
    /// Voltage2/Current3. The frequency points measured before go to the sweep data: those beside
    /// the line frequency to NetFreqPoint, the others to FreqSweep.
    /// </summary>
    public class DCSweepProcessor : DFRSweepProcessor
    {
        public DCSweepProcessor(SweepData sweepData) : base(sweepData)
        {
        }

        protected override SweepChild CreateChild()
        {
            return new DCSweepChild();
        }

        public override void AddMeasurementData(MeasPoint point)
        {
            DCSweepData data = (DCSweepData)sweepData;
            DCMeasPoint dc = point as DCMeasPoint;
            if (dc != null)
            {
                ((DCSweepChild)children[0]).AddPoint(new DCChannelPoint { Time = dc.Time, Voltage = dc.Voltage0, Current = dc.Current1 });
                if (children.Count > 1)
                    ((DCSweepChild)children[1]).AddPoint(new DCChannelPoint { Time = dc.Time, Voltage = dc.Voltage2, Current = dc.Current3 });
                return;
            }
            FDSMeasPoint p = point as FDSMeasPoint;
            if (p == null || !IsSweepPoint(p))
                return;
            if (p.Frequency >= Settings.FrequencyLine - 3 && p.Frequency <= Settings.FrequencyLine + 4)
            {
                if (data.NetFreqPoint == null || data.NetFreqPoint.Point2 != null)
                    data.NetFreqPoint = new PFSweepChild.PFPointGroup { Frequency = Settings.FrequencyLine, Channels = Settings.Channels, Point1 = p };
                else
                    data.NetFreqPoint.Point2 = p;
            }
            else
                data.FreqSweep.Add(new DFRMeasPoint { Frequency = p.Frequency, Z = p.Z1 });
        }

        public override void ClearMeasurementData()
        {
            DCSweepData data = (DCSweepData)sweepData;
            data.FreqSweep.Clear();
            data.NetFreqPoint = null;
            foreach (DCSweepChild child in children)
                child.ClearPoints();
        }

        /// <summary>
        /// Finished when every channel has readings up to the stop time of the last part.
        /// </summary>
        public override bool MeasurementFinished()
        {
            foreach (DCSweepChild child in children)
            {
                DCChannelPoint last = child.Points.LastOrDefault();
                if (last == null || last.Time < Settings.MeasureTail.StopTime * 1000)
                    return false;
            }
            return true;
        }
    }

    /// <summary>
    /// Data of a DC sweep (insulation resistance, polarisation and depolarisation currents).
    /// </summary>
    public class DCSweepData : SweepData
    {
        [XmlArray("FreqSweep"), XmlArrayItem("Point")]
        public DFRMeasPoints FreqSweep { get; set; }

        [XmlElement]
        public PFSweepChild.PFPointGroup NetFreqPoint { get; set; }

        public DCSweepData()
        {
            FreqSweep = new DFRMeasPoints();
        }

        protected override SweepProcessor CreateProcessor()
        {
            return new DCSweepProcessor(this);
        }

        protected override bool ConsideredMeasured()
        {
            foreach (DCSweepChild child in Children)
                if (child.Points.Length > 0)
                    return true;
            return false;
        }

        public override SweepData Reset()
        {
            return ResetChildren(new DCSweepData());
        }
    }
}
