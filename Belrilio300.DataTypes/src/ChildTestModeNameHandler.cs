using System.Xml.Serialization;

namespace Belrilio300.DataTypes
{
    /// <summary>
    /// Names a sweep child after the label its test mode gives the child's channel (1 or 2), then
    /// the child's own text after a colon, as BushingChildNameHandler does ("CH1: HV"); without a
    /// test mode the stored name is used.
    /// </summary>
    public class ChildTestModeNameHandler : ChildNameHandler
    {
        [XmlAttribute("channel")]
        public int Channel { get; set; }

        [XmlIgnore]
        public override string Name
        {
            get
            {
                Sweep sweep = SweepChild == null || SweepChild.SweepData == null ? null : SweepChild.SweepData.Sweep;
                MeasurementObject.TestMode testMode = sweep == null || sweep.Settings == null ? null
                    : MeasurementObject.ObjectFromId(sweep.ObjectTypeId).GetTestMode(sweep.Settings.TestModeId);
                if (testMode == null)
                    return name;
                string text = string.IsNullOrEmpty(SweepChild.Text) ? "" : ": " + SweepChild.Text;
                return (Channel == 2 ? testMode.channel2 : testMode.channel1) + text;
            }
            set { name = value; }
        }

        public override ChildNameHandler Reset()
        {
            return new ChildTestModeNameHandler { Channel = Channel };
        }
    }
}
