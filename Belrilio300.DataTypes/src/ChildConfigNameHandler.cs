using System.Xml.Serialization;

namespace Belrilio300.DataTypes
{
    /// <summary>
    /// Names a sweep child after the measured configuration and the child's channel, then the
    /// child's own text after a colon, as BushingChildNameHandler does.
    /// </summary>
    public class ChildConfigNameHandler : ChildNameHandler
    {
        [XmlAttribute("channel")]
        public int Channel { get; set; }

        [XmlIgnore]
        public override string Name
        {
            get
            {
                if (SweepChild == null || SweepChild.SweepData == null || SweepChild.SweepData.Sweep == null)
                    return name;
                string text = string.IsNullOrEmpty(SweepChild.Text) ? "" : ": " + SweepChild.Text;
                return MeasureSettings.ConfigToNiceString(SweepChild.SweepData.Sweep.MeasureSettings.Config, Channel) + text;
            }
            set { name = value; }
        }

        public override ChildNameHandler Reset()
        {
            return new ChildConfigNameHandler { Channel = Channel };
        }
    }
}
