using System.Xml.Serialization;

namespace Belrilio300.DataTypes
{
    /// <summary>
    /// DF/PF sweep settings: the test frequency and the temperature of the test object.
    /// </summary>
    [XmlRoot]
    public class DFPFSettings : SweepSettings
    {
        [XmlElement]
        public double Frequency { get; set; }
        [XmlElement]
        public double Temperature { get; set; }

        public DFPFSettings() : base()
        {
            Temperature = double.NaN;
        }

        public override SweepSettings Reset()
        {
            return new DFPFSettings
            {
                TestModeId = this.TestModeId,
                Frequency = this.Frequency,
                Temperature = this.Temperature,
            };
        }
    }
}
