/*
 * Sweep settings for a DFR measurement, adding an XML-serialized stop frequency that defaults to
 * 0.01.
 */
using System.Xml.Serialization;

namespace Belrilio300.DataTypes
{
    [XmlRoot]
    public class DFRSettings : SweepSettings
    {
        [XmlElement]
        public double StopFrequency { get; set; }

        #region constructor
        public DFRSettings() : base()
        {
            StopFrequency = 0.01;
        }
        #endregion

        #region Methods
        /// <summary>
        /// Returns a fresh instance that keeps only the test mode and the stop frequency of this
        /// one.
        /// </summary>
        public override SweepSettings Reset()
        {
            return new DFRSettings 
            { 
                TestModeId = this.TestModeId,
                StopFrequency = this.StopFrequency,
            };
        }
        #endregion
    }
}
