/*
 * Shows a bushing measurement grid: capacitance and DF cells at the net frequency and at 500 Hz,
 * and analysis cells for 20 °C, nameplate change and 1 Hz values. Callers fill the cells through
 * the setters, or fetch some cells as controls and write them directly. The reset methods put the
 * "---" placeholder back. Column headers are rebuilt from the stored temperature and frequency
 * whenever either one changes.
 */
using System.Windows.Forms;

using Belrilio.Controls;

namespace Belrilio.ManualControl.ControlSkins {
    public partial class BushingsNameplateAnalysisTable : UserControl {

        /// <summary>
        /// Both start as NaN, and each header setter formats both stored values, so a header shows
        /// NaN until both SetMeasureTemperature and SetNetFrequency have run.
        /// </summary>
        private double temp = double.NaN;
        private double freq = double.NaN;
        private const double mInvalidValue = -1.0e-100;
        private const string invalid = "---";

        public BushingsNameplateAnalysisTable() {
            InitializeComponent();
            Translate.TranslateControls(this);
        }

        /// <summary>
        /// Besides the placeholder text, this restores the system default colours, clearing any
        /// highlighting left on the cell by earlier results.
        /// </summary>
        private void ResetControlText(Control text) {
            text.Text = invalid;
            text.BackColor = System.Drawing.SystemColors.Control;
            text.ForeColor = System.Drawing.SystemColors.ControlText;
        }

        public void ResetMeasurementFields() {
            ResetControlText(labelCap50);
            ResetControlText(labelDF50);
            ResetControlText(labelCap500);
            ResetControlText(labelDF500);
        }

        /// <summary>
        /// Clears only the value cells; the column headers keep their text.
        /// </summary>
        public void ResetAnalyisFields() {
            ResetControlText(labelCap5020);
            ResetControlText(labelDF5020);
            ResetControlText(labelCapChange);
            ResetControlText(labelDFChange);
            ResetControlText(labelCap120);
            ResetControlText(labelDF120);
        }

        public void SetCap50(double value) {
            // The 1.0e+12 factor matches the pF unit in the column header; the remaining arguments
            // go to UpdateResultText unchanged.
            ITC1Control.UpdateResultText(value, 1.0e+12, 4, 3, labelCap50);
        }

        public void SetDF50(double value) {
            // The 1.0e+2 factor matches the percent unit of the DF column.
            ITC1Control.UpdateResultText(value, 1.0e+2, 3, 3, labelDF50);
        }

        public string GetDF50() {
            return labelDF50.Text;
        }

        public string GetCap50() {
            return labelCap50.Text;
        }

        public void SetCap500(double value) {
            ITC1Control.UpdateResultText(value, 1.0e+12, 4, 3, labelCap500);
        }

        public void SetDF500(double value) {
            ITC1Control.UpdateResultText(value, 1.0e+2, 3, 3, labelDF500);
        }

        public void SetAnalysisCapNet20(double value, double nameplateValue, Belrilio300.DataTypes.Coolant1 c) {
            // Only value reaches the cell; nameplateValue and c are not read here.
            ITC1Control.UpdateResultText(value, 1.0e+12, 100, 1, labelCap5020);
        }

        public Control GetAnalysisDFNet20Control() {
            return labelDF5020;
        }

        public Control GetCapChangelabel() {
            return labelCapChange;
        }

        public Control GetDFChangelabel() {
            return labelDFChange;
        }

        public void SetAnalysisCap120(double value) {
            ITC1Control.UpdateResultText(value, 1.0e+12, 100, 1, labelCap120);
        }

        public Control GetDF120control() {
            return labelDF120;
        }

        public void SetMeasureTemperature(double temp) {
            this.temp = temp;
            // The 20 °C column always shows 20, so only the frequency changes it; for example,
            // freq 60 and temp 30 give "@ 60 Hz, 20°C" here and "@ 60 Hz, 30°C" below.
            label50Hz20C.Text = Translate.T("@ {0} Hz, {1}°C", freq, 20);
            label50hz30c.Text = Translate.T("@ {0} Hz, {1}°C", freq, temp);
            label500hz30c.Text = Translate.T("@ {0} Hz, {1}°C", 500, temp);
        }

        public void SetNetFrequency(double freq) {
            this.freq = freq;
            label50Hz20C.Text = Translate.T("@ {0} Hz, {1}°C", freq, 20);
            label50hz30c.Text = Translate.T("@ {0} Hz, {1}°C", freq, temp);
            labelNameplate50Hz20C.Text = Translate.T("@ {0} Hz, {1}°C", freq, 20);
        }

        public Belrilio.Controls.BelrilioButton getAnalysisControl() {
            return buttonAnalysis;
        }

        /// <summary>
        /// The given text becomes the heading of every DF row, and the change column derives from
        /// it, so "%DF" gives "%DF change (%)".
        /// </summary>
        internal void SetDFPFSel(string text) {
            belrilioLabelDF50.Text = text;
            belrilioLabelDF500.Text = text;
            belrilioLabelDFCorr50.Text = text;
            belrilioLabelDFChange.Text = Translate.T("{0} change (%)", text);
            belrilioLabelDFCorr1.Text = text;

        }
    }
}
