using System.Windows.Forms;
using Belrilio300.DataTypes;

namespace Belrilio.ManualControl.ControlSkins.TemperatureDataSources
{
    /// <summary>
    /// Each line holds a timestamp and then values, all separated by semicolons.
    /// </summary>
    public enum TemperatureFileFormat
    {
        /// <summary>
        /// Separated by ;. Example:
        /// 2011-6-8 11:54:51;34.2;21.5
        /// 2011-6-28 11:59:31;54.2;29.9
        /// Tag start line = (Not used)
        /// </summary>
        SemiColonSeparated,

        /// <summary>
        /// One reading a line: timestamp;temperature. Example:
        /// 2011-6-8 11:54:51;34.2
        /// </summary>
        CodeMatrix
    };
}
