/*
 * Edits the settings for reading temperatures from a log file that another program keeps writing:
 * the file path, its layout, the date-time format of its timestamps and how often to read it. A
 * Browse button fills the path from a file dialog. GetSetup turns the current field values into a
 * TemperatureFileSetup, and CreateDataSource returns a new TemperatureFile.
 */
using System;
using System.Windows.Forms;

namespace Belrilio.ManualControl.ControlSkins.TemperatureDataSources
{
    /// <summary>
    /// Setup of a temperature log file that another program appends to.
    /// </summary>
    public class TemperatureFileControl : UserControl, DataSourceControl
    {
        private TextBox textFilename = new TextBox();
        private Button buttonBrowse = new Button() { Text = "...", Width = 30 };
        /// <summary>
        /// The items are TemperatureFileFormat values, so GetSetup can cast SelectedItem back to
        /// the enum.
        /// </summary>
        private ComboBox comboFormat = new ComboBox() { DropDownStyle = ComboBoxStyle.DropDownList };
        /// <summary>
        /// A .NET custom format: month and day without leading zeros, a 24-hour clock and seconds.
        /// </summary>
        private TextBox textDateTimeFormat = new TextBox() { Text = "yyyy-M-d HH:mm:ss" };
        private NumericUpDown numInterval = new NumericUpDown() { Minimum = 1, Maximum = 86400, Value = 60 };

        public TemperatureFileControl()
        {
            comboFormat.Items.AddRange(new object[] { TemperatureFileFormat.CodeMatrix, TemperatureFileFormat.SemiColonSeparated });
            // With an item always selected, the cast in GetSetup never meets a null SelectedItem.
            comboFormat.SelectedIndex = 0;
            buttonBrowse.Click += buttonBrowse_Click;

            // The third column exists only for the Browse button next to the file name.
            TableLayoutPanel table = new TableLayoutPanel() { Dock = DockStyle.Top, AutoSize = true, ColumnCount = 3 };
            table.Controls.Add(new Label() { Text = "File", AutoSize = true, Anchor = AnchorStyles.Left }, 0, 0);
            table.Controls.Add(textFilename, 1, 0);
            table.Controls.Add(buttonBrowse, 2, 0);
            table.Controls.Add(new Label() { Text = "Format", AutoSize = true, Anchor = AnchorStyles.Left }, 0, 1);
            table.Controls.Add(comboFormat, 1, 1);
            table.Controls.Add(new Label() { Text = "Date/time format", AutoSize = true, Anchor = AnchorStyles.Left }, 0, 2);
            table.Controls.Add(textDateTimeFormat, 1, 2);
            table.Controls.Add(new Label() { Text = "Interval (s)", AutoSize = true, Anchor = AnchorStyles.Left }, 0, 3);
            table.Controls.Add(numInterval, 1, 3);
            // The Browse button is left out so it keeps its fixed width of 30.
            foreach (Control field in new Control[] { textFilename, comboFormat, textDateTimeFormat, numInterval })
                field.Dock = DockStyle.Fill;
            Controls.Add(table);
            Translate.TranslateControls(this);
        }

        public DataSourceSettings GetSetup()
        {
            // No check is made that the file exists or that the date-time format is valid.
            return new TemperatureFileSetup()
            {
                Filename = textFilename.Text,
                FileFormat = (TemperatureFileFormat)comboFormat.SelectedItem,
                DateTimeFormat = textDateTimeFormat.Text,
                Interval = (double)numInterval.Value
            };
        }

        public TemperatureDataSource CreateDataSource()
        {
            // A new, unconfigured instance on each call.
            return new TemperatureFile();
        }

        private void buttonBrowse_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                // Presetting the name opens the dialog at the path already entered.
                dialog.FileName = textFilename.Text;
                // On Cancel the text box keeps its old value.
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    textFilename.Text = dialog.FileName;
            }
        }
    }
}
