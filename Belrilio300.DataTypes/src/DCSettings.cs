using System.Xml.Serialization;

namespace Belrilio300.DataTypes
{
    /// <summary>
    /// DC sweep settings: the polarisation time and, for an extended DC sweep, the lowest
    /// frequency measured after it (NaN for none).
    /// </summary>
    [XmlRoot]
    public class DCSettings : SweepSettings
    {
        [XmlElement]
        public double StopFrequency { get; set; }
        [XmlElement]
        public double StopTime { get; set; }

        public DCSettings() : base()
        {
            StopFrequency = double.NaN;
        }

        public override SweepSettings Reset()
        {
            return new DCSettings
            {
                TestModeId = this.TestModeId,
                StopFrequency = this.StopFrequency,
                StopTime = this.StopTime,
            };
        }
    }
}
