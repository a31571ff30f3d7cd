/*
 * A settings panel for one coolant analysis, made of three numeric thresholds (green, yellow,
 * orange) and four editable band captions (green, yellow, orange, red). The owner fills the
 * material list, then calls DisplayData with a key "DFPF1" to "DFPF4" to load one of four field
 * groups of a CoolantsData, and later calls SaveSettings with the matching number 1 to 4 to write
 * the edited controls back into the same group. While the user edits, each threshold is copied
 * into a read-only box on the next band's row. Choosing a material is passed to the owner through
 * NotifyParentEvent.
 */
#region Usings

using System;
using System.Windows.Forms;
using Belrilio.Controls;
using Belrilio.Popup;

#endregion

namespace Belrilio.ManualControl.Settings
{
    public partial class AnalysingSettingsControl1 : UserControl
    {

        /// <summary>
        /// Multiplies Min and Max in DisplayData, so it must be set before DisplayData to take
        /// effect; for example Min 0, Max 1 and factor 100 give editor limits 0 to 100.
        /// </summary>
        private double mValueFactor = 1;
        public double ValueFactor
        {
            get { return mValueFactor; }
            set { mValueFactor = value; }
        }

        /// <summary>
        /// Raised with the selected material's text; the owner decides what to load for it.
        /// </summary>
        public event EditAnalysisForm1.NotifyParentDelegate NotifyParentEvent;
        public void AddItemTocomboMaterial(string text)
        {
            comboMaterial.Items.Add(text);
        }
        public void DisableComboMaterial()
        {
            comboMaterial.Visible = false;
        }
        /// <summary>
        /// Assigning SelectedIndex raises SelectedIndexChanged when the index changes, so a
        /// programmatic selection also notifies the owner.
        /// </summary>
        public void comboMaterialSelectedIndex(int nr)
        {
            comboMaterial.SelectedIndex = nr;
        }
        public void NotifyParent(string str)
        {
            // The check allows the control to work when no owner has subscribed.
            if (NotifyParentEvent != null)
                NotifyParentEvent(str);
        }

        /// <summary>
        /// The key picks which field group is shown: "DFPF1" the plain fields, "DFPF2" the _TD_1
        /// fields, "DFPF3" the _TD_01 fields, "DFPF4" the _DFPFChange fields.
        /// </summary>
        public void DisplayData(CoolantsData coolantData, string str)
        {
            // Only the limits are scaled; the threshold values below are assigned as stored.
            var max = coolantData.Max * mValueFactor;
            var min = coolantData.Min * mValueFactor;

            // The same limits go to all three editors, and they are set before the switch, so any
            // key, even one that matches no case, updates them.
            numberBoxGreen.MaxValue = max;
            numberBoxYellow.MaxValue = max;
            numberBoxOrange.MaxValue = max;

            numberBoxGreen.MinValue = min;
            numberBoxYellow.MinValue = min;
            numberBoxOrange.MinValue = min;

            // A key outside the four cases changes no text or threshold, leaving whatever was
            // shown before.
            switch (str)
            {
                case "DFPF1":
                    // Each caption is passed through Translate.T, while SaveSettings writes back
                    // the box text as it stands.
                    textBoxGreen.Text = Translate.T(coolantData.GreenText);
                    textBoxYellow.Text = Translate.T(coolantData.YellowText);
                    textBoxOrange.Text = Translate.T(coolantData.OrangeText);
                    // Red has a caption but no threshold: it is the band at or above the orange
                    // threshold.
                    textBoxRed.Text = Translate.T(coolantData.RedText);
                    numberBoxGreen.Value = coolantData.GreenValue;
                    numberBoxYellow.Value = coolantData.YellowValue;
                    numberBoxOrange.Value = coolantData.OrangeValue;
                    break;
                case "DFPF2":
                    textBoxGreen.Text = Translate.T(coolantData.GreenText_TD_1);
                    textBoxYellow.Text = Translate.T(coolantData.YellowText_TD_1);
                    textBoxOrange.Text = Translate.T(coolantData.OrangeText_TD_1);
                    textBoxRed.Text = Translate.T(coolantData.RedText_TD_1);

                    numberBoxGreen.Value = coolantData.GreenValue_TD_1;
                    numberBoxYellow.Value = coolantData.YellowValue_TD_1;
                    numberBoxOrange.Value = coolantData.OrangeValue_TD_1;
                    break;
                case "DFPF3":
                    textBoxGreen.Text = Translate.T(coolantData.GreenText_TD_01);
                    textBoxYellow.Text = Translate.T(coolantData.YellowText_TD_01);
                    textBoxOrange.Text = Translate.T(coolantData.OrangeText_TD_01);
                    textBoxRed.Text = Translate.T(coolantData.RedText_TD_01);

                    numberBoxGreen.Value = coolantData.GreenValue_TD_01;
                    numberBoxYellow.Value = coolantData.YellowValue_TD_01;
                    numberBoxOrange.Value = coolantData.OrangeValue_TD_01;
                    break;
                case "DFPF4":
                    textBoxGreen.Text = Translate.T(coolantData.GreenText_DFPFChange);
                    textBoxYellow.Text = Translate.T(coolantData.YellowText_DFPFChange);
                    textBoxOrange.Text = Translate.T(coolantData.OrangeText_DFPFChange);
                    textBoxRed.Text = Translate.T(coolantData.RedText_DFPFChange);

                    numberBoxGreen.Value = coolantData.GreenValue_DFPFChange;
                    numberBoxYellow.Value = coolantData.YellowValue_DFPFChange;
                    numberBoxOrange.Value = coolantData.OrangeValue_DFPFChange;
                    break;
            }
        }

