/*
 * A panel showing whether a sweep's initial measurement is on and, taken from its measurement
 * parts, the frequency and amplitude used for it. LoadSettings can be called again for another
 * sweep because it resets the label before filling it.
 */
using System.Windows.Forms;
using Belrilio300.DataTypes;

namespace Belrilio.ManualControl.Settings
{
    /// <summary>
    /// Shows the sweep's initial impedance measurement: whether it runs, and at which frequency
    /// and amplitude.
    /// </summary>
    public class InitMeasurementSettings : UserControl
    {
        private readonly CheckBox checkInit = new CheckBox();
        private readonly Label labelInit = new Label();

        public InitMeasurementSettings()
        {
            checkInit.Text = Translate.T("Initial measurement");
            // With AutoCheck off, clicks do not toggle the box, so it only shows the loaded value.
            checkInit.AutoCheck = false;
            checkInit.AutoSize = true;
            checkInit.Location = new System.Drawing.Point(6, 6);
            labelInit.AutoSize = true;
            labelInit.Location = new System.Drawing.Point(24, 32);
            Controls.Add(checkInit);
            Controls.Add(labelInit);
        }

        public void LoadSettings(Sweep sweep)
        {
            MeasureSettings ms = sweep.MeasureSettings;
            checkInit.Checked = ms.InitMeasurement;
            labelInit.Text = "";
            // If several parts use the InitMeasurement method, the last one's values are shown;
            // with none the label stays empty.
            foreach (MeasureSettings.MeasurePart part in ms.Measurements)
                if (part.Method == MeasureSettings.MeasureMethod.InitMeasurement)
                    labelInit.Text = Translate.T("{0} Hz, {1} V", part.Frequency, part.Amplitude);
        }
    }
}
