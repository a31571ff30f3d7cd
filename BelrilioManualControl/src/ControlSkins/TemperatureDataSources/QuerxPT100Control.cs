/*
 * Edits the connection and scaling settings for a PT100 sensor polled over Modbus TCP. Each field
 * sits in one row of a two-column table. GetSetup reads every field into a new QuerxPT100Setup
 * when called, and CreateDataSource supplies a fresh, separate source object, so the two calls
 * together give the source and its settings.
 */
using System;
using System.Windows.Forms;

namespace Belrilio.ManualControl.ControlSkins.TemperatureDataSources
{
    /// <summary>
    /// Setup of the PT100 temperature sensor read over Modbus TCP.
    /// </summary>
    public class QuerxPT100Control : UserControl, DataSourceControl
    {
        private TextBox textHostname = new TextBox() { Text = "127.0.0.1" };
        /// <summary>
        /// Port 502 is the standard Modbus TCP port.
        /// </summary>
        private NumericUpDown numPort = new NumericUpDown() { Maximum = 65535, Value = 502 };
        /// <summary>
        /// The items are RegisterRange enum values, so GetSetup can cast SelectedItem straight back
        /// to the enum.
        /// </summary>
        private ComboBox comboRegister = new ComboBox() { DropDownStyle = ComboBoxStyle.DropDownList };
        private NumericUpDown numOffset = new NumericUpDown() { Maximum = 65535 };
        private TextBox textMultiplier = new TextBox() { Text = "0.1" };
        private TextBox textAdditive = new TextBox() { Text = "0" };
        /// <summary>
        /// Seconds between readings, from 1 up to 86400, which is one day.
        /// </summary>
        private NumericUpDown numInterval = new NumericUpDown() { Minimum = 1, Maximum = 86400, Value = 60 };

        public QuerxPT100Control()
        {
            comboRegister.Items.AddRange(new object[] { QuerxPT100Setup.RegisterRange.Input, QuerxPT100Setup.RegisterRange.Holding });
            // Selecting the first entry keeps SelectedItem from ever being null, so the cast in
            // GetSetup cannot fail on a null item.
            comboRegister.SelectedIndex = 0;

            TableLayoutPanel table = new TableLayoutPanel() { Dock = DockStyle.Top, AutoSize = true, ColumnCount = 2 };
            // labels and fields are parallel arrays: index i becomes table row i, so a new setting
            // needs an entry in both at the same position.
            string[] labels = { "Host", "Port", "Register", "Offset", "Multiplier", "Additive", "Interval (s)" };
            Control[] fields = { textHostname, numPort, comboRegister, numOffset, textMultiplier, textAdditive, numInterval };
            for (int i = 0; i < fields.Length; i++)
            {
                table.Controls.Add(new Label() { Text = labels[i], AutoSize = true, Anchor = AnchorStyles.Left }, 0, i);
                // Fill makes every input as wide as the value column.
                fields[i].Dock = DockStyle.Fill;
                table.Controls.Add(fields[i], 1, i);
            }
            Controls.Add(table);
            // As high as its rows, so the panel's Enable button below it stays in view.
            table.SizeChanged += delegate { Height = table.Height; };
            Translate.TranslateControls(this);
        }

        public DataSourceSettings GetSetup()
        {
            return new QuerxPT100Setup()
            {
                Hostname = textHostname.Text,
                Port = (int)numPort.Value,
                Register = (QuerxPT100Setup.RegisterRange)comboRegister.SelectedItem,
                Offset = (int)numOffset.Value,
                Multiplier = Helpers.ParseDouble(textMultiplier.Text),
                Additive = Helpers.ParseDouble(textAdditive.Text),
                Interval = (double)numInterval.Value
            };
        }

        public TemperatureDataSource CreateDataSource()
        {
            // Each call returns a new, unconfigured instance that holds none of the values shown
            // here.
            return new QuerxPT100();
        }
    }
}
