/*
 * Provides a WinForms panel for editing the threshold bands (green, yellow, orange, red) of one
 * level, chosen from a combo box. Assigning Levels fills the combo and calls PopulateSettings.
 * PopulateSettings multiplies the selected level's stored values by ValueFactor to show them in
 * the edit boxes and sets their limits. SaveSettings divides the edited values back and writes
 * them into the same level. Editing any threshold disables the combo until PopulateSettings runs
 * again, so a level switch cannot overwrite unsaved edits.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Belrilio.Controls;
using Jalrera;


namespace Belrilio.ManualControl.Settings
{
    public class AnalysingSettingsControl : UserControl
    {
        /// <summary>
        /// Falls back to 0 when nothing is selected (SelectedIndex -1), so code that indexes Levels
        /// with it still needs a non-empty array.
        /// </summary>
        public int LevelIndex
        {
            get { return comboMaterial.SelectedIndex != -1 ? comboMaterial.SelectedIndex : 0; }
        }

        /// <summary>
        /// Scale between stored and displayed values: PopulateSettings multiplies by it and
        /// SaveSettings divides by it, so it must be nonzero. For example, a stored 0.25 with
        /// factor 100 shows as 25, and saving 30 stores 0.3.
        /// </summary>
        public double ValueFactor { get; set; }
        public double Min { get; set; }
        public double Max { get; set; }

        LevelStruct[] levels;
        public LevelStruct[] Levels
        {
            get { return levels; }
            set
            {
                levels = value;

                // Cleared before the null check, so assigning null also removes the old entries.
                comboMaterial.Items.Clear();

                if (value == null) return;

                foreach (LevelStruct l in levels)
                {
                    LevelWrapper w = new LevelWrapper(l);
                    comboMaterial.Items.Add(w);
                }

                // After Clear the index is -1, so selecting entry 0 raises SelectedIndexChanged,
                // which already calls PopulateSettings before the explicit call below.
                comboMaterial.SelectedIndex = 0;
                // With a single level there is nothing to choose, so the combo is hidden.
                comboMaterial.Visible = comboMaterial.Items.Count > 1;

                PopulateSettings();
            }
        }

        public string AnalysisText
        {
            get { return labelText.Text; }
            set { labelText.Text = value; }
        }

        public AnalysingSettingsControl()
        {
            InitializeComponent();

            // Only the editable boxes get popups; the mirror boxes in the middle column are
            // disabled.
            PopupInjector.InjectNumpad(numberBoxGreen, "", ContentAlignment.MiddleRight);
            PopupInjector.InjectNumpad(numberBoxYellow, "", ContentAlignment.MiddleRight);
            PopupInjector.InjectNumpad(numberBoxOrange, "", ContentAlignment.MiddleRight);

            PopupInjector.InjectKeyboard(textBoxGreen, ContentAlignment.BottomCenter, false);
            PopupInjector.InjectKeyboard(textBoxYellow, ContentAlignment.BottomCenter, false);
            PopupInjector.InjectKeyboard(textBoxOrange, ContentAlignment.BottomCenter, false);
            PopupInjector.InjectKeyboard(textBoxRed, ContentAlignment.BottomCenter, false);
        }

        /// <summary>
        /// Each threshold box gets the level's Min and Max as limits, scaled by ValueFactor the
        /// same way as its value.
        /// </summary>
        private void PopulateSettings()
        {
            if (levels == null) return;

            numberBoxGreen.MinValue = Levels[LevelIndex].Min * ValueFactor;
            numberBoxGreen.MaxValue = Levels[LevelIndex].Max * ValueFactor;
            numberBoxYellow.MinValue = Levels[LevelIndex].Min * ValueFactor;
            numberBoxYellow.MaxValue = Levels[LevelIndex].Max * ValueFactor;
            numberBoxOrange.MinValue = Levels[LevelIndex].Min * ValueFactor;
            numberBoxOrange.MaxValue = Levels[LevelIndex].Max * ValueFactor;

            textBoxGreen.Text = Translate.T(Levels[LevelIndex].Level.GreenText);
            // The assignment expression yields the scaled value, so the mirror box in the next row
            // gets it too. That box is the next band's lower bound: a green limit of 40 shows as
            // "Data < 40" and as "40 ≤ Data <" in the yellow row.
            numberBoxGreen2.Value = numberBoxGreen.Value = Levels[LevelIndex].Level.GreenValue * ValueFactor;

            textBoxYellow.Text = Translate.T(Levels[LevelIndex].Level.YellowText);
            numberBoxYellow2.Value = numberBoxYellow.Value = Levels[LevelIndex].Level.YellowValue * ValueFactor;

            textBoxOrange.Text = Translate.T(Levels[LevelIndex].Level.OrangeText);
            numberBoxOrange2.Value = numberBoxOrange.Value = Levels[LevelIndex].Level.OrangeValue * ValueFactor;

            textBoxRed.Text = Translate.T(Levels[LevelIndex].Level.RedText);

            labelUnit1.Text = Levels[LevelIndex].Level.Unit;
            labelUnit2.Text = Levels[LevelIndex].Level.Unit;
            labelUnit3.Text = Levels[LevelIndex].Level.Unit;
            labelUnit4.Text = Levels[LevelIndex].Level.Unit;
            labelUnit5.Text = Levels[LevelIndex].Level.Unit;
            labelUnit6.Text = Levels[LevelIndex].Level.Unit;

            // Unlocks the level selector that a TextUpdate handler disables.
            comboMaterial.Enabled = true;
        }

        /// <summary>
        /// Writes into the level at LevelIndex, so Levels must be set. A text is stored only when
        /// the box differs from the translated stored text, so an untouched label keeps its
        /// untranslated key. Red has a text but no value, because it is the open-ended top band.
        /// </summary>
        public void SaveSettings()
        {
            if (Translate.T(Levels[LevelIndex].Level.GreenText) != textBoxGreen.Text) Levels[LevelIndex].Level.GreenText = textBoxGreen.Text;
            Levels[LevelIndex].Level.GreenValue = numberBoxGreen.Value / ValueFactor;

            if (Translate.T(Levels[LevelIndex].Level.YellowText) != textBoxYellow.Text) Levels[LevelIndex].Level.YellowText = textBoxYellow.Text;
            Levels[LevelIndex].Level.YellowValue = numberBoxYellow.Value / ValueFactor;

            if (Translate.T(Levels[LevelIndex].Level.OrangeText) != textBoxOrange.Text) Levels[LevelIndex].Level.OrangeText = textBoxOrange.Text;
            Levels[LevelIndex].Level.OrangeValue = numberBoxOrange.Value / ValueFactor;

            if (Translate.T(Levels[LevelIndex].Level.RedText) != textBoxRed.Text) Levels[LevelIndex].Level.RedText = textBoxRed.Text;
        }

        /// <summary>
        /// Keeps the yellow row's lower bound in step while typing. Locking the combo stops a level
        /// switch from repopulating the boxes over this edit.
        /// </summary>
        private void numberBoxGreen_TextUpdate(object sender, double value)
        {
            numberBoxGreen2.Value = value;
            comboMaterial.Enabled = false;
        }

        private void numberBoxYellow_TextUpdate(object sender, double value)
        {
            numberBoxYellow2.Value = value;
            comboMaterial.Enabled = false;
        }

        private void numberBoxOrange_TextUpdate(object sender, double value)
        {
            numberBoxOrange2.Value = value;
            comboMaterial.Enabled = false;
        }

        private void comboMaterial_SelectedIndexChanged(object sender, EventArgs e)
        {
            PopulateSettings();
        }

        /// <summary>
        /// Combo item whose ToString gives the translated level text that the combo displays.
        /// </summary>
        class LevelWrapper
        {
            public LevelStruct level;

            public LevelWrapper(LevelStruct ls)
            {
                level = ls;
            }

            public override string ToString()
            {
                return Translate.T(level.Level.Text);
            }
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer container only when called from Dispose(), not from a finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a six-column grid. Row 0 holds the caption and the level combo; rows 1 to 4 hold
        /// each band's name, lower bound, comparison label, upper bound and units.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.belrilioSquare1 = new Belrilio.Controls.BelrilioSquare(this.components);
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.numberBoxGreen = new Belrilio.Controls.FineCourseEdit();
            this.numberBoxYellow = new Belrilio.Controls.FineCourseEdit();
            this.numberBoxOrange = new Belrilio.Controls.FineCourseEdit();
            this.textBoxGreen = new System.Windows.Forms.TextBox();
            this.textBoxYellow = new System.Windows.Forms.TextBox();
            this.textBoxOrange = new System.Windows.Forms.TextBox();
            this.textBoxRed = new System.Windows.Forms.TextBox();
            this.label1 = new Belrilio.Controls.BelrilioLabel();
            this.label2 = new Belrilio.Controls.BelrilioLabel();
            this.label3 = new Belrilio.Controls.BelrilioLabel();
            this.labelUnit1 = new Belrilio.Controls.BelrilioLabel();
            this.labelUnit2 = new Belrilio.Controls.BelrilioLabel();
            this.labelUnit3 = new Belrilio.Controls.BelrilioLabel();
            this.labelUnit4 = new Belrilio.Controls.BelrilioLabel();
            this.labelUnit5 = new Belrilio.Controls.BelrilioLabel();
            this.labelUnit6 = new Belrilio.Controls.BelrilioLabel();
            this.label8 = new Belrilio.Controls.BelrilioLabel();
            this.numberBoxGreen2 = new Belrilio.Controls.FineCourseEdit();
            this.numberBoxYellow2 = new Belrilio.Controls.FineCourseEdit();
            this.numberBoxOrange2 = new Belrilio.Controls.FineCourseEdit();
            this.panel1 = new System.Windows.Forms.Panel();
            this.comboMaterial = new Belrilio.Controls.BelrilioComboBox();
            this.labelText = new System.Windows.Forms.Label();
            this.belrilioSquare1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // belrilioSquare1
            // 
            this.belrilioSquare1.BorderColor = System.Drawing.Color.Black;
            this.belrilioSquare1.Controls.Add(this.tableLayoutPanel1);
            this.belrilioSquare1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.belrilioSquare1.Location = new System.Drawing.Point(0, 0);
            this.belrilioSquare1.Name = "belrilioSquare1";
            this.belrilioSquare1.Padding = new System.Windows.Forms.Padding(3);
            this.belrilioSquare1.RoundCorners = Belrilio.Controls.Corners.TopLeft | Belrilio.Controls.Corners.TopRight | Belrilio.Controls.Corners.BottomLeft | Belrilio.Controls.Corners.BottomRight;
            this.belrilioSquare1.Size = new System.Drawing.Size(587, 167);
            this.belrilioSquare1.TabIndex = 24;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 6;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.numberBoxGreen, 4, 1);
            this.tableLayoutPanel1.Controls.Add(this.numberBoxYellow, 4, 2);
            this.tableLayoutPanel1.Controls.Add(this.numberBoxOrange, 4, 3);
            this.tableLayoutPanel1.Controls.Add(this.textBoxGreen, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.textBoxYellow, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.textBoxOrange, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.textBoxRed, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.label1, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.label2, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.label3, 3, 3);
            this.tableLayoutPanel1.Controls.Add(this.labelUnit1, 5, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelUnit2, 5, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelUnit3, 5, 3);
            this.tableLayoutPanel1.Controls.Add(this.labelUnit4, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelUnit5, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.labelUnit6, 2, 4);
            this.tableLayoutPanel1.Controls.Add(this.label8, 3, 4);
            this.tableLayoutPanel1.Controls.Add(this.numberBoxGreen2, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.numberBoxYellow2, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.numberBoxOrange2, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 6;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(581, 161);
            this.tableLayoutPanel1.TabIndex = 23;
            // 
            // numberBoxGreen
            // 
            this.numberBoxGreen.AcceptsReturn = true;
            this.numberBoxGreen.BackColor = System.Drawing.Color.FromArgb(128, 255, 128);
            this.numberBoxGreen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.numberBoxGreen.Location = new System.Drawing.Point(399, 33);
            this.numberBoxGreen.MaxValue = 100D;
            this.numberBoxGreen.MinValue = 0D;
            this.numberBoxGreen.Name = "numberBoxGreen";
            this.numberBoxGreen.NeverAllowOverflow = false;
            this.numberBoxGreen.ShowMinMax = false;
            this.numberBoxGreen.Size = new System.Drawing.Size(144, 26);
            this.numberBoxGreen.TabIndex = 18;
            this.numberBoxGreen.Text = "0";
            this.numberBoxGreen.Value = 0D;
            this.numberBoxGreen.TextUpdate += new Belrilio.Controls.TextUpdate(this.numberBoxGreen_TextUpdate);
            // 
            // numberBoxYellow
            // 
            this.numberBoxYellow.AcceptsReturn = true;
            this.numberBoxYellow.BackColor = System.Drawing.Color.FromArgb(255, 255, 128);
            this.numberBoxYellow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.numberBoxYellow.Location = new System.Drawing.Point(399, 65);
            this.numberBoxYellow.MaxValue = 100D;
            this.numberBoxYellow.MinValue = 0D;
            this.numberBoxYellow.Name = "numberBoxYellow";
            this.numberBoxYellow.NeverAllowOverflow = false;
            this.numberBoxYellow.ShowMinMax = false;
            this.numberBoxYellow.Size = new System.Drawing.Size(144, 26);
            this.numberBoxYellow.TabIndex = 19;
            this.numberBoxYellow.Text = "0";
            this.numberBoxYellow.Value = 0D;
            this.numberBoxYellow.TextUpdate += new Belrilio.Controls.TextUpdate(this.numberBoxYellow_TextUpdate);
            // 
            // numberBoxOrange
            // 
            this.numberBoxOrange.AcceptsReturn = true;
            this.numberBoxOrange.BackColor = System.Drawing.Color.FromArgb(255, 192, 128);
            this.numberBoxOrange.Dock = System.Windows.Forms.DockStyle.Fill;
            this.numberBoxOrange.Location = new System.Drawing.Point(399, 97);
            this.numberBoxOrange.MaxValue = 100D;
            this.numberBoxOrange.MinValue = 0D;
            this.numberBoxOrange.Name = "numberBoxOrange";
            this.numberBoxOrange.NeverAllowOverflow = false;
            this.numberBoxOrange.ShowMinMax = false;
            this.numberBoxOrange.Size = new System.Drawing.Size(144, 26);
            this.numberBoxOrange.TabIndex = 20;
            this.numberBoxOrange.Text = "0";
            this.numberBoxOrange.Value = 0D;
            this.numberBoxOrange.TextUpdate += new Belrilio.Controls.TextUpdate(this.numberBoxOrange_TextUpdate);
            // 
            // textBoxGreen
            // 
            this.textBoxGreen.BackColor = System.Drawing.Color.FromArgb(128, 255, 128);
            this.textBoxGreen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxGreen.Location = new System.Drawing.Point(3, 33);
            this.textBoxGreen.Name = "textBoxGreen";
            this.textBoxGreen.Size = new System.Drawing.Size(144, 26);
            this.textBoxGreen.TabIndex = 21;
            this.textBoxGreen.Text = "Very good";
            // 
            // textBoxYellow
            // 
            this.textBoxYellow.BackColor = System.Drawing.Color.FromArgb(255, 255, 128);
            this.textBoxYellow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxYellow.Location = new System.Drawing.Point(3, 65);
            this.textBoxYellow.Name = "textBoxYellow";
            this.textBoxYellow.Size = new System.Drawing.Size(144, 26);
            this.textBoxYellow.TabIndex = 22;
            this.textBoxYellow.Text = "Good";
            // 
            // textBoxOrange
            // 
            this.textBoxOrange.BackColor = System.Drawing.Color.FromArgb(255, 192, 128);
            this.textBoxOrange.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxOrange.Location = new System.Drawing.Point(3, 97);
            this.textBoxOrange.Name = "textBoxOrange";
            this.textBoxOrange.Size = new System.Drawing.Size(144, 26);
            this.textBoxOrange.TabIndex = 23;
            this.textBoxOrange.Text = "Medium";
            // 
            // textBoxRed
            // 
            this.textBoxRed.BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
            this.textBoxRed.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxRed.Location = new System.Drawing.Point(3, 129);
            this.textBoxRed.Name = "textBoxRed";
            this.textBoxRed.Size = new System.Drawing.Size(144, 26);
            this.textBoxRed.TabIndex = 24;
            this.textBoxRed.Text = "Wet";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.label1.Location = new System.Drawing.Point(336, 30);
            this.label1.MaxFontScaleSize = 10F;
            this.label1.MinFontScaleSize = 0F;
            this.label1.Name = "label1";
            this.label1.OptimalFontSize = 10F;
            this.label1.Size = new System.Drawing.Size(57, 32);
            this.label1.TabIndex = 25;
            this.label1.Text = "Data <";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.label2.Location = new System.Drawing.Point(336, 62);
            this.label2.MaxFontScaleSize = 10F;
            this.label2.MinFontScaleSize = 0F;
            this.label2.Name = "label2";
            this.label2.OptimalFontSize = 10F;
            this.label2.Size = new System.Drawing.Size(57, 32);
            this.label2.TabIndex = 26;
            this.label2.Text = "≤ Data <";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.label3.Location = new System.Drawing.Point(336, 94);
            this.label3.MaxFontScaleSize = 10F;
            this.label3.MinFontScaleSize = 0F;
            this.label3.Name = "label3";
            this.label3.OptimalFontSize = 10F;
            this.label3.Size = new System.Drawing.Size(57, 32);
            this.label3.TabIndex = 27;
            this.label3.Text = "≤ Data <";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelUnit1
            // 
            this.labelUnit1.AutoSize = true;
            this.labelUnit1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelUnit1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.labelUnit1.Location = new System.Drawing.Point(549, 30);
            this.labelUnit1.MaxFontScaleSize = 10F;
            this.labelUnit1.MinFontScaleSize = 0F;
            this.labelUnit1.Name = "labelUnit1";
            this.labelUnit1.OptimalFontSize = 10F;
            this.labelUnit1.Size = new System.Drawing.Size(29, 32);
            this.labelUnit1.TabIndex = 28;
            this.labelUnit1.Text = "unit";
            this.labelUnit1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelUnit2
            // 
            this.labelUnit2.AutoSize = true;
            this.labelUnit2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelUnit2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.labelUnit2.Location = new System.Drawing.Point(549, 62);
            this.labelUnit2.MaxFontScaleSize = 10F;
            this.labelUnit2.MinFontScaleSize = 0F;
            this.labelUnit2.Name = "labelUnit2";
            this.labelUnit2.OptimalFontSize = 10F;
            this.labelUnit2.Size = new System.Drawing.Size(29, 32);
            this.labelUnit2.TabIndex = 28;
            this.labelUnit2.Text = "unit";
            this.labelUnit2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelUnit3
            // 
            this.labelUnit3.AutoSize = true;
            this.labelUnit3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelUnit3.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.labelUnit3.Location = new System.Drawing.Point(549, 94);
            this.labelUnit3.MaxFontScaleSize = 10F;
            this.labelUnit3.MinFontScaleSize = 0F;
            this.labelUnit3.Name = "labelUnit3";
            this.labelUnit3.OptimalFontSize = 10F;
            this.labelUnit3.Size = new System.Drawing.Size(29, 32);
            this.labelUnit3.TabIndex = 28;
            this.labelUnit3.Text = "unit";
            this.labelUnit3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelUnit4
            // 
            this.labelUnit4.AutoSize = true;
            this.labelUnit4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelUnit4.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.labelUnit4.Location = new System.Drawing.Point(303, 62);
            this.labelUnit4.MaxFontScaleSize = 10F;
            this.labelUnit4.MinFontScaleSize = 0F;
            this.labelUnit4.Name = "labelUnit4";
            this.labelUnit4.OptimalFontSize = 10F;
            this.labelUnit4.Size = new System.Drawing.Size(27, 32);
            this.labelUnit4.TabIndex = 30;
            this.labelUnit4.Text = "unit";
            this.labelUnit4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelUnit5
            // 
            this.labelUnit5.AutoSize = true;
            this.labelUnit5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelUnit5.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.labelUnit5.Location = new System.Drawing.Point(303, 94);
            this.labelUnit5.MaxFontScaleSize = 10F;
            this.labelUnit5.MinFontScaleSize = 0F;
            this.labelUnit5.Name = "labelUnit5";
            this.labelUnit5.OptimalFontSize = 10F;
            this.labelUnit5.Size = new System.Drawing.Size(27, 32);
            this.labelUnit5.TabIndex = 31;
            this.labelUnit5.Text = "unit";
            this.labelUnit5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelUnit6
            // 
            this.labelUnit6.AutoSize = true;
            this.labelUnit6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelUnit6.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.labelUnit6.Location = new System.Drawing.Point(303, 126);
            this.labelUnit6.MaxFontScaleSize = 10F;
            this.labelUnit6.MinFontScaleSize = 0F;
            this.labelUnit6.Name = "labelUnit6";
            this.labelUnit6.OptimalFontSize = 10F;
            this.labelUnit6.Size = new System.Drawing.Size(27, 32);
            this.labelUnit6.TabIndex = 32;
            this.labelUnit6.Text = "unit";
            this.labelUnit6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.label8.Location = new System.Drawing.Point(336, 126);
            this.label8.MaxFontScaleSize = 10F;
            this.label8.MinFontScaleSize = 0F;
            this.label8.Name = "label8";
            this.label8.OptimalFontSize = 10F;
            this.label8.Size = new System.Drawing.Size(57, 32);
            this.label8.TabIndex = 33;
            this.label8.Text = "≤ Data";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // numberBoxGreen2
            // 
            this.numberBoxGreen2.AcceptsReturn = true;
            this.numberBoxGreen2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.numberBoxGreen2.Enabled = false;
            this.numberBoxGreen2.Location = new System.Drawing.Point(153, 65);
            this.numberBoxGreen2.MaxValue = 100D;
            this.numberBoxGreen2.MinValue = 0D;
            this.numberBoxGreen2.Name = "numberBoxGreen2";
            this.numberBoxGreen2.NeverAllowOverflow = false;
            this.numberBoxGreen2.ShowMinMax = false;
            this.numberBoxGreen2.Size = new System.Drawing.Size(144, 26);
            this.numberBoxGreen2.TabIndex = 34;
            this.numberBoxGreen2.Text = "0";
            this.numberBoxGreen2.Value = 0D;
            // 
            // numberBoxYellow2
            // 
            this.numberBoxYellow2.AcceptsReturn = true;
            this.numberBoxYellow2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.numberBoxYellow2.Enabled = false;
            this.numberBoxYellow2.Location = new System.Drawing.Point(153, 97);
            this.numberBoxYellow2.MaxValue = 100D;
            this.numberBoxYellow2.MinValue = 0D;
            this.numberBoxYellow2.Name = "numberBoxYellow2";
            this.numberBoxYellow2.NeverAllowOverflow = false;
            this.numberBoxYellow2.ShowMinMax = false;
            this.numberBoxYellow2.Size = new System.Drawing.Size(144, 26);
            this.numberBoxYellow2.TabIndex = 35;
            this.numberBoxYellow2.Text = "0";
            this.numberBoxYellow2.Value = 0D;
            // 
            // numberBoxOrange2
            // 
            this.numberBoxOrange2.AcceptsReturn = true;
            this.numberBoxOrange2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.numberBoxOrange2.Enabled = false;
            this.numberBoxOrange2.Location = new System.Drawing.Point(153, 129);
            this.numberBoxOrange2.MaxValue = 100D;
            this.numberBoxOrange2.MinValue = 0D;
            this.numberBoxOrange2.Name = "numberBoxOrange2";
            this.numberBoxOrange2.NeverAllowOverflow = false;
            this.numberBoxOrange2.ShowMinMax = false;
            this.numberBoxOrange2.Size = new System.Drawing.Size(144, 26);
            this.numberBoxOrange2.TabIndex = 36;
            this.numberBoxOrange2.Text = "0";
            this.numberBoxOrange2.Value = 0D;
            // 
            // panel1
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.panel1, 6);
            this.panel1.Controls.Add(this.comboMaterial);
            this.panel1.Controls.Add(this.labelText);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(581, 30);
            this.panel1.TabIndex = 37;
            // 
            // comboMaterial
            // 
            this.comboMaterial.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboMaterial.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboMaterial.FormattingEnabled = true;
            this.comboMaterial.Location = new System.Drawing.Point(134, 0);
            this.comboMaterial.Name = "comboMaterial";
            this.comboMaterial.Size = new System.Drawing.Size(447, 28);
            this.comboMaterial.TabIndex = 1;
            this.comboMaterial.SelectedIndexChanged += new System.EventHandler(this.comboMaterial_SelectedIndexChanged);
            // 
            // labelText
            // 
            this.labelText.AutoSize = true;
            this.labelText.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelText.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold);
            this.labelText.Location = new System.Drawing.Point(0, 0);
            this.labelText.Name = "labelText";
            this.labelText.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.labelText.Size = new System.Drawing.Size(134, 25);
            this.labelText.TabIndex = 0;
            this.labelText.Text = "Some Text";
            this.labelText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // AnalysingSettingsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.belrilioSquare1);
            this.MinimumSize = new System.Drawing.Size(0, 167);
            this.Name = "AnalysingSettingsControl";
            this.Size = new System.Drawing.Size(587, 167);
            this.belrilioSquare1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }

        private Belrilio.Controls.BelrilioSquare belrilioSquare1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private Belrilio.Controls.FineCourseEdit numberBoxGreen;
        private Belrilio.Controls.FineCourseEdit numberBoxYellow;
        private Belrilio.Controls.FineCourseEdit numberBoxOrange;
        private System.Windows.Forms.TextBox textBoxGreen;
        private System.Windows.Forms.TextBox textBoxYellow;
        private System.Windows.Forms.TextBox textBoxOrange;
        private System.Windows.Forms.TextBox textBoxRed;
        private Belrilio.Controls.BelrilioLabel label1;
        private Belrilio.Controls.BelrilioLabel label2;
        private Belrilio.Controls.BelrilioLabel label3;
        private Belrilio.Controls.BelrilioLabel labelUnit1;
        private Belrilio.Controls.BelrilioLabel labelUnit2;
        private Belrilio.Controls.BelrilioLabel labelUnit3;
        private Belrilio.Controls.BelrilioLabel labelUnit4;
        private Belrilio.Controls.BelrilioLabel labelUnit5;
        private Belrilio.Controls.BelrilioLabel labelUnit6;
        private Belrilio.Controls.BelrilioLabel label8;
        /// <summary>
        /// Read-only mirrors of the previous band's upper limit, kept in sync by the TextUpdate
        /// handlers and by PopulateSettings.
        /// </summary>
        private Belrilio.Controls.FineCourseEdit numberBoxGreen2;
        private Belrilio.Controls.FineCourseEdit numberBoxYellow2;
        private Belrilio.Controls.FineCourseEdit numberBoxOrange2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label labelText;
        private Belrilio.Controls.BelrilioComboBox comboMaterial;
    }
}
