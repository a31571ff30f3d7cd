/*
 * Contract for a settings view that loads from and saves back into a Sweep.
 */
using System.Windows.Forms;
using Belrilio300.DataTypes;

namespace Belrilio.ManualControl.Settings.Measurement
{
    public interface IMeasurementSettings
    {
        Control Skin { get; }
        bool ReadOnly { get; set; }
        void LoadSettings(Sweep sweep);
        void SaveSettings(Sweep sweep);
    }
}
