namespace Belrilio.ManualControl.ControlSkins
{
    partial class DCITC1ChannelControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.textDFPF = new System.Windows.Forms.TextBox();
            this.textCap = new System.Windows.Forms.TextBox();
            this.textIR = new System.Windows.Forms.TextBox();
            this.textDAR = new System.Windows.Forms.TextBox();
            this.textPI = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.textCorrectedIR = new System.Windows.Forms.TextBox();
            this.textCorrectedPI = new System.Windows.Forms.TextBox();
            this.textCorrectedDAR = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.belrilioLabel3 = new Belrilio.Controls.BelrilioLabel();
            this.belrilioLabel4 = new Belrilio.Controls.BelrilioLabel();
            this.belrilioLabel5 = new Belrilio.Controls.BelrilioLabel();
            this.belrilioLabel6 = new Belrilio.Controls.BelrilioLabel();
            this.belrilioLabel10 = new Belrilio.Controls.BelrilioLabel();
            this.belrilioLabel11 = new Belrilio.Controls.BelrilioLabel();
            this.belrilioLabel12 = new Belrilio.Controls.BelrilioLabel();
            this.belrilioLabel13 = new Belrilio.Controls.BelrilioLabel();
            this.belrilioLabel14 = new Belrilio.Controls.BelrilioLabel();
            this.belrilioLabel15 = new Belrilio.Controls.BelrilioLabel();
            this.labelMeasurments = new Belrilio.Controls.BelrilioLabel();
            this.labelACResults = new Belrilio.Controls.BelrilioLabel();
            this.labelDCResults = new Belrilio.Controls.BelrilioLabel();
            this.labelAnalysisDCResults = new Belrilio.Controls.BelrilioLabel();
            this.labelMeasFreqTemp = new Belrilio.Controls.BelrilioLabel();
            this.labeDCResultTemp = new Belrilio.Controls.BelrilioLabel();
            this.belrilioLabel16 = new Belrilio.Controls.BelrilioLabel();
            this.labelCapacitance = new Belrilio.Controls.BelrilioLabel();
            this.labelMeasDFPF = new Belrilio.Controls.BelrilioLabel();
            this.labelIR = new Belrilio.Controls.BelrilioLabel();
            this.labelDAR = new Belrilio.Controls.BelrilioLabel();
            this.labelPI = new Belrilio.Controls.BelrilioLabel();
            this.labelCorrectedIR = new Belrilio.Controls.BelrilioLabel();
            this.labelCorrectedDAR = new Belrilio.Controls.BelrilioLabel();
            this.labelCorrectedPI = new Belrilio.Controls.BelrilioLabel();
            this.belrilioLabel2 = new Belrilio.Controls.BelrilioLabel();
            this.belrilioLabel9 = new Belrilio.Controls.BelrilioLabel();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // textDFPF
            // 
            this.textDFPF.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textDFPF.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textDFPF.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Bold);
            this.textDFPF.Location = new System.Drawing.Point(3, 148);
            this.textDFPF.Name = "textDFPF";
            this.textDFPF.ReadOnly = true;
            this.textDFPF.Size = new System.Drawing.Size(289, 24);
            this.textDFPF.TabIndex = 53;
            this.textDFPF.Text = noValue;
            // 
            // textCap
            // 
            this.textCap.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textCap.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textCap.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Bold);
            this.textCap.Location = new System.Drawing.Point(3, 88);
            this.textCap.Name = "textCap";
            this.textCap.ReadOnly = true;
            this.textCap.Size = new System.Drawing.Size(289, 24);
            this.textCap.TabIndex = 55;
            this.textCap.Text = noValue;
            // 
            // textIR
            // 
            this.textIR.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textIR.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textIR.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Bold);
            this.textIR.Location = new System.Drawing.Point(431, 58);
            this.textIR.Name = "textIR";
            this.textIR.ReadOnly = true;
            this.textIR.Size = new System.Drawing.Size(127, 24);
            this.textIR.TabIndex = 57;
            this.textIR.Text = noValue;
            // 
            // textDAR
            // 
            this.textDAR.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textDAR.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textDAR.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Bold);
            this.textDAR.Location = new System.Drawing.Point(431, 88);
            this.textDAR.Name = "textDAR";
            this.textDAR.ReadOnly = true;
            this.textDAR.Size = new System.Drawing.Size(127, 24);
            this.textDAR.TabIndex = 61;
            this.textDAR.Text = noValue;
            // 
            // textPI
            // 
            this.textPI.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textPI.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textPI.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Bold);
            this.textPI.Location = new System.Drawing.Point(431, 118);
            this.textPI.Name = "textPI";
            this.textPI.ReadOnly = true;
            this.textPI.Size = new System.Drawing.Size(127, 24);
            this.textPI.TabIndex = 63;
            this.textPI.Text = noValue;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 6;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35.33569F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15.90106F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15.90106F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15.90106F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.96113F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 7F));
            this.tableLayoutPanel1.Controls.Add(this.labelMeasurments, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelACResults, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelDCResults, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelAnalysisDCResults, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelMeasFreqTemp, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.textPI, 2, 5);
            this.tableLayoutPanel1.Controls.Add(this.labeDCResultTemp, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.belrilioLabel16, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.textDAR, 2, 4);
            this.tableLayoutPanel1.Controls.Add(this.labelCapacitance, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.labelMeasDFPF, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.textIR, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.labelIR, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.labelDAR, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.labelPI, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.textDFPF, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.labelCorrectedIR, 3, 3);
            this.tableLayoutPanel1.Controls.Add(this.labelCorrectedDAR, 3, 4);
            this.tableLayoutPanel1.Controls.Add(this.labelCorrectedPI, 3, 5);
            this.tableLayoutPanel1.Controls.Add(this.textCorrectedIR, 4, 3);
            this.tableLayoutPanel1.Controls.Add(this.textCorrectedPI, 4, 5);
            this.tableLayoutPanel1.Controls.Add(this.textCorrectedDAR, 4, 4);
            this.tableLayoutPanel1.Controls.Add(this.textCap, 0, 4);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 8;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 0F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(844, 193);
            this.tableLayoutPanel1.TabIndex = 65;
            // 
            // textCorrectedIR
            // 
            this.textCorrectedIR.BackColor = System.Drawing.SystemColors.Control;
            this.textCorrectedIR.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textCorrectedIR.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textCorrectedIR.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Bold);
            this.textCorrectedIR.Location = new System.Drawing.Point(697, 58);
            this.textCorrectedIR.Name = "textCorrectedIR";
            this.textCorrectedIR.Size = new System.Drawing.Size(135, 24);
            this.textCorrectedIR.TabIndex = 54;
            this.textCorrectedIR.Text = noValue;
            // 
            // textCorrectedPI
            // 
            this.textCorrectedPI.BackColor = System.Drawing.SystemColors.Control;
            this.textCorrectedPI.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textCorrectedPI.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textCorrectedPI.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Bold);
            this.textCorrectedPI.Location = new System.Drawing.Point(697, 118);
            this.textCorrectedPI.Name = "textCorrectedPI";
            this.textCorrectedPI.Size = new System.Drawing.Size(135, 24);
            this.textCorrectedPI.TabIndex = 54;
            this.textCorrectedPI.Text = noValue;
            // 
            // textCorrectedDAR
            // 
            this.textCorrectedDAR.BackColor = System.Drawing.SystemColors.Control;
            this.textCorrectedDAR.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textCorrectedDAR.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textCorrectedDAR.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Bold);
            this.textCorrectedDAR.Location = new System.Drawing.Point(697, 88);
            this.textCorrectedDAR.Name = "textCorrectedDAR";
            this.textCorrectedDAR.Size = new System.Drawing.Size(135, 24);
            this.textCorrectedDAR.TabIndex = 54;
            this.textCorrectedDAR.Text = noValue;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel2.AutoSize = true;
            this.tableLayoutPanel2.ColumnCount = 6;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35.33569F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15.90106F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15.90106F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15.90106F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.96113F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 14F));
            this.tableLayoutPanel2.Controls.Add(this.belrilioLabel3, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.belrilioLabel4, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.belrilioLabel5, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.belrilioLabel6, 3, 1);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(-217, -354);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 7;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(838, 185);
            this.tableLayoutPanel2.TabIndex = 65;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel3.AutoSize = true;
            this.tableLayoutPanel3.ColumnCount = 6;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35.33569F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15.90106F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15.90106F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15.90106F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.96113F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 14F));
            this.tableLayoutPanel3.Controls.Add(this.belrilioLabel10, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.belrilioLabel11, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.belrilioLabel12, 1, 1);
            this.tableLayoutPanel3.Controls.Add(this.belrilioLabel13, 3, 1);
            this.tableLayoutPanel3.Controls.Add(this.belrilioLabel14, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.belrilioLabel15, 1, 2);
            this.tableLayoutPanel3.Location = new System.Drawing.Point(283, -354);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 7;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(838, 185);
            this.tableLayoutPanel3.TabIndex = 65;
            // 
            // belrilioLabel3
            // 
            this.belrilioLabel3.AutoSize = true;
            this.belrilioLabel3.BackColor = System.Drawing.SystemColors.Control;
            this.belrilioLabel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.07478F, System.Drawing.FontStyle.Bold);
            this.belrilioLabel3.Location = new System.Drawing.Point(3, 0);
            this.belrilioLabel3.MaxFontScaleSize = 100F;
            this.belrilioLabel3.MinFontScaleSize = 10F;
            this.belrilioLabel3.Name = "belrilioLabel3";
            this.belrilioLabel3.OptimalFontSize = 12F;
            this.belrilioLabel3.Size = new System.Drawing.Size(119, 21);
            this.belrilioLabel3.TabIndex = 64;
            this.belrilioLabel3.Text = "Measurements";
            // 
            // belrilioLabel4
            // 
            this.belrilioLabel4.AutoSize = true;
            this.belrilioLabel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.belrilioLabel4.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.belrilioLabel4.Location = new System.Drawing.Point(3, 23);
            this.belrilioLabel4.MaxFontScaleSize = 10F;
            this.belrilioLabel4.MinFontScaleSize = 8F;
            this.belrilioLabel4.Name = "belrilioLabel4";
            this.belrilioLabel4.OptimalFontSize = 10F;
            this.belrilioLabel4.Size = new System.Drawing.Size(285, 20);
            this.belrilioLabel4.TabIndex = 52;
            this.belrilioLabel4.Text = "AC Results";
            this.belrilioLabel4.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // belrilioLabel5
            // 
            this.belrilioLabel5.AutoSize = true;
            this.tableLayoutPanel2.SetColumnSpan(this.belrilioLabel5, 2);
            this.belrilioLabel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.belrilioLabel5.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.belrilioLabel5.Location = new System.Drawing.Point(294, 23);
            this.belrilioLabel5.MaxFontScaleSize = 10F;
            this.belrilioLabel5.MinFontScaleSize = 8F;
            this.belrilioLabel5.Name = "belrilioLabel5";
            this.belrilioLabel5.OptimalFontSize = 10F;
            this.belrilioLabel5.Size = new System.Drawing.Size(256, 20);
            this.belrilioLabel5.TabIndex = 54;
            this.belrilioLabel5.Text = "DC Results";
            this.belrilioLabel5.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // belrilioLabel6
            // 
            this.belrilioLabel6.AutoSize = true;
            this.tableLayoutPanel2.SetColumnSpan(this.belrilioLabel6, 2);
            this.belrilioLabel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.belrilioLabel6.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.belrilioLabel6.Location = new System.Drawing.Point(556, 23);
            this.belrilioLabel6.MaxFontScaleSize = 10F;
            this.belrilioLabel6.MinFontScaleSize = 8F;
            this.belrilioLabel6.Name = "belrilioLabel6";
            this.belrilioLabel6.OptimalFontSize = 10F;
            this.belrilioLabel6.Size = new System.Drawing.Size(264, 20);
            this.belrilioLabel6.TabIndex = 54;
            this.belrilioLabel6.Text = "DC Results";
            this.belrilioLabel6.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // belrilioLabel10
            // 
            this.belrilioLabel10.AutoSize = true;
            this.belrilioLabel10.BackColor = System.Drawing.SystemColors.Control;
            this.belrilioLabel10.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.07478F, System.Drawing.FontStyle.Bold);
            this.belrilioLabel10.Location = new System.Drawing.Point(3, 0);
            this.belrilioLabel10.MaxFontScaleSize = 100F;
            this.belrilioLabel10.MinFontScaleSize = 10F;
            this.belrilioLabel10.Name = "belrilioLabel10";
            this.belrilioLabel10.OptimalFontSize = 12F;
            this.belrilioLabel10.Size = new System.Drawing.Size(119, 21);
            this.belrilioLabel10.TabIndex = 64;
            this.belrilioLabel10.Text = "Measurements";
            // 
            // belrilioLabel11
            // 
            this.belrilioLabel11.AutoSize = true;
            this.belrilioLabel11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.belrilioLabel11.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.belrilioLabel11.Location = new System.Drawing.Point(3, 23);
            this.belrilioLabel11.MaxFontScaleSize = 10F;
            this.belrilioLabel11.MinFontScaleSize = 8F;
            this.belrilioLabel11.Name = "belrilioLabel11";
            this.belrilioLabel11.OptimalFontSize = 10F;
            this.belrilioLabel11.Size = new System.Drawing.Size(285, 20);
            this.belrilioLabel11.TabIndex = 52;
            this.belrilioLabel11.Text = "AC Results";
            this.belrilioLabel11.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // belrilioLabel12
            // 
            this.belrilioLabel12.AutoSize = true;
            this.tableLayoutPanel3.SetColumnSpan(this.belrilioLabel12, 2);
            this.belrilioLabel12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.belrilioLabel12.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.belrilioLabel12.Location = new System.Drawing.Point(294, 23);
            this.belrilioLabel12.MaxFontScaleSize = 10F;
            this.belrilioLabel12.MinFontScaleSize = 8F;
            this.belrilioLabel12.Name = "belrilioLabel12";
            this.belrilioLabel12.OptimalFontSize = 10F;
            this.belrilioLabel12.Size = new System.Drawing.Size(256, 20);
            this.belrilioLabel12.TabIndex = 54;
            this.belrilioLabel12.Text = "DC Results";
            this.belrilioLabel12.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // belrilioLabel13
            // 
            this.belrilioLabel13.AutoSize = true;
            this.tableLayoutPanel3.SetColumnSpan(this.belrilioLabel13, 2);
            this.belrilioLabel13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.belrilioLabel13.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.belrilioLabel13.Location = new System.Drawing.Point(556, 23);
            this.belrilioLabel13.MaxFontScaleSize = 10F;
            this.belrilioLabel13.MinFontScaleSize = 8F;
            this.belrilioLabel13.Name = "belrilioLabel13";
            this.belrilioLabel13.OptimalFontSize = 10F;
            this.belrilioLabel13.Size = new System.Drawing.Size(264, 20);
            this.belrilioLabel13.TabIndex = 54;
            this.belrilioLabel13.Text = "DC Results";
            this.belrilioLabel13.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // belrilioLabel14
            // 
            this.belrilioLabel14.AutoSize = true;
            this.belrilioLabel14.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.belrilioLabel14.Location = new System.Drawing.Point(3, 43);
            this.belrilioLabel14.MaxFontScaleSize = 10F;
            this.belrilioLabel14.MinFontScaleSize = 8F;
            this.belrilioLabel14.Name = "belrilioLabel14";
            this.belrilioLabel14.OptimalFontSize = 10F;
            this.belrilioLabel14.Size = new System.Drawing.Size(185, 17);
            this.belrilioLabel14.TabIndex = 54;
            this.belrilioLabel14.Text = "Capacitance @ 50Hz";
            this.belrilioLabel14.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // belrilioLabel15
            // 
            this.belrilioLabel15.AutoSize = true;
            this.tableLayoutPanel3.SetColumnSpan(this.belrilioLabel15, 2);
            this.belrilioLabel15.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.belrilioLabel15.Location = new System.Drawing.Point(294, 43);
            this.belrilioLabel15.MaxFontScaleSize = 10F;
            this.belrilioLabel15.MinFontScaleSize = 8F;
            this.belrilioLabel15.Name = "belrilioLabel15";
            this.belrilioLabel15.OptimalFontSize = 10F;
            this.belrilioLabel15.Size = new System.Drawing.Size(185, 17);
            this.belrilioLabel15.TabIndex = 54;
            this.belrilioLabel15.Text = "Capacitance @ 50Hz";
            this.belrilioLabel15.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // labelMeasurments
            // 
            this.labelMeasurments.AutoSize = true;
            this.labelMeasurments.BackColor = System.Drawing.SystemColors.Control;
            this.labelMeasurments.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.07478F, System.Drawing.FontStyle.Bold);
            this.labelMeasurments.Location = new System.Drawing.Point(3, 0);
            this.labelMeasurments.MaxFontScaleSize = 100F;
            this.labelMeasurments.MinFontScaleSize = 10F;
            this.labelMeasurments.Name = "labelMeasurments";
            this.labelMeasurments.OptimalFontSize = 12F;
            this.labelMeasurments.Size = new System.Drawing.Size(119, 21);
            this.labelMeasurments.TabIndex = 64;
            this.labelMeasurments.Text = "Measurements";
            // 
            // labelACResults
            // 
            this.labelACResults.AutoSize = true;
            this.labelACResults.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelACResults.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.labelACResults.Location = new System.Drawing.Point(3, 21);
            this.labelACResults.MaxFontScaleSize = 10F;
            this.labelACResults.MinFontScaleSize = 8F;
            this.labelACResults.Name = "labelACResults";
            this.labelACResults.OptimalFontSize = 10F;
            this.labelACResults.Size = new System.Drawing.Size(289, 17);
            this.labelACResults.TabIndex = 52;
            this.labelACResults.Text = "AC Results";
            this.labelACResults.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // labelDCResults
            // 
            this.labelDCResults.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.labelDCResults, 2);
            this.labelDCResults.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelDCResults.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.labelDCResults.Location = new System.Drawing.Point(298, 21);
            this.labelDCResults.MaxFontScaleSize = 10F;
            this.labelDCResults.MinFontScaleSize = 8F;
            this.labelDCResults.Name = "labelDCResults";
            this.labelDCResults.OptimalFontSize = 10F;
            this.labelDCResults.Size = new System.Drawing.Size(260, 17);
            this.labelDCResults.TabIndex = 54;
            this.labelDCResults.Text = "DC Results";
            this.labelDCResults.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // labelAnalysisDCResults
            // 
            this.labelAnalysisDCResults.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.labelAnalysisDCResults, 2);
            this.labelAnalysisDCResults.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelAnalysisDCResults.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.labelAnalysisDCResults.Location = new System.Drawing.Point(564, 21);
            this.labelAnalysisDCResults.MaxFontScaleSize = 10F;
            this.labelAnalysisDCResults.MinFontScaleSize = 8F;
            this.labelAnalysisDCResults.Name = "labelAnalysisDCResults";
            this.labelAnalysisDCResults.OptimalFontSize = 10F;
            this.labelAnalysisDCResults.Size = new System.Drawing.Size(268, 17);
            this.labelAnalysisDCResults.TabIndex = 54;
            this.labelAnalysisDCResults.Text = "DC Results";
            this.labelAnalysisDCResults.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // labelMeasFreqTemp
            // 
            this.labelMeasFreqTemp.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelMeasFreqTemp.AutoSize = true;
            this.labelMeasFreqTemp.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.labelMeasFreqTemp.Location = new System.Drawing.Point(3, 38);
            this.labelMeasFreqTemp.MaxFontScaleSize = 10F;
            this.labelMeasFreqTemp.MinFontScaleSize = 8F;
            this.labelMeasFreqTemp.Name = "labelMeasFreqTemp";
            this.labelMeasFreqTemp.OptimalFontSize = 10F;
            this.labelMeasFreqTemp.Size = new System.Drawing.Size(289, 17);
            this.labelMeasFreqTemp.TabIndex = 54;
            this.labelMeasFreqTemp.Text = "@ 50Hz. 30°C";
            this.labelMeasFreqTemp.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // labeDCResultTemp
            // 
            this.labeDCResultTemp.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labeDCResultTemp.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.labeDCResultTemp, 2);
            this.labeDCResultTemp.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.labeDCResultTemp.Location = new System.Drawing.Point(298, 38);
            this.labeDCResultTemp.MaxFontScaleSize = 10F;
            this.labeDCResultTemp.MinFontScaleSize = 8F;
            this.labeDCResultTemp.Name = "labeDCResultTemp";
            this.labeDCResultTemp.OptimalFontSize = 10F;
            this.labeDCResultTemp.Size = new System.Drawing.Size(260, 17);
            this.labeDCResultTemp.TabIndex = 54;
            this.labeDCResultTemp.Text = "@ 30°C";
            this.labeDCResultTemp.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // belrilioLabel16
            // 
            this.belrilioLabel16.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.belrilioLabel16.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.belrilioLabel16, 2);
            this.belrilioLabel16.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.belrilioLabel16.Location = new System.Drawing.Point(564, 38);
            this.belrilioLabel16.MaxFontScaleSize = 10F;
            this.belrilioLabel16.MinFontScaleSize = 8F;
            this.belrilioLabel16.Name = "belrilioLabel16";
            this.belrilioLabel16.OptimalFontSize = 10F;
            this.belrilioLabel16.Size = new System.Drawing.Size(268, 17);
            this.belrilioLabel16.TabIndex = 54;
            this.belrilioLabel16.Text = "ITC1 corrected to 20°C";
            this.belrilioLabel16.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // labelCapacitance
            // 
            this.labelCapacitance.AutoSize = true;
            this.labelCapacitance.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelCapacitance.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.labelCapacitance.Location = new System.Drawing.Point(3, 55);
            this.labelCapacitance.MaxFontScaleSize = 10F;
            this.labelCapacitance.MinFontScaleSize = 8F;
            this.labelCapacitance.Name = "labelCapacitance";
            this.labelCapacitance.OptimalFontSize = 10F;
            this.labelCapacitance.Size = new System.Drawing.Size(289, 30);
            this.labelCapacitance.TabIndex = 54;
            this.labelCapacitance.Text = "Capacitance (pF)";
            this.labelCapacitance.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelMeasDFPF
            // 
            this.labelMeasDFPF.AutoSize = true;
            this.labelMeasDFPF.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelMeasDFPF.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.labelMeasDFPF.Location = new System.Drawing.Point(3, 115);
            this.labelMeasDFPF.MaxFontScaleSize = 10F;
            this.labelMeasDFPF.MinFontScaleSize = 8F;
            this.labelMeasDFPF.Name = "labelMeasDFPF";
            this.labelMeasDFPF.OptimalFontSize = 10F;
            this.labelMeasDFPF.Size = new System.Drawing.Size(289, 30);
            this.labelMeasDFPF.TabIndex = 54;
            this.labelMeasDFPF.Text = "%DF";
            this.labelMeasDFPF.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelIR
            // 
            this.labelIR.AutoSize = true;
            this.labelIR.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelIR.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.labelIR.Location = new System.Drawing.Point(298, 55);
            this.labelIR.MaxFontScaleSize = 10F;
            this.labelIR.MinFontScaleSize = 8F;
            this.labelIR.Name = "labelIR";
            this.labelIR.OptimalFontSize = 10F;
            this.labelIR.Size = new System.Drawing.Size(127, 30);
            this.labelIR.TabIndex = 54;
            this.labelIR.Text = "IR (60s):";
            this.labelIR.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelDAR
            // 
            this.labelDAR.AutoSize = true;
            this.labelDAR.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelDAR.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.labelDAR.Location = new System.Drawing.Point(298, 85);
            this.labelDAR.MaxFontScaleSize = 10F;
            this.labelDAR.MinFontScaleSize = 8F;
            this.labelDAR.Name = "labelDAR";
            this.labelDAR.OptimalFontSize = 10F;
            this.labelDAR.Size = new System.Drawing.Size(127, 30);
            this.labelDAR.TabIndex = 54;
            this.labelDAR.Text = "DAR:";
            this.labelDAR.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelPI
            // 
            this.labelPI.AutoSize = true;
            this.labelPI.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelPI.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.labelPI.Location = new System.Drawing.Point(298, 115);
            this.labelPI.MaxFontScaleSize = 10F;
            this.labelPI.MinFontScaleSize = 8F;
            this.labelPI.Name = "labelPI";
            this.labelPI.OptimalFontSize = 10F;
            this.labelPI.Size = new System.Drawing.Size(127, 30);
            this.labelPI.TabIndex = 54;
            this.labelPI.Text = "PI:";
            this.labelPI.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelCorrectedIR
            // 
            this.labelCorrectedIR.AutoSize = true;
            this.labelCorrectedIR.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelCorrectedIR.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.labelCorrectedIR.Location = new System.Drawing.Point(564, 55);
            this.labelCorrectedIR.MaxFontScaleSize = 10F;
            this.labelCorrectedIR.MinFontScaleSize = 8F;
            this.labelCorrectedIR.Name = "labelCorrectedIR";
            this.labelCorrectedIR.OptimalFontSize = 10F;
            this.labelCorrectedIR.Size = new System.Drawing.Size(127, 30);
            this.labelCorrectedIR.TabIndex = 54;
            this.labelCorrectedIR.Text = "IR (60s):";
            this.labelCorrectedIR.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelCorrectedDAR
            // 
            this.labelCorrectedDAR.AutoSize = true;
            this.labelCorrectedDAR.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelCorrectedDAR.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.labelCorrectedDAR.Location = new System.Drawing.Point(564, 85);
            this.labelCorrectedDAR.MaxFontScaleSize = 10F;
            this.labelCorrectedDAR.MinFontScaleSize = 8F;
            this.labelCorrectedDAR.Name = "labelCorrectedDAR";
            this.labelCorrectedDAR.OptimalFontSize = 10F;
            this.labelCorrectedDAR.Size = new System.Drawing.Size(127, 30);
            this.labelCorrectedDAR.TabIndex = 54;
            this.labelCorrectedDAR.Text = "DAR:";
            this.labelCorrectedDAR.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelCorrectedPI
            // 
            this.labelCorrectedPI.AutoSize = true;
            this.labelCorrectedPI.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelCorrectedPI.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.labelCorrectedPI.Location = new System.Drawing.Point(564, 115);
            this.labelCorrectedPI.MaxFontScaleSize = 10F;
            this.labelCorrectedPI.MinFontScaleSize = 8F;
            this.labelCorrectedPI.Name = "labelCorrectedPI";
            this.labelCorrectedPI.OptimalFontSize = 10F;
            this.labelCorrectedPI.Size = new System.Drawing.Size(127, 30);
            this.labelCorrectedPI.TabIndex = 54;
            this.labelCorrectedPI.Text = "PI:";
            this.labelCorrectedPI.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // belrilioLabel2
            // 
            this.belrilioLabel2.AutoSize = true;
            this.belrilioLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.belrilioLabel2.Location = new System.Drawing.Point(79, 48);
            this.belrilioLabel2.MaxFontScaleSize = 10F;
            this.belrilioLabel2.MinFontScaleSize = 8F;
            this.belrilioLabel2.Name = "belrilioLabel2";
            this.belrilioLabel2.OptimalFontSize = 10F;
            this.belrilioLabel2.Size = new System.Drawing.Size(146, 17);
            this.belrilioLabel2.TabIndex = 62;
            this.belrilioLabel2.Text = "Polarisation Index (PI)";
            this.belrilioLabel2.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // belrilioLabel9
            // 
            this.belrilioLabel9.AutoSize = true;
            this.belrilioLabel9.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.belrilioLabel9.Location = new System.Drawing.Point(579, 48);
            this.belrilioLabel9.MaxFontScaleSize = 10F;
            this.belrilioLabel9.MinFontScaleSize = 8F;
            this.belrilioLabel9.Name = "belrilioLabel9";
            this.belrilioLabel9.OptimalFontSize = 10F;
            this.belrilioLabel9.Size = new System.Drawing.Size(146, 17);
            this.belrilioLabel9.TabIndex = 62;
            this.belrilioLabel9.Text = "Polarisation Index (PI)";
            this.belrilioLabel9.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // DCITC1ChannelControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.tableLayoutPanel2);
            this.Controls.Add(this.tableLayoutPanel3);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.belrilioLabel2);
            this.Controls.Add(this.belrilioLabel9);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.Name = "DCITC1ChannelControl";
            this.Size = new System.Drawing.Size(844, 193);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox textDFPF;
        private System.Windows.Forms.TextBox textCap;
        private System.Windows.Forms.TextBox textIR;
        private System.Windows.Forms.TextBox textDAR;
        private System.Windows.Forms.TextBox textPI;
        private Belrilio.Controls.BelrilioLabel labelMeasurments;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private Belrilio.Controls.BelrilioLabel labelACResults;
        private Belrilio.Controls.BelrilioLabel labelDCResults;
        private Belrilio.Controls.BelrilioLabel labelAnalysisDCResults;
        private Belrilio.Controls.BelrilioLabel labelMeasFreqTemp;
        private Belrilio.Controls.BelrilioLabel labeDCResultTemp;
        private Belrilio.Controls.BelrilioLabel belrilioLabel16;
        private Belrilio.Controls.BelrilioLabel labelCapacitance;
        private Belrilio.Controls.BelrilioLabel labelMeasDFPF;
        private Belrilio.Controls.BelrilioLabel labelIR;
        private Belrilio.Controls.BelrilioLabel labelDAR;
        private Belrilio.Controls.BelrilioLabel labelPI;
        private Belrilio.Controls.BelrilioLabel labelCorrectedIR;
        private Belrilio.Controls.BelrilioLabel labelCorrectedDAR;
        private Belrilio.Controls.BelrilioLabel labelCorrectedPI;
        private Belrilio.Controls.BelrilioLabel belrilioLabel2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private Belrilio.Controls.BelrilioLabel belrilioLabel3;
        private Belrilio.Controls.BelrilioLabel belrilioLabel4;
        private Belrilio.Controls.BelrilioLabel belrilioLabel5;
        private Belrilio.Controls.BelrilioLabel belrilioLabel6;
        private Belrilio.Controls.BelrilioLabel belrilioLabel9;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private Belrilio.Controls.BelrilioLabel belrilioLabel10;
        private Belrilio.Controls.BelrilioLabel belrilioLabel11;
        private Belrilio.Controls.BelrilioLabel belrilioLabel12;
        private Belrilio.Controls.BelrilioLabel belrilioLabel13;
        private Belrilio.Controls.BelrilioLabel belrilioLabel14;
        private Belrilio.Controls.BelrilioLabel belrilioLabel15;
        private System.Windows.Forms.TextBox textCorrectedPI;
        private System.Windows.Forms.TextBox textCorrectedDAR;
        private System.Windows.Forms.TextBox textCorrectedIR;

    }
}
