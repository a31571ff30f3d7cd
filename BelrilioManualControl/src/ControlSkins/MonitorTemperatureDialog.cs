/*
 * Collects one temperature reading for a monitoring sweep: a timestamp from a date-time picker
 * shown to the second, and a value typed into a text box. The caller sets DateTime and
 * Temperature, shows the form modally and reads both properties back once it returns OK.
 */
using System;
using System.Windows.Forms;

namespace Belrilio.ManualControl.ControlSkins
{
    /// <summary>
    /// Entry of one temperature reading of a monitoring sweep: when it was taken and the value.
    /// </summary>
    public class MonitorTemperatureDialog : Form
    {
        private DateTimePicker pickerTime = new DateTimePicker() { Format = DateTimePickerFormat.Custom, CustomFormat = "yyyy-MM-dd HH:mm:ss" };
        private TextBox textTemperature = new TextBox();

        public MonitorTemperatureDialog()
        {
            Text = "Temperature";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            // Each button's DialogResult closes a modal dialog with that result, and AcceptButton
            // and CancelButton let Enter and Escape do the same.
            Button ok = new Button() { Text = "OK", DialogResult = DialogResult.OK };
            Button cancel = new Button() { Text = "Cancel", DialogResult = DialogResult.Cancel };
            AcceptButton = ok;
            CancelButton = cancel;

            TableLayoutPanel table = new TableLayoutPanel() { Dock = DockStyle.Fill, ColumnCount = 2 };
            table.Controls.Add(new Label() { Text = "Time", AutoSize = true, Anchor = AnchorStyles.Left }, 0, 0);
            table.Controls.Add(pickerTime, 1, 0);
            table.Controls.Add(new Label() { Text = "Temperature (°C)", AutoSize = true, Anchor = AnchorStyles.Left }, 0, 1);
            table.Controls.Add(textTemperature, 1, 1);
            table.Controls.Add(ok, 0, 2);
            table.Controls.Add(cancel, 1, 2);
            pickerTime.Width = textTemperature.Width = 180;
            Controls.Add(table);
            ClientSize = new System.Drawing.Size(320, 110);

            Translate.TranslateControls(this);
            // The numpad is attached after translation.
            PopupInjector.InjectNumpad(textTemperature, "", System.Drawing.ContentAlignment.MiddleRight);
        }

        public DateTime DateTime
        {
            get { return pickerTime.Value; }
            // DateTimePicker.Value throws ArgumentOutOfRangeException for a value outside the
            // picker's MinDate and MaxDate.
            set { pickerTime.Value = value; }
        }

        public double Temperature
        {
            // The text is parsed again on every read, so the value follows whatever is in the box
            // when the dialog closes.
            get { return Helpers.ParseDouble(textTemperature.Text); }
            // ToString uses the current culture, so the decimal separator shown follows the
            // system's regional settings.
            set { textTemperature.Text = value.ToString(); }
        }
    }
}