        public string LabelInsolationText
        {
            get { return labelInsolation.Text; }
            set { labelInsolation.Text = value; }
        }
        public string AnalysisText
        {
            get { return this.labelText.Text; }
            set { this.labelText.Text = value; }
        }

        public AnalysingSettingsControl1()
        {
            // Must run first, because the controls the injector calls attach to do not exist until
            // it has created them.
            InitializeComponent();

            // Numeric editors get a numpad popup and the caption boxes a keyboard popup.
            PopupInjector.InjectNumpad(numberBoxGreen, "", System.Drawing.ContentAlignment.MiddleRight);
            PopupInjector.InjectNumpad(numberBoxYellow, "", System.Drawing.ContentAlignment.MiddleRight);
            PopupInjector.InjectNumpad(numberBoxOrange, "", System.Drawing.ContentAlignment.MiddleRight);

            PopupInjector.InjectKeyboard(textBoxGreen, System.Drawing.ContentAlignment.BottomCenter,false);
            PopupInjector.InjectKeyboard(textBoxYellow, System.Drawing.ContentAlignment.BottomCenter, false);
            PopupInjector.InjectKeyboard(textBoxOrange, System.Drawing.ContentAlignment.BottomCenter, false);
            PopupInjector.InjectKeyboard(textBoxRed, System.Drawing.ContentAlignment.BottomCenter, false);
        }

        void comboMaterial_SelectedIndexChanged(object sender, EventArgs e)
        {
            var selectedItem = comboMaterial.SelectedItem.ToString();
            NotifyParent(selectedItem);
        }
        /// <summary>
        /// The number must match the key used in DisplayData (1 for "DFPF1", up to 4 for "DFPF4");
        /// any other number writes nothing.
        /// </summary>
        public void SaveSettings(ref CoolantsData coolantLs, int nr)
        {
            switch (nr)
            {
                case 1:
                    // Threshold values are stored as they appear in the editors, with no division
                    // by ValueFactor.
                    coolantLs.GreenText = textBoxGreen.Text;
                    coolantLs.GreenValue = numberBoxGreen.Value;
                    coolantLs.YellowText = textBoxYellow.Text;
                    coolantLs.YellowValue = numberBoxYellow.Value;
                    coolantLs.OrangeText = textBoxOrange.Text;
                    coolantLs.OrangeValue = numberBoxOrange.Value;
                    coolantLs.RedText = textBoxRed.Text;
                    break;
                case 2:
                    coolantLs.GreenText_TD_1 = textBoxGreen.Text;
                    coolantLs.GreenValue_TD_1 = numberBoxGreen.Value;
                    coolantLs.YellowText_TD_1 = textBoxYellow.Text;
                    coolantLs.YellowValue_TD_1 = numberBoxYellow.Value;
                    coolantLs.OrangeText_TD_1 = textBoxOrange.Text;
                    coolantLs.OrangeValue_TD_1 = numberBoxOrange.Value;
                    coolantLs.RedText_TD_1 = textBoxRed.Text;
                    break;
                case 3:
                    coolantLs.GreenText_TD_01 = textBoxGreen.Text;
                    coolantLs.GreenValue_TD_01 = numberBoxGreen.Value;
                    coolantLs.YellowText_TD_01 = textBoxYellow.Text;
                    coolantLs.YellowValue_TD_01 = numberBoxYellow.Value;
                    coolantLs.OrangeText_TD_01 = textBoxOrange.Text;
                    coolantLs.OrangeValue_TD_01 = numberBoxOrange.Value;
                    coolantLs.RedText_TD_01 = textBoxRed.Text;
                    break;
                case 4:
                    coolantLs.GreenText_DFPFChange = textBoxGreen.Text;
                    coolantLs.GreenValue_DFPFChange = numberBoxGreen.Value;
                    coolantLs.YellowText_DFPFChange = textBoxYellow.Text;
                    coolantLs.YellowValue_DFPFChange = numberBoxYellow.Value;
                    coolantLs.OrangeText_DFPFChange = textBoxOrange.Text;
                    coolantLs.OrangeValue_DFPFChange = numberBoxOrange.Value;
                    coolantLs.RedText_DFPFChange = textBoxRed.Text;
                    break;
            }
        }

        /// <summary>
        /// Mirrors the green threshold into the disabled box on the yellow row, so that row reads
        /// as a range; for example green 20 shows as 20 ≤ Data &lt; yellow value.
        /// </summary>
        private void numberBoxGreen_TextUpdate(object sender, double value)
        {
            numberBoxGreen2.Text = value.ToString();
        }
        /// <summary>
        /// Same mirroring onto the orange row.
        /// </summary>
        private void numberBoxYellow_TextUpdate(object sender, double value)
        {
            numberBoxYellow2.Text = value.ToString();
        }
        /// <summary>
        /// Same mirroring onto the red row, whose only bound is this lower one.
        /// </summary>
        private void numberBoxOrange_TextUpdate(object sender, double value)
        {
            numberBoxOrange2.Text = value.ToString();
        }
    }
}
