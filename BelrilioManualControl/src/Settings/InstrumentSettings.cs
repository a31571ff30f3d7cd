/*
 * Two labels that show, for a given sweep, the voltage source with the amplitude of its measure
 * tail and the readable form of its configuration. LoadSettings overwrites both each time it is
 * called.
 */
using System.Windows.Forms;
using Belrilio300.DataTypes;

namespace Belrilio.ManualControl
{
    /// <summary>
    /// Shows how the instrument drives the sweep: voltage source, amplitude and configuration.
    /// </summary>
    public class InstrumentSettings : UserControl
    {
        private readonly Label labelSource = new Label();
        private readonly Label labelConfig = new Label();

        public InstrumentSettings()
        {
            labelSource.AutoSize = true;
            labelSource.Location = new System.Drawing.Point(6, 6);
            labelConfig.AutoSize = true;
            labelConfig.Location = new System.Drawing.Point(6, 32);
            Controls.Add(labelSource);
            Controls.Add(labelConfig);
        }

        public void LoadSettings(Sweep sweep)
        {
            MeasureSettings ms = sweep.MeasureSettings;
            labelSource.Text = Translate.T("Generator: {0}, {1} V", ms.Source, ms.MeasureTail.Amplitude);
            labelConfig.Text = Translate.T("Configuration: {0}", MeasureSettings.ConfigToNiceString(ms.Config));
        }
    }
}
