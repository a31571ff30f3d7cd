using System.Xml.Serialization;

namespace Belrilio300.DataTypes
{
    /// <summary>
    /// Monitoring sweep settings: the frequency list's lowest frequency, the frequency the trend
    /// is shown at, the optional temperature correction and how the trend is assessed.
    /// </summary>
    [XmlRoot]
    public class MonitorSettings : SweepSettings
    {
        public enum Assessment { DF, PF, Moisture }

        [XmlElement]
        public double StopFrequency { get; set; }
        [XmlElement]
        public double CalcFrequency { get; set; }
        /// <summary>
        /// Reference temperature of the correction; NaN for no correction.
        /// </summary>
        [XmlElement]
        public double ItcTemperature { get; set; }
        [XmlElement]
        public double ActEnergy { get; set; }
        [XmlElement]
        public MoistureTable Table { get; set; }
        [XmlElement]
        public Assessment AssessmentParameter { get; set; }

        public MonitorSettings() : base()
        {
            StopFrequency = 1;
            CalcFrequency = 1;
            ItcTemperature = double.NaN;
        }

        public override SweepSettings Reset()
        {
            return new MonitorSettings
            {
                TestModeId = this.TestModeId,
                StopFrequency = this.StopFrequency,
                CalcFrequency = this.CalcFrequency,
                ItcTemperature = this.ItcTemperature,
                ActEnergy = this.ActEnergy,
                Table = this.Table,
                AssessmentParameter = this.AssessmentParameter,
            };
        }
    }
}
