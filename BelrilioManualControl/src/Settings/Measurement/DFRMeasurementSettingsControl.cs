/*
 * Groups the initial-measurement, frequency and generator settings controls into one page
 * registered for the Raw and Polar measurement types. Loading forwards the sweep to each child in
 * turn.
 */
using Belrilio.ManualControl.Settings;
using System.Windows.Forms;
using Belrilio300.DataTypes;
using Belrilio.Controls;

namespace Belrilio.ManualControl.Settings.Measurement
{
    [MeasurementTypeSettings(MeasurementType.Raw)]
    [MeasurementTypeSettings(MeasurementType.Polar)]
    public partial class DFRMeasurementSettingsControl : UserControl, IMeasurementSettings
    {
        private bool readOnly;

        public DFRMeasurementSettingsControl()
        {
            InitializeComponent();
        }

        public Control Skin { get { return this; } }

        public bool ReadOnly
        {
            get { return readOnly; }
            set
            {
                readOnly = value;
                // Only the initial-measurement child is disabled; the frequency and generator
                // children stay enabled.
                initMeasurementSettings1.Enabled = !readOnly;
            }
        }

        public void LoadSettings(Sweep sweep)
        {
            initMeasurementSettings1.LoadSettings(sweep);
            // The bool returned by the frequency child is not used.
            dfrFrequencySettings1.LoadSettings(sweep);
            generatorSettings1.LoadSettings(sweep);
        }

        public void SaveSettings(Sweep sweep)
        {
            // Nothing is saved to the sweep in either case.
            if (ReadOnly)
                return;
        }
    }
}
