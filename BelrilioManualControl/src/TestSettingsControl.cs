/*
 * A three-row table for choosing a test object, one of its test modes and a name.
 * SetMeasurementObjects fills the object list. Choosing an object refills the mode list, picks a
 * mode and raises MeasurementObjectChanged. Choosing a mode puts its picture into HookupImage when
 * that picture box is set. Set HookupImage and DefaultTestMode before setting TestObject, since
 * both are read only when the selection changes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Belrilio300.DataTypes;

namespace Belrilio.ManualControl
{
    /// <summary>
    /// Choice of the test object and its test mode for a converted test, with the name of the
    /// test (Text). The hookup picture of the chosen mode is shown in HookupImage.
    /// </summary>
    public class TestSettingsControl : UserControl
    {
        public event MeasurementObjectChanged MeasurementObjectChanged;

        private ComboBox comboObject = new ComboBox() { DropDownStyle = ComboBoxStyle.DropDownList };
        private ComboBox comboMode = new ComboBox() { DropDownStyle = ComboBoxStyle.DropDownList };
        private TextBox textName = new TextBox();
        private TableLayoutPanel table = new TableLayoutPanel();

        public TestSettingsControl()
        {
            table.ColumnCount = 2;
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 130F));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            table.Dock = DockStyle.Fill;
            table.AutoSize = true;
            AddRow("Test object", comboObject, 0);
            AddRow("Test mode", comboMode, 1);
            AddRow("Name", textName, 2);
            Controls.Add(table);
            AutoSize = true;

            comboObject.SelectedIndexChanged += comboObject_SelectedIndexChanged;
            comboMode.SelectedIndexChanged += comboMode_SelectedIndexChanged;
            Translate.TranslateControls(this);
        }

        /// <summary>
        /// Name of the mode chosen when a test object is set.
        /// </summary>
        public string DefaultTestMode { get; set; }

        public MeasurementType MeasureObjectType { get; set; }

        public PictureBox HookupImage { get; set; }

        public MeasurementObject TestObject
        {
            // Null when nothing is selected, because the as-cast yields null.
            get { return comboObject.SelectedItem as MeasurementObject; }
            // With no common object (a first visit) the first offered one is chosen, as a new file does.
            set { comboObject.SelectedItem = value ?? (comboObject.Items.Count > 0 ? comboObject.Items[0] : null); }
        }

        public MeasurementObject.TestMode TestMode
        {
            get { return comboMode.SelectedItem as MeasurementObject.TestMode; }
        }

        /// <summary>
        /// Text stands for the name box's contents, and the attributes make the designer show and
        /// save it.
        /// </summary>
        [Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text
        {
            get { return textName.Text; }
            set { textName.Text = value; }
        }

        public void SetMeasurementObjects(MeasurementObject[] objects)
        {
            // Replaces the whole list, and the current selection goes with it.
            comboObject.Items.Clear();
            comboObject.Items.AddRange(objects);
        }

        private void AddRow(string text, Control field, int row)
        {
            Label label = new Label() { Text = text, Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft };
            field.Dock = DockStyle.Fill;
            table.Controls.Add(label, 0, row);
            table.Controls.Add(field, 1, row);
        }

        private void comboObject_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The mode list is always rebuilt and stays empty when no object is selected.
            comboMode.Items.Clear();
            MeasurementObject testObject = TestObject;
            if (testObject != null)
            {
                comboMode.Items.AddRange(testObject.Modes);
                foreach (MeasurementObject.TestMode mode in testObject.Modes)
                {
                    // Because the loop runs on, a mode named DefaultTestMode replaces an earlier
                    // first mode, while a first mode is taken only if nothing is selected yet. For
                    // modes A (first) and B (the default), A is selected, then B.
                    if (mode.name == DefaultTestMode || (mode.first && comboMode.SelectedItem == null))
                        comboMode.SelectedItem = mode;
                }
                // With no default match and no first mode, the first listed mode is used.
                if (comboMode.SelectedItem == null && comboMode.Items.Count > 0)
                    comboMode.SelectedIndex = 0;
            }
            // The object passed is null when no object is selected.
            MeasurementObjectChanged?.Invoke(this, testObject);
        }

        private void comboMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Each mode selection made in the object handler also runs this, so the picture
            // follows the mode picked there.
            if (HookupImage != null && TestMode != null)
                HookupImage.Image = TestMode.picture;
        }
    }
}
