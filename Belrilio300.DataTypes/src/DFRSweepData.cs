using System.Linq;

namespace Belrilio300.DataTypes
{
    /// <summary>
    /// Builds the channels of a frequency sweep from the measured points: channel 1 from Z1,
    /// channel 2 from Z3. The initial impedance part gives no points.
    /// </summary>
    public class DFRSweepProcessor : SweepProcessor
    {
        public DFRSweepProcessor(SweepData sweepData) : base(sweepData)
        {
        }

        protected MeasureSettings Settings
        {
            get { return sweepData.Sweep.MeasureSettings; }
        }

        /// <summary>
        /// Adds or drops children at the end until there is one per channel; a locked sweep
        /// (e.g. imported curves) keeps its children.
        /// </summary>
        public override void SettingsChanged()
        {
            if (sweepData.Locked)
                return;
            while (children.Count > Settings.Channels)
                children.RemoveAt(children.Count - 1);
            while (children.Count < Settings.Channels)
            {
                SweepChild child = CreateChild();
                child.Type = sweepData.Sweep.OriginalType;
                child.NameHandler = new ChildTestModeNameHandler { Channel = children.Count + 1 };
                child.Color = CurveColor.GetNext();
                children.Add(child);
            }
        }

        protected virtual SweepChild CreateChild()
        {
            return new DFRSweepChild();
        }

        /// <summary>
        /// True when the point belongs to a part that measures the sweep itself; a point that
        /// arrives after the run ended (a negative part index) belongs to none.
        /// </summary>
        protected bool IsSweepPoint(MeasPoint point)
        {
            return point.Index >= 0 && Settings.Measurements[point.Index].Method != MeasureSettings.MeasureMethod.InitMeasurement;
        }

        public override void AddMeasurementData(MeasPoint point)
        {
            FDSMeasPoint p = point as FDSMeasPoint;
            if (p == null || !IsSweepPoint(p))
                return;
            ((DFRSweepChild)children[0]).Points.Add(new DFRMeasPoint { Frequency = p.Frequency, Z = p.Z1 });
            if (children.Count > 1 && p.Z3 != null)
                ((DFRSweepChild)children[1]).Points.Add(new DFRMeasPoint { Frequency = p.Frequency, Z = p.Z3 });
        }

        public override void ClearMeasurementData()
        {
            foreach (DFRSweepChild child in children)
                child.Points.Clear();
        }

        /// <summary>
        /// Finished when every channel has a point for each frequency of the sweep parts.
        /// </summary>
        public override bool MeasurementFinished()
        {
            int expected = Settings.Measurements
                .Where(m => m.Method != MeasureSettings.MeasureMethod.InitMeasurement && m.FrequencyList != null)
                .Sum(m => MeasureSettings.ConvertFreqList(m.FrequencyList).Sum(f => f.Frequencies.Length));
            foreach (DFRSweepChild child in children)
                if (child.Points.Count < expected)
                    return false;
            return true;
        }

        /// <summary>
        /// Runs the match routine on each channel.
        /// </summary>
        public override void MeasurementDone()
        {
            if (DFRSweepChild.DefaultRoutine != null)
                foreach (DFRSweepChild child in children)
                    DFRSweepChild.DefaultRoutine(child);
        }
    }

    /// <summary>
    /// Data of a frequency sweep (DFR, ITC, moisture).
    /// </summary>
    public class DFRSweepData : SweepData
    {
        protected override SweepProcessor CreateProcessor()
        {
            return new DFRSweepProcessor(this);
        }

        /// <summary>
        /// Measured once a channel holds a point.
        /// </summary>
        protected override bool ConsideredMeasured()
        {
            foreach (DFRSweepChild child in Children)
                if (child.Points.Count > 0)
                    return true;
            return false;
        }

        /// <summary>
        /// A new empty sweep data with the children reset.
        /// </summary>
        public override SweepData Reset()
        {
            return ResetChildren(new DFRSweepData());
        }

        public override string GetExportFormats()
        {
            return "Text file (*.txt)|*.txt|Comma separated values (*.csv)|*.csv";
        }

        /// <summary>
        /// Writes the points of the named channel: frequency, capacitance C' and C'', and tan
        /// delta; tab separated (format 1) or comma separated (format 2).
        /// </summary>
        public override bool Export(string fileName, int exportIndex, string childName)
        {
            return Write(fileName, exportIndex, childName, false);
        }

        /// <summary>
        /// Writes what the ITC1 graph shows of the named channel: each frequency moved to its
        /// 20 °C equivalent from the channel's MODS temperature, C', C'', %DF and %PF.
        /// </summary>
        public override bool ExportITC1(string fileName, int exportIndex, string childName, string ITC1)
        {
            return Write(fileName, exportIndex, childName, true);
        }

        private bool Write(string fileName, int exportIndex, string childName, bool itc1)
        {
            DFRSweepChild child = Children.OfType<DFRSweepChild>().FirstOrDefault(c => c.Name == childName);
            if (child == null || exportIndex < 1 || exportIndex > 2)
                return false;
            string separator = exportIndex == 1 ? "\t" : ",";
            System.Globalization.CultureInfo invariant = System.Globalization.CultureInfo.InvariantCulture;
            double factor = itc1 ? Coolant1s.CompensationFactor(((MatchSettings)child.GetGeneric("MODS", MatchSettings.CreateDefault())).Temperature, 20) : 1;
            using (System.IO.StreamWriter writer = new System.IO.StreamWriter(fileName))
            {
                writer.WriteLine(itc1 ? string.Join(separator, "Frequency at 20 °C (Hz)", "C' (F)", "C'' (F)", "DF (%)", "PF (%)")
                    : string.Join(separator, "Frequency (Hz)", "C' (F)", "C'' (F)", "tan delta"));
                foreach (DFRMeasPoint point in child.Points.OrderByDescending(p => p.Frequency))
                {
                    Belrilio.Math.Complex c = Belrilio.Math.Formulas.CalculateComplexCFromZ(point.Frequency, point.Z);
                    double tanDelta = Belrilio.Math.Formulas.CalculateTanDeltaFromComplexC(c);
                    string values = string.Join(separator, (point.Frequency * factor).ToString("R", invariant), c.Imag.ToString("R", invariant),
                        c.Real.ToString("R", invariant), (itc1 ? tanDelta * 100 : tanDelta).ToString("R", invariant));
                    writer.WriteLine(itc1 ? values + separator + (Belrilio.Math.Formulas.CalculatePowerFactorFromComplexC(c) * 100).ToString("R", invariant) : values);
                }
            }
            return true;
        }
    }
}
