using System;

namespace Belrilio300.DataTypes
{
    /// <summary>
    /// Builds the channels of a monitoring sweep: each pass over the frequency list (the point's
    /// Sweep number) becomes one MonitorMeasurement; channel 1 from Z1, channel 2 from Z3.
    /// </summary>
    public class MonitorSweepProcessor : DFRSweepProcessor
    {
        private int lastPass = -1;

        public MonitorSweepProcessor(SweepData sweepData) : base(sweepData)
        {
        }

        protected override SweepChild CreateChild()
        {
            return new MonitorSweepChild();
        }

        /// <summary>
        /// The start of the first part is the time the point times count from.
        /// </summary>
        public override void MeasurementStarted(int measurePart, DateTime startTime)
        {
            lastPass = -1;
            if (measurePart == 0)
                foreach (MonitorSweepChild child in children)
                    child.StartTime = startTime;
        }

        public override void AddMeasurementData(MeasPoint point)
        {
            FDSMeasPoint p = point as FDSMeasPoint;
            if (p == null || !IsSweepPoint(p))
                return;
            bool newPass = p.Sweep != lastPass;
            lastPass = p.Sweep;
            Add((MonitorSweepChild)children[0], p, p.Z1, newPass);
            if (children.Count > 1 && p.Z3 != null)
                Add((MonitorSweepChild)children[1], p, p.Z3, newPass);
        }

        private static void Add(MonitorSweepChild child, FDSMeasPoint p, Belrilio.Math.Complex z, bool newPass)
        {
            if (newPass || child.Measurements.Count == 0)
                child.Measurements.Add(new MonitorMeasurement());
            child.Measurements[child.Measurements.Count - 1].Points.Add(new MonitorMeasPoint { Frequency = p.Frequency, Time = p.Time * 1000, Z = z });
        }

        public override void ClearMeasurementData()
        {
            foreach (MonitorSweepChild child in children)
            {
                child.Measurements.Clear();
                child.Temperatures.Clear();
            }
        }

        /// <summary>
        /// Monitoring runs until it is stopped.
        /// </summary>
        public override bool MeasurementFinished()
        {
            return false;
        }

        public override void MeasurementDone()
        {
        }
    }

    /// <summary>
    /// Data of a monitoring sweep.
    /// </summary>
    public class MonitorSweepData : SweepData
    {
        protected override SweepProcessor CreateProcessor()
        {
            return new MonitorSweepProcessor(this);
        }

        protected override bool ConsideredMeasured()
        {
            foreach (MonitorSweepChild child in Children)
                if (child.Measurements.Count > 0)
                    return true;
            return false;
        }

        public override SweepData Reset()
        {
            return ResetChildren(new MonitorSweepData());
        }
    }
}
