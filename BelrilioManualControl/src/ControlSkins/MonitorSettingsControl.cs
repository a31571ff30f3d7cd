/*
 * Lays out the settings fields as rows of a two-column table inside a rounded square. The
 * constructor adds a bold title across row 0, then AddRow appends a label and its field as the
 * next row, in call order. The fields are internal and start empty; the constructor gives none of
 * them a value or a change handler.
 */
using System.Drawing;
using System.Windows.Forms;
using Belrilio.Controls;

namespace Belrilio.ManualControl.ControlSkins
{
    /// <summary>
    /// Settings panel of the monitor skin: test mode, voltage, stop frequency and the choices of
    /// the monitoring assessment (ITC temperature, table, assessment, activation energy and
    /// calculation frequency). The skin fills the choices and handles the changes.
    /// </summary>
    public class MonitorSettingsControl : UserControl, IControlSettingsSkin
    {
        internal BelrilioButton comboMode = new BelrilioButton();
        internal TextBox textVoltage = new TextBox();
        /// <summary>
        /// NewCombo is static so these field initializers can call it; DropDownList lets the user
        /// only pick an entry from the list, not type one.
        /// </summary>
        internal ComboBox comboStopFreq = NewCombo();
        internal ComboBox comboTemp = NewCombo();
        internal ComboBox comboTable = NewCombo();
        internal ComboBox comboAssessment = NewCombo();
        internal ComboBox comboActEnergy = NewCombo();
        internal ComboBox comboCalcFreq = NewCombo();

        private BelrilioSquare belrilioSquare1 = new BelrilioSquare();
        private TableLayoutPanel table = new TableLayoutPanel();

        public MonitorSettingsControl()
        {
            Font = new Font("Microsoft Sans Serif", 12F);
            belrilioSquare1.BorderColor = Color.Black;
            belrilioSquare1.RoundCorners = Corners.All;
            belrilioSquare1.Padding = new Padding(3);
            belrilioSquare1.Dock = DockStyle.Fill;
            table.Dock = DockStyle.Fill;
            table.ColumnCount = 2;
            // The first column holds the labels at a fixed 160 px; the second gives the fields all
            // the remaining width.
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 160F));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));

            BelrilioLabel title = new BelrilioLabel();
            title.Text = "Settings";
            title.Font = new Font("Microsoft Sans Serif", 14.91842F, FontStyle.Bold);
            title.MaxFontScaleSize = title.OptimalFontSize = 15F;
            title.MinFontScaleSize = 12F;
            title.Dock = DockStyle.Fill;
            table.Controls.Add(title, 0, 0);
            table.SetColumnSpan(title, 2);

            comboMode.BorderColor = Color.Black;
            comboMode.RoundCorners = Corners.All;
            comboMode.Text2 = "...";
            comboMode.TextAlign2 = ContentAlignment.MiddleRight;
            textVoltage.TextAlign = HorizontalAlignment.Center;

            // The order of these calls is the top-to-bottom order of the rows on screen.
            AddRow("Stop frequency", comboStopFreq);
            AddRow("Test mode", comboMode);
            AddRow("Voltage (Vrms)", textVoltage);
            AddRow("ITC temperature (°C)", comboTemp);
            AddRow("Table", comboTable);
            AddRow("Assessment", comboAssessment);
            AddRow("Activation energy (eV)", comboActEnergy);
            AddRow("Calc. frequency (Hz)", comboCalcFreq);

            belrilioSquare1.Controls.Add(table);
            Controls.Add(belrilioSquare1);
            // The height fits the title and eight field rows at 34 px each, plus 10: 9 × 34 + 10 =
            // 316 px.
            Size = new Size(360, 9 * 34 + 10);

            // Called after the title and every row are on the panel.
            Translate.TranslateControls(this);
            PopupInjector.InjectNumpad(textVoltage, "", ContentAlignment.MiddleRight);
        }

        public Control Skin
        {
            get { return this; }
        }

        private static ComboBox NewCombo()
        {
            return new ComboBox() { DropDownStyle = ComboBoxStyle.DropDownList };
        }

        private void AddRow(string text, Control field)
        {
            BelrilioLabel label = new BelrilioLabel();
            label.Text = text;
            label.TextAlign = ContentAlignment.MiddleLeft;
            label.Dock = DockStyle.Fill;
            field.Dock = DockStyle.Fill;
            // Every row adds exactly two controls after the single title, so integer division
            // gives the next free row. With only the title, Count is 1 and 1 / 2 + 1 = 1; after
            // one row, Count is 3 and 3 / 2 + 1 = 2. If another control is added to the table
            // before AddRow, this count is thrown off.
            int row = table.Controls.Count / 2 + 1;
            table.Controls.Add(label, 0, row);
            table.Controls.Add(field, 1, row);
        }
    }
}
