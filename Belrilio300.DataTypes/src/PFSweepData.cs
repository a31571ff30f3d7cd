/*
 * Turns the FDS points of a DF/PF sweep into point groups of a single PFSweepChild and decides
 * when the sweep is finished or counts as measured. SettingsChanged must run first, because the
 * other processor methods reach that child as children[0].
 */
using System.Linq;

namespace Belrilio300.DataTypes
{
    /// <summary>
    /// Builds the one child of a DF/PF sweep: a group per test at the frequency of the settings.
    /// When the part measures two frequencies (beside the line frequency), their points form
    /// one group.
    /// </summary>
    public class PFSweepProcessor : SweepProcessor
    {
        public PFSweepProcessor(SweepData sweepData) : base(sweepData)
        {
        }

        private MeasureSettings Settings
        {
            get { return sweepData.Sweep.MeasureSettings; }
        }

        public override void SettingsChanged()
        {
            // Runs on every settings change but creates the channel-1 child only once.
            if (children.Count == 0)
            {
                children.Add(new PFSweepChild
                {
                    Type = sweepData.Sweep.OriginalType,
                    NameHandler = new ChildTestModeNameHandler { Channel = 1 },
                    Color = CurveColor.GetNext()
                });
            }
        }

        public override void AddMeasurementData(MeasPoint point)
        {
            FDSMeasPoint p = point as FDSMeasPoint;
            // Index selects the measure part that produced the point; points of the initial
            // impedance measurement form no group.
            MeasureSettings.MeasurePart part = p == null ? null : Settings.Measurements[p.Index];
            if (part == null || part.Method == MeasureSettings.MeasureMethod.InitMeasurement)
                return;
            var groups = ((PFSweepChild)children[0]).Groups;
            PFSweepChild.PFPointGroup last = groups.LastOrDefault();
            // With a two-entry list such as "49 51", the 49 Hz point opens a group and the 51 Hz
            // point becomes its Point2; the next point finds Point2 set and opens a new group.
            if (MeasureSettings.ConvertFreqList(part.FrequencyList).Length == 2 && last != null && last.Point2 == null)
                last.Point2 = p;
            else
            {
                // The group's Frequency is the test frequency from DFPFSettings when the sweep has
                // them, else the measured frequency.
                DFPFSettings settings = sweepData.Sweep.Settings as DFPFSettings;
                groups.Add(new PFSweepChild.PFPointGroup
                {
                    Frequency = settings != null ? settings.Frequency : p.Frequency,
                    Channels = Settings.Channels,
                    Point1 = p
                });
            }
        }

        public override void ClearMeasurementData()
        {
            ((PFSweepChild)children[0]).Groups.Clear();
        }

        /// <summary>
        /// Finished once the last group is complete.
        /// </summary>
        public override bool MeasurementFinished()
        {
            PFSweepChild.PFPointGroup last = ((PFSweepChild)children[0]).Groups.LastOrDefault();
            if (last == null)
                return false;
            // The list of the last part decides: with one entry any group is complete at once,
            // with two the sweep waits for Point2.
            return last.Point2 != null || MeasureSettings.ConvertFreqList(Settings.MeasureTail.FrequencyList).Length < 2;
        }
    }

    /// <summary>
    /// Data of a DF/PF (power factor) sweep.
    /// </summary>
    public class PFSweepData : SweepData
    {
        protected override SweepProcessor CreateProcessor()
        {
            return new PFSweepProcessor(this);
        }

        protected override bool ConsideredMeasured()
        {
            return Children.Count > 0 && ((PFSweepChild)Children[0]).Points.Length > 0;
        }

        public override SweepData Reset()
        {
            return ResetChildren(new PFSweepData());
        }
    }
}
