namespace Belrilio.ManualControl.Settings
{
    partial class AnalysingSettingsControl1
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.belrilioSquare1 = new Belrilio.Controls.BelrilioSquare(this.components);
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.numberBoxOrange2 = new System.Windows.Forms.TextBox();
            this.labelInsolation = new System.Windows.Forms.Label();
            this.textBoxGreen = new System.Windows.Forms.TextBox();
            this.textBoxYellow = new System.Windows.Forms.TextBox();
            this.labelText = new System.Windows.Forms.Label();
            this.numberBoxYellow2 = new System.Windows.Forms.TextBox();
            this.numberBoxGreen2 = new System.Windows.Forms.TextBox();
            this.labelUnit4 = new Belrilio.Controls.BelrilioLabel();
            this.textBoxRed = new System.Windows.Forms.TextBox();
            this.labelUnit5 = new Belrilio.Controls.BelrilioLabel();
            this.labelUnit6 = new Belrilio.Controls.BelrilioLabel();
            this.numberBoxOrange = new Belrilio.Controls.FineCourseEdit();
            this.numberBoxYellow = new Belrilio.Controls.FineCourseEdit();
            this.numberBoxGreen = new Belrilio.Controls.FineCourseEdit();
            this.belrilioLabel1 = new Belrilio.Controls.BelrilioLabel();
            this.label2 = new Belrilio.Controls.BelrilioLabel();
            this.label3 = new Belrilio.Controls.BelrilioLabel();
            this.label8 = new Belrilio.Controls.BelrilioLabel();
            this.labelUnit1 = new Belrilio.Controls.BelrilioLabel();
            this.labelUnit2 = new Belrilio.Controls.BelrilioLabel();
            this.labelUnit3 = new Belrilio.Controls.BelrilioLabel();
            this.textBoxOrange = new System.Windows.Forms.TextBox();
            this.comboMaterial = new Belrilio.Controls.BelrilioComboBox();
            this.belrilioSquare1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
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
            this.belrilioSquare1.Size = new System.Drawing.Size(595, 199);
            this.belrilioSquare1.TabIndex = 24;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 6;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 41.79567F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 26.16099F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 32.04509F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.numberBoxOrange2, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.labelInsolation, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.textBoxGreen, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.textBoxYellow, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.labelText, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.numberBoxYellow2, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.numberBoxGreen2, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.labelUnit4, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.textBoxRed, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.labelUnit5, 2, 4);
            this.tableLayoutPanel1.Controls.Add(this.labelUnit6, 2, 5);
            this.tableLayoutPanel1.Controls.Add(this.numberBoxOrange, 4, 4);
            this.tableLayoutPanel1.Controls.Add(this.numberBoxYellow, 4, 3);
            this.tableLayoutPanel1.Controls.Add(this.numberBoxGreen, 4, 2);
            this.tableLayoutPanel1.Controls.Add(this.belrilioLabel1, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.label2, 3, 3);
            this.tableLayoutPanel1.Controls.Add(this.label3, 3, 4);
            this.tableLayoutPanel1.Controls.Add(this.label8, 3, 5);
            this.tableLayoutPanel1.Controls.Add(this.labelUnit1, 5, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelUnit2, 5, 3);
            this.tableLayoutPanel1.Controls.Add(this.labelUnit3, 5, 4);
            this.tableLayoutPanel1.Controls.Add(this.textBoxOrange, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.comboMaterial, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 6;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(589, 193);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // numberBoxOrange2
            // 
            this.numberBoxOrange2.AcceptsReturn = true;
            this.numberBoxOrange2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.numberBoxOrange2.Enabled = false;
            this.numberBoxOrange2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numberBoxOrange2.Location = new System.Drawing.Point(203, 149);
            this.numberBoxOrange2.Name = "numberBoxOrange2";
            this.numberBoxOrange2.Size = new System.Drawing.Size(119, 26);
            this.numberBoxOrange2.TabIndex = 37;
            // 
            // labelInsolation
            // 
            this.labelInsolation.AutoSize = true;
            this.labelInsolation.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelInsolation.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelInsolation.Location = new System.Drawing.Point(3, 0);
            this.labelInsolation.Name = "labelInsolation";
            this.labelInsolation.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.labelInsolation.Size = new System.Drawing.Size(104, 30);
            this.labelInsolation.TabIndex = 1;
            this.labelInsolation.Text = "Some Text";
            this.labelInsolation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxGreen
            // 
            this.textBoxGreen.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.textBoxGreen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxGreen.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxGreen.Location = new System.Drawing.Point(3, 53);
            this.textBoxGreen.Name = "textBoxGreen";
            this.textBoxGreen.Size = new System.Drawing.Size(194, 26);
            this.textBoxGreen.TabIndex = 22;
            this.textBoxGreen.Text = "Very good";
            // 
            // textBoxYellow
            // 
            this.textBoxYellow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.textBoxYellow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxYellow.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxYellow.Location = new System.Drawing.Point(3, 85);
            this.textBoxYellow.Name = "textBoxYellow";
            this.textBoxYellow.Size = new System.Drawing.Size(194, 26);
            this.textBoxYellow.TabIndex = 23;
            this.textBoxYellow.Text = "Good";
            // 
            // labelText
            // 
            this.labelText.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.labelText, 6);
            this.labelText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelText.Location = new System.Drawing.Point(2, 30);
            this.labelText.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelText.Name = "labelText";
            this.labelText.Size = new System.Drawing.Size(585, 20);
            this.labelText.TabIndex = 3;
            this.labelText.Text = "DF/PF @ 50 Hz  20C";
            // 
            // numberBoxYellow2
            // 
            this.numberBoxYellow2.AcceptsReturn = true;
            this.numberBoxYellow2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.numberBoxYellow2.Enabled = false;
            this.numberBoxYellow2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numberBoxYellow2.Location = new System.Drawing.Point(203, 117);
            this.numberBoxYellow2.Name = "numberBoxYellow2";
            this.numberBoxYellow2.Size = new System.Drawing.Size(119, 26);
            this.numberBoxYellow2.TabIndex = 36;
            // 
            // numberBoxGreen2
            // 
            this.numberBoxGreen2.AcceptsReturn = true;
            this.numberBoxGreen2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.numberBoxGreen2.Enabled = false;
            this.numberBoxGreen2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numberBoxGreen2.Location = new System.Drawing.Point(203, 85);
            this.numberBoxGreen2.Name = "numberBoxGreen2";
            this.numberBoxGreen2.Size = new System.Drawing.Size(119, 26);
            this.numberBoxGreen2.TabIndex = 35;
            // 
            // labelUnit4
            // 
            this.labelUnit4.AutoSize = true;
            this.labelUnit4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelUnit4.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.labelUnit4.Location = new System.Drawing.Point(328, 82);
            this.labelUnit4.MaxFontScaleSize = 10F;
            this.labelUnit4.MinFontScaleSize = 0F;
            this.labelUnit4.Name = "labelUnit4";
            this.labelUnit4.OptimalFontSize = 10F;
            this.labelUnit4.Size = new System.Drawing.Size(17, 32);
            this.labelUnit4.TabIndex = 38;
            this.labelUnit4.Text = "%";
            this.labelUnit4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxRed
            // 
            this.textBoxRed.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.textBoxRed.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxRed.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxRed.Location = new System.Drawing.Point(3, 149);
            this.textBoxRed.Name = "textBoxRed";
            this.textBoxRed.Size = new System.Drawing.Size(194, 26);
            this.textBoxRed.TabIndex = 39;
            this.textBoxRed.Text = "Wet";
            // 
            // labelUnit5
            // 
            this.labelUnit5.AutoSize = true;
            this.labelUnit5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelUnit5.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.labelUnit5.Location = new System.Drawing.Point(328, 114);
            this.labelUnit5.MaxFontScaleSize = 10F;
            this.labelUnit5.MinFontScaleSize = 0F;
            this.labelUnit5.Name = "labelUnit5";
            this.labelUnit5.OptimalFontSize = 10F;
            this.labelUnit5.Size = new System.Drawing.Size(17, 32);
            this.labelUnit5.TabIndex = 40;
            this.labelUnit5.Text = "%";
            this.labelUnit5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelUnit6
            // 
            this.labelUnit6.AutoSize = true;
            this.labelUnit6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelUnit6.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.labelUnit6.Location = new System.Drawing.Point(328, 146);
            this.labelUnit6.MaxFontScaleSize = 10F;
            this.labelUnit6.MinFontScaleSize = 0F;
            this.labelUnit6.Name = "labelUnit6";
            this.labelUnit6.OptimalFontSize = 10F;
            this.labelUnit6.Size = new System.Drawing.Size(17, 47);
            this.labelUnit6.TabIndex = 41;
            this.labelUnit6.Text = "%";
            this.labelUnit6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numberBoxOrange
            // 
            this.numberBoxOrange.AcceptsReturn = true;
            this.numberBoxOrange.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))));
            this.numberBoxOrange.Dock = System.Windows.Forms.DockStyle.Fill;
            this.numberBoxOrange.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numberBoxOrange.Location = new System.Drawing.Point(414, 117);
            this.numberBoxOrange.MaxValue = 100D;
            this.numberBoxOrange.MinValue = 0D;
            this.numberBoxOrange.Name = "numberBoxOrange";
            this.numberBoxOrange.NeverAllowOverflow = false;
            this.numberBoxOrange.ShowMinMax = false;
            this.numberBoxOrange.Size = new System.Drawing.Size(147, 26);
            this.numberBoxOrange.TabIndex = 44;
            this.numberBoxOrange.Text = "0";
            this.numberBoxOrange.Value = 0D;
            this.numberBoxOrange.TextUpdate += new Belrilio.Controls.TextUpdate(this.numberBoxOrange_TextUpdate);
            // 
            // numberBoxYellow
            // 
            this.numberBoxYellow.AcceptsReturn = true;
            this.numberBoxYellow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.numberBoxYellow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.numberBoxYellow.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numberBoxYellow.Location = new System.Drawing.Point(414, 85);
            this.numberBoxYellow.MaxValue = 100D;
            this.numberBoxYellow.MinValue = 0D;
            this.numberBoxYellow.Name = "numberBoxYellow";
            this.numberBoxYellow.NeverAllowOverflow = false;
            this.numberBoxYellow.ShowMinMax = false;
            this.numberBoxYellow.Size = new System.Drawing.Size(147, 26);
            this.numberBoxYellow.TabIndex = 43;
            this.numberBoxYellow.Text = "0";
            this.numberBoxYellow.Value = 0D;
            this.numberBoxYellow.TextUpdate += new Belrilio.Controls.TextUpdate(this.numberBoxYellow_TextUpdate);
            // 
            // numberBoxGreen
            // 
            this.numberBoxGreen.AcceptsReturn = true;
            this.numberBoxGreen.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.numberBoxGreen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.numberBoxGreen.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numberBoxGreen.Location = new System.Drawing.Point(414, 53);
            this.numberBoxGreen.MaxValue = 100D;
            this.numberBoxGreen.MinValue = 0D;
            this.numberBoxGreen.Name = "numberBoxGreen";
            this.numberBoxGreen.NeverAllowOverflow = false;
            this.numberBoxGreen.ShowMinMax = false;
            this.numberBoxGreen.Size = new System.Drawing.Size(147, 26);
            this.numberBoxGreen.TabIndex = 42;
            this.numberBoxGreen.Text = "0";
            this.numberBoxGreen.Value = 0D;
            this.numberBoxGreen.TextUpdate += new Belrilio.Controls.TextUpdate(this.numberBoxGreen_TextUpdate);
            // 
            // belrilioLabel1
            // 
            this.belrilioLabel1.AutoSize = true;
            this.belrilioLabel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.belrilioLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.belrilioLabel1.Location = new System.Drawing.Point(351, 50);
            this.belrilioLabel1.MaxFontScaleSize = 10F;
            this.belrilioLabel1.MinFontScaleSize = 0F;
            this.belrilioLabel1.Name = "belrilioLabel1";
            this.belrilioLabel1.OptimalFontSize = 10F;
            this.belrilioLabel1.Size = new System.Drawing.Size(57, 32);
            this.belrilioLabel1.TabIndex = 45;
            this.belrilioLabel1.Text = "Data <";
            this.belrilioLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.label2.Location = new System.Drawing.Point(351, 82);
            this.label2.MaxFontScaleSize = 10F;
            this.label2.MinFontScaleSize = 0F;
            this.label2.Name = "label2";
            this.label2.OptimalFontSize = 10F;
            this.label2.Size = new System.Drawing.Size(57, 32);
            this.label2.TabIndex = 46;
            this.label2.Text = "≤ Data <";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.label3.Location = new System.Drawing.Point(351, 114);
            this.label3.MaxFontScaleSize = 10F;
            this.label3.MinFontScaleSize = 0F;
            this.label3.Name = "label3";
            this.label3.OptimalFontSize = 10F;
            this.label3.Size = new System.Drawing.Size(57, 32);
            this.label3.TabIndex = 47;
            this.label3.Text = "≤ Data <";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.label8.Location = new System.Drawing.Point(351, 146);
            this.label8.MaxFontScaleSize = 10F;
            this.label8.MinFontScaleSize = 0F;
            this.label8.Name = "label8";
            this.label8.OptimalFontSize = 10F;
            this.label8.Size = new System.Drawing.Size(57, 47);
            this.label8.TabIndex = 48;
            this.label8.Text = "≤ Data";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelUnit1
            // 
            this.labelUnit1.AutoSize = true;
            this.labelUnit1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelUnit1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.labelUnit1.Location = new System.Drawing.Point(567, 50);
            this.labelUnit1.MaxFontScaleSize = 10F;
            this.labelUnit1.MinFontScaleSize = 0F;
            this.labelUnit1.Name = "labelUnit1";
            this.labelUnit1.OptimalFontSize = 10F;
            this.labelUnit1.Size = new System.Drawing.Size(19, 32);
            this.labelUnit1.TabIndex = 49;
            this.labelUnit1.Text = "%";
            this.labelUnit1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelUnit2
            // 
            this.labelUnit2.AutoSize = true;
            this.labelUnit2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelUnit2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.labelUnit2.Location = new System.Drawing.Point(567, 82);
            this.labelUnit2.MaxFontScaleSize = 10F;
            this.labelUnit2.MinFontScaleSize = 0F;
            this.labelUnit2.Name = "labelUnit2";
            this.labelUnit2.OptimalFontSize = 10F;
            this.labelUnit2.Size = new System.Drawing.Size(19, 32);
            this.labelUnit2.TabIndex = 50;
            this.labelUnit2.Text = "%";
            this.labelUnit2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelUnit3
            // 
            this.labelUnit3.AutoSize = true;
            this.labelUnit3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelUnit3.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.labelUnit3.Location = new System.Drawing.Point(567, 114);
            this.labelUnit3.MaxFontScaleSize = 10F;
            this.labelUnit3.MinFontScaleSize = 0F;
            this.labelUnit3.Name = "labelUnit3";
            this.labelUnit3.OptimalFontSize = 10F;
            this.labelUnit3.Size = new System.Drawing.Size(19, 32);
            this.labelUnit3.TabIndex = 51;
            this.labelUnit3.Text = "%";
            this.labelUnit3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxOrange
            // 
            this.textBoxOrange.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))));
            this.textBoxOrange.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxOrange.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxOrange.Location = new System.Drawing.Point(3, 117);
            this.textBoxOrange.Name = "textBoxOrange";
            this.textBoxOrange.Size = new System.Drawing.Size(194, 26);
            this.textBoxOrange.TabIndex = 24;
            this.textBoxOrange.Text = "Medium";
            // 
            // comboMaterial
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.comboMaterial, 5);
            this.comboMaterial.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboMaterial.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboMaterial.FormattingEnabled = true;
            this.comboMaterial.Location = new System.Drawing.Point(203, 3);
            this.comboMaterial.Name = "comboMaterial";
            this.comboMaterial.Size = new System.Drawing.Size(383, 28);
            this.comboMaterial.TabIndex = 1;
            this.comboMaterial.SelectedIndexChanged += new System.EventHandler(this.comboMaterial_SelectedIndexChanged);
            // 
            // AnalysingSettingsControl1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.belrilioSquare1);
            this.MinimumSize = new System.Drawing.Size(0, 167);
            this.Name = "AnalysingSettingsControl1";
            this.Size = new System.Drawing.Size(595, 199);
            this.belrilioSquare1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Belrilio.Controls.BelrilioSquare belrilioSquare1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label labelInsolation;
        private Belrilio.Controls.BelrilioComboBox comboMaterial;
        private System.Windows.Forms.Label labelText;
        private System.Windows.Forms.TextBox textBoxGreen;
        private System.Windows.Forms.TextBox textBoxYellow;
        private System.Windows.Forms.TextBox textBoxOrange;
        private System.Windows.Forms.TextBox numberBoxGreen2;
        private System.Windows.Forms.TextBox numberBoxYellow2;
        private System.Windows.Forms.TextBox numberBoxOrange2;
        private Belrilio.Controls.BelrilioLabel labelUnit4;
        private System.Windows.Forms.TextBox textBoxRed;
        private Belrilio.Controls.BelrilioLabel labelUnit5;
        private Belrilio.Controls.BelrilioLabel labelUnit6;
        private Belrilio.Controls.FineCourseEdit numberBoxGreen;
        private Belrilio.Controls.FineCourseEdit numberBoxOrange;
        private Belrilio.Controls.FineCourseEdit numberBoxYellow;
        private Belrilio.Controls.BelrilioLabel belrilioLabel1;
        private Belrilio.Controls.BelrilioLabel label2;
        private Belrilio.Controls.BelrilioLabel label3;
        private Belrilio.Controls.BelrilioLabel label8;
        private Belrilio.Controls.BelrilioLabel labelUnit1;
        private Belrilio.Controls.BelrilioLabel labelUnit2;
        private Belrilio.Controls.BelrilioLabel labelUnit3;
    }
}
