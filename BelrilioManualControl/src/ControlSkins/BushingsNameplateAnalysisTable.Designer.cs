namespace Belrilio.ManualControl.ControlSkins {
    partial class BushingsNameplateAnalysisTable {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.tableLayoutPanelBushingsNameplateAnalysis = new System.Windows.Forms.TableLayoutPanel();
            this.labelMeasurement = new Belrilio.Controls.BelrilioLabel();
            this.label50hz30c = new Belrilio.Controls.BelrilioLabel();
            this.label500hz30c = new Belrilio.Controls.BelrilioLabel();
            this.belrilioLabel1 = new Belrilio.Controls.BelrilioLabel();
            this.belrilioLabel4 = new Belrilio.Controls.BelrilioLabel();
            this.belrilioLabelDF50 = new Belrilio.Controls.BelrilioLabel();
            this.belrilioLabelDF500 = new Belrilio.Controls.BelrilioLabel();
            this.labelCap50 = new Belrilio.Controls.BelrilioLabel();
            this.labelCap500 = new Belrilio.Controls.BelrilioLabel();
            this.labelDF50 = new Belrilio.Controls.BelrilioLabel();
            this.labelDF500 = new Belrilio.Controls.BelrilioLabel();
            this.labelCorrected = new Belrilio.Controls.BelrilioLabel();
            this.labelResultsNameplate = new Belrilio.Controls.BelrilioLabel();
            this.labelCorrectedAnalysis = new Belrilio.Controls.BelrilioLabel();
            this.label50Hz20C = new Belrilio.Controls.BelrilioLabel();
            this.labelNameplate50Hz20C = new Belrilio.Controls.BelrilioLabel();
            this.label1Hz20C = new Belrilio.Controls.BelrilioLabel();
            this.belrilioLabel19 = new Belrilio.Controls.BelrilioLabel();
            this.belrilioLabel20 = new Belrilio.Controls.BelrilioLabel();
            this.labelCap5020 = new Belrilio.Controls.BelrilioLabel();
            this.labelCapChange = new Belrilio.Controls.BelrilioLabel();
            this.labelCap120 = new Belrilio.Controls.BelrilioLabel();
            this.belrilioLabelDFCorr50 = new Belrilio.Controls.BelrilioLabel();
            this.belrilioLabelDFChange = new Belrilio.Controls.BelrilioLabel();
            this.belrilioLabelDFCorr1 = new Belrilio.Controls.BelrilioLabel();
            this.labelDF5020 = new Belrilio.Controls.BelrilioLabel();
            this.labelDFChange = new Belrilio.Controls.BelrilioLabel();
            this.labelDF120 = new Belrilio.Controls.BelrilioLabel();
            this.belrilioLabel18 = new Belrilio.Controls.BelrilioLabel();
            this.buttonAnalysis = new Belrilio.Controls.BelrilioButton();
            this.tableLayoutPanelBushingsNameplateAnalysis.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanelBushingsNameplateAnalysis
            // 
            this.tableLayoutPanelBushingsNameplateAnalysis.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanelBushingsNameplateAnalysis.ColumnCount = 5;
            this.tableLayoutPanelBushingsNameplateAnalysis.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanelBushingsNameplateAnalysis.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanelBushingsNameplateAnalysis.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanelBushingsNameplateAnalysis.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanelBushingsNameplateAnalysis.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanelBushingsNameplateAnalysis.Controls.Add(this.labelMeasurement, 0, 0);
            this.tableLayoutPanelBushingsNameplateAnalysis.Controls.Add(this.label50hz30c, 0, 1);
            this.tableLayoutPanelBushingsNameplateAnalysis.Controls.Add(this.label500hz30c, 1, 1);
            this.tableLayoutPanelBushingsNameplateAnalysis.Controls.Add(this.belrilioLabel1, 0, 3);
            this.tableLayoutPanelBushingsNameplateAnalysis.Controls.Add(this.belrilioLabel4, 1, 3);
            this.tableLayoutPanelBushingsNameplateAnalysis.Controls.Add(this.belrilioLabelDF50, 0, 5);
            this.tableLayoutPanelBushingsNameplateAnalysis.Controls.Add(this.belrilioLabelDF500, 1, 5);
            this.tableLayoutPanelBushingsNameplateAnalysis.Controls.Add(this.labelCap50, 0, 4);
            this.tableLayoutPanelBushingsNameplateAnalysis.Controls.Add(this.labelCap500, 1, 4);
            this.tableLayoutPanelBushingsNameplateAnalysis.Controls.Add(this.labelDF50, 0, 6);
            this.tableLayoutPanelBushingsNameplateAnalysis.Controls.Add(this.labelDF500, 1, 6);
            this.tableLayoutPanelBushingsNameplateAnalysis.Controls.Add(this.labelCorrected, 2, 1);
            this.tableLayoutPanelBushingsNameplateAnalysis.Controls.Add(this.labelResultsNameplate, 3, 1);
            this.tableLayoutPanelBushingsNameplateAnalysis.Controls.Add(this.labelCorrectedAnalysis, 4, 1);
            this.tableLayoutPanelBushingsNameplateAnalysis.Controls.Add(this.label50Hz20C, 2, 2);
            this.tableLayoutPanelBushingsNameplateAnalysis.Controls.Add(this.labelNameplate50Hz20C, 3, 2);
            this.tableLayoutPanelBushingsNameplateAnalysis.Controls.Add(this.label1Hz20C, 4, 2);
            this.tableLayoutPanelBushingsNameplateAnalysis.Controls.Add(this.belrilioLabel19, 3, 3);
            this.tableLayoutPanelBushingsNameplateAnalysis.Controls.Add(this.belrilioLabel20, 4, 3);
            this.tableLayoutPanelBushingsNameplateAnalysis.Controls.Add(this.labelCap5020, 2, 4);
            this.tableLayoutPanelBushingsNameplateAnalysis.Controls.Add(this.labelCapChange, 3, 4);
            this.tableLayoutPanelBushingsNameplateAnalysis.Controls.Add(this.labelCap120, 4, 4);
            this.tableLayoutPanelBushingsNameplateAnalysis.Controls.Add(this.belrilioLabelDFCorr50, 2, 5);
            this.tableLayoutPanelBushingsNameplateAnalysis.Controls.Add(this.belrilioLabelDFChange, 3, 5);
            this.tableLayoutPanelBushingsNameplateAnalysis.Controls.Add(this.belrilioLabelDFCorr1, 4, 5);
            this.tableLayoutPanelBushingsNameplateAnalysis.Controls.Add(this.labelDF5020, 2, 6);
            this.tableLayoutPanelBushingsNameplateAnalysis.Controls.Add(this.labelDFChange, 3, 6);
            this.tableLayoutPanelBushingsNameplateAnalysis.Controls.Add(this.labelDF120, 4, 6);
            this.tableLayoutPanelBushingsNameplateAnalysis.Controls.Add(this.belrilioLabel18, 2, 3);
            this.tableLayoutPanelBushingsNameplateAnalysis.Controls.Add(this.buttonAnalysis, 2, 0);
            this.tableLayoutPanelBushingsNameplateAnalysis.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanelBushingsNameplateAnalysis.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelBushingsNameplateAnalysis.Name = "tableLayoutPanelBushingsNameplateAnalysis";
            this.tableLayoutPanelBushingsNameplateAnalysis.RowCount = 8;
            this.tableLayoutPanelBushingsNameplateAnalysis.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.tableLayoutPanelBushingsNameplateAnalysis.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.tableLayoutPanelBushingsNameplateAnalysis.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.tableLayoutPanelBushingsNameplateAnalysis.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.tableLayoutPanelBushingsNameplateAnalysis.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.tableLayoutPanelBushingsNameplateAnalysis.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.tableLayoutPanelBushingsNameplateAnalysis.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.tableLayoutPanelBushingsNameplateAnalysis.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelBushingsNameplateAnalysis.Size = new System.Drawing.Size(514, 229);
            this.tableLayoutPanelBushingsNameplateAnalysis.TabIndex = 0;
            // 
            // labelMeasurement
            // 
            this.labelMeasurement.AutoSize = true;
            this.tableLayoutPanelBushingsNameplateAnalysis.SetColumnSpan(this.labelMeasurement, 2);
            this.labelMeasurement.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelMeasurement.Font = new System.Drawing.Font("Microsoft Sans Serif", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelMeasurement.Location = new System.Drawing.Point(2, 1);
            this.labelMeasurement.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.labelMeasurement.MaxFontScaleSize = 13F;
            this.labelMeasurement.MinFontScaleSize = 9F;
            this.labelMeasurement.Name = "labelMeasurement";
            this.labelMeasurement.OptimalFontSize = 11F;
            this.labelMeasurement.Size = new System.Drawing.Size(201, 23);
            this.labelMeasurement.TabIndex = 0;
            this.labelMeasurement.Text = "Measurement";
            // 
            // label50hz30c
            // 
            this.label50hz30c.AutoSize = true;
            this.label50hz30c.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label50hz30c.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label50hz30c.Location = new System.Drawing.Point(2, 25);
            this.label50hz30c.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.label50hz30c.MaxFontScaleSize = 10F;
            this.label50hz30c.MinFontScaleSize = 0F;
            this.label50hz30c.Name = "label50hz30c";
            this.label50hz30c.OptimalFontSize = 10F;
            this.label50hz30c.Size = new System.Drawing.Size(99, 23);
            this.label50hz30c.TabIndex = 1;
            this.label50hz30c.Text = "@ 50Hz, 30°C";
            this.label50hz30c.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label500hz30c
            // 
            this.label500hz30c.AutoSize = true;
            this.label500hz30c.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label500hz30c.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.913124F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label500hz30c.Location = new System.Drawing.Point(104, 25);
            this.label500hz30c.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.label500hz30c.MaxFontScaleSize = 10F;
            this.label500hz30c.MinFontScaleSize = 0F;
            this.label500hz30c.Name = "label500hz30c";
            this.label500hz30c.OptimalFontSize = 10F;
            this.label500hz30c.Size = new System.Drawing.Size(99, 23);
            this.label500hz30c.TabIndex = 2;
            this.label500hz30c.Text = "@ 500Hz, 30°C";
            this.label500hz30c.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // belrilioLabel1
            // 
            this.belrilioLabel1.AutoSize = true;
            this.belrilioLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.699481F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.belrilioLabel1.Location = new System.Drawing.Point(2, 73);
            this.belrilioLabel1.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.belrilioLabel1.MaxFontScaleSize = 10F;
            this.belrilioLabel1.MinFontScaleSize = 0F;
            this.belrilioLabel1.Name = "belrilioLabel1";
            this.belrilioLabel1.OptimalFontSize = 10F;
            this.belrilioLabel1.Size = new System.Drawing.Size(99, 17);
            this.belrilioLabel1.TabIndex = 3;
            this.belrilioLabel1.Text = "Capacitance (pF)";
            this.belrilioLabel1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // belrilioLabel4
            // 
            this.belrilioLabel4.AutoSize = true;
            this.belrilioLabel4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.699481F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.belrilioLabel4.Location = new System.Drawing.Point(104, 73);
            this.belrilioLabel4.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.belrilioLabel4.MaxFontScaleSize = 10F;
            this.belrilioLabel4.MinFontScaleSize = 0F;
            this.belrilioLabel4.Name = "belrilioLabel4";
            this.belrilioLabel4.OptimalFontSize = 10F;
            this.belrilioLabel4.Size = new System.Drawing.Size(99, 17);
            this.belrilioLabel4.TabIndex = 4;
            this.belrilioLabel4.Text = "Capacitance (pF)";
            this.belrilioLabel4.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // belrilioLabelDF50
            // 
            this.belrilioLabelDF50.AutoSize = true;
            this.belrilioLabelDF50.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.belrilioLabelDF50.Location = new System.Drawing.Point(2, 121);
            this.belrilioLabelDF50.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.belrilioLabelDF50.MaxFontScaleSize = 10F;
            this.belrilioLabelDF50.MinFontScaleSize = 0F;
            this.belrilioLabelDF50.Name = "belrilioLabelDF50";
            this.belrilioLabelDF50.OptimalFontSize = 10F;
            this.belrilioLabelDF50.Size = new System.Drawing.Size(36, 17);
            this.belrilioLabelDF50.TabIndex = 5;
            this.belrilioLabelDF50.Text = "%DF";
            // 
            // belrilioLabelDF500
            // 
            this.belrilioLabelDF500.AutoSize = true;
            this.belrilioLabelDF500.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.belrilioLabelDF500.Location = new System.Drawing.Point(104, 121);
            this.belrilioLabelDF500.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.belrilioLabelDF500.MaxFontScaleSize = 10F;
            this.belrilioLabelDF500.MinFontScaleSize = 0F;
            this.belrilioLabelDF500.Name = "belrilioLabelDF500";
            this.belrilioLabelDF500.OptimalFontSize = 10F;
            this.belrilioLabelDF500.Size = new System.Drawing.Size(36, 17);
            this.belrilioLabelDF500.TabIndex = 6;
            this.belrilioLabelDF500.Text = "%DF";
            // 
            // labelCap50
            // 
            this.labelCap50.AutoSize = true;
            this.labelCap50.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelCap50.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCap50.Location = new System.Drawing.Point(2, 97);
            this.labelCap50.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.labelCap50.MaxFontScaleSize = 10F;
            this.labelCap50.MinFontScaleSize = 0F;
            this.labelCap50.Name = "labelCap50";
            this.labelCap50.OptimalFontSize = 10F;
            this.labelCap50.Size = new System.Drawing.Size(99, 23);
            this.labelCap50.TabIndex = 7;
            this.labelCap50.Text = "---";
            this.labelCap50.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelCap500
            // 
            this.labelCap500.AutoSize = true;
            this.labelCap500.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelCap500.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCap500.Location = new System.Drawing.Point(104, 97);
            this.labelCap500.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.labelCap500.MaxFontScaleSize = 10F;
            this.labelCap500.MinFontScaleSize = 0F;
            this.labelCap500.Name = "labelCap500";
            this.labelCap500.OptimalFontSize = 10F;
            this.labelCap500.Size = new System.Drawing.Size(99, 23);
            this.labelCap500.TabIndex = 8;
            this.labelCap500.Text = "---";
            this.labelCap500.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelDF50
            // 
            this.labelDF50.AutoSize = true;
            this.labelDF50.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelDF50.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDF50.Location = new System.Drawing.Point(2, 145);
            this.labelDF50.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.labelDF50.MaxFontScaleSize = 10F;
            this.labelDF50.MinFontScaleSize = 0F;
            this.labelDF50.Name = "labelDF50";
            this.labelDF50.OptimalFontSize = 10F;
            this.labelDF50.Size = new System.Drawing.Size(99, 23);
            this.labelDF50.TabIndex = 9;
            this.labelDF50.Text = "---";
            this.labelDF50.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelDF500
            // 
            this.labelDF500.AutoSize = true;
            this.labelDF500.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelDF500.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDF500.Location = new System.Drawing.Point(104, 145);
            this.labelDF500.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.labelDF500.MaxFontScaleSize = 10F;
            this.labelDF500.MinFontScaleSize = 0F;
            this.labelDF500.Name = "labelDF500";
            this.labelDF500.OptimalFontSize = 10F;
            this.labelDF500.Size = new System.Drawing.Size(99, 23);
            this.labelDF500.TabIndex = 10;
            this.labelDF500.Text = "---";
            this.labelDF500.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelCorrected
            // 
            this.labelCorrected.AutoSize = true;
            this.labelCorrected.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelCorrected.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCorrected.Location = new System.Drawing.Point(206, 25);
            this.labelCorrected.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.labelCorrected.MaxFontScaleSize = 10F;
            this.labelCorrected.MinFontScaleSize = 0F;
            this.labelCorrected.Name = "labelCorrected";
            this.labelCorrected.OptimalFontSize = 10F;
            this.labelCorrected.Size = new System.Drawing.Size(99, 23);
            this.labelCorrected.TabIndex = 12;
            this.labelCorrected.Text = "Corrected";
            this.labelCorrected.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelResultsNameplate
            // 
            this.labelResultsNameplate.AutoSize = true;
            this.labelResultsNameplate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelResultsNameplate.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.303514F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelResultsNameplate.Location = new System.Drawing.Point(308, 25);
            this.labelResultsNameplate.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.labelResultsNameplate.MaxFontScaleSize = 10F;
            this.labelResultsNameplate.MinFontScaleSize = 0F;
            this.labelResultsNameplate.Name = "labelResultsNameplate";
            this.labelResultsNameplate.OptimalFontSize = 10F;
            this.labelResultsNameplate.Size = new System.Drawing.Size(99, 23);
            this.labelResultsNameplate.TabIndex = 13;
            this.labelResultsNameplate.Text = "Results vs nameplate";
            this.labelResultsNameplate.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelCorrectedAnalysis
            // 
            this.labelCorrectedAnalysis.AutoSize = true;
            this.labelCorrectedAnalysis.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelCorrectedAnalysis.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCorrectedAnalysis.Location = new System.Drawing.Point(410, 25);
            this.labelCorrectedAnalysis.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.labelCorrectedAnalysis.MaxFontScaleSize = 10F;
            this.labelCorrectedAnalysis.MinFontScaleSize = 0F;
            this.labelCorrectedAnalysis.Name = "labelCorrectedAnalysis";
            this.labelCorrectedAnalysis.OptimalFontSize = 10F;
            this.labelCorrectedAnalysis.Size = new System.Drawing.Size(102, 23);
            this.labelCorrectedAnalysis.TabIndex = 14;
            this.labelCorrectedAnalysis.Text = "Corrected";
            this.labelCorrectedAnalysis.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label50Hz20C
            // 
            this.label50Hz20C.AutoSize = true;
            this.label50Hz20C.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label50Hz20C.Location = new System.Drawing.Point(206, 49);
            this.label50Hz20C.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.label50Hz20C.MaxFontScaleSize = 10F;
            this.label50Hz20C.MinFontScaleSize = 0F;
            this.label50Hz20C.Name = "label50Hz20C";
            this.label50Hz20C.OptimalFontSize = 10F;
            this.label50Hz20C.Size = new System.Drawing.Size(96, 17);
            this.label50Hz20C.TabIndex = 15;
            this.label50Hz20C.Text = "@ 50 Hz, 20°C";
            this.label50Hz20C.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelNameplate50Hz20C
            // 
            this.labelNameplate50Hz20C.AutoSize = true;
            this.labelNameplate50Hz20C.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelNameplate50Hz20C.Location = new System.Drawing.Point(308, 49);
            this.labelNameplate50Hz20C.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.labelNameplate50Hz20C.MaxFontScaleSize = 10F;
            this.labelNameplate50Hz20C.MinFontScaleSize = 0F;
            this.labelNameplate50Hz20C.Name = "labelNameplate50Hz20C";
            this.labelNameplate50Hz20C.OptimalFontSize = 10F;
            this.labelNameplate50Hz20C.Size = new System.Drawing.Size(96, 17);
            this.labelNameplate50Hz20C.TabIndex = 16;
            this.labelNameplate50Hz20C.Text = "@ 50 Hz, 20°C";
            this.labelNameplate50Hz20C.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label1Hz20C
            // 
            this.label1Hz20C.AutoSize = true;
            this.label1Hz20C.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1Hz20C.Location = new System.Drawing.Point(410, 49);
            this.label1Hz20C.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.label1Hz20C.MaxFontScaleSize = 10F;
            this.label1Hz20C.MinFontScaleSize = 0F;
            this.label1Hz20C.Name = "label1Hz20C";
            this.label1Hz20C.OptimalFontSize = 10F;
            this.label1Hz20C.Size = new System.Drawing.Size(89, 17);
            this.label1Hz20C.TabIndex = 17;
            this.label1Hz20C.Text = "@ 1 Hz, 20°C";
            this.label1Hz20C.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // belrilioLabel19
            // 
            this.belrilioLabel19.AutoSize = true;
            this.belrilioLabel19.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.185572F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.belrilioLabel19.Location = new System.Drawing.Point(308, 73);
            this.belrilioLabel19.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.belrilioLabel19.MaxFontScaleSize = 10F;
            this.belrilioLabel19.MinFontScaleSize = 0F;
            this.belrilioLabel19.Name = "belrilioLabel19";
            this.belrilioLabel19.OptimalFontSize = 10F;
            this.belrilioLabel19.Size = new System.Drawing.Size(99, 17);
            this.belrilioLabel19.TabIndex = 19;
            this.belrilioLabel19.Text = "Capacitance change (%)";
            this.belrilioLabel19.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // belrilioLabel20
            // 
            this.belrilioLabel20.AutoSize = true;
            this.belrilioLabel20.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.963101F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.belrilioLabel20.Location = new System.Drawing.Point(410, 73);
            this.belrilioLabel20.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.belrilioLabel20.MaxFontScaleSize = 10F;
            this.belrilioLabel20.MinFontScaleSize = 0F;
            this.belrilioLabel20.Name = "belrilioLabel20";
            this.belrilioLabel20.OptimalFontSize = 10F;
            this.belrilioLabel20.Size = new System.Drawing.Size(102, 17);
            this.belrilioLabel20.TabIndex = 20;
            this.belrilioLabel20.Text = "Capacitance (pF)";
            this.belrilioLabel20.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelCap5020
            // 
            this.labelCap5020.AutoSize = true;
            this.labelCap5020.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelCap5020.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCap5020.Location = new System.Drawing.Point(206, 97);
            this.labelCap5020.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.labelCap5020.MaxFontScaleSize = 10F;
            this.labelCap5020.MinFontScaleSize = 0F;
            this.labelCap5020.Name = "labelCap5020";
            this.labelCap5020.OptimalFontSize = 10F;
            this.labelCap5020.Size = new System.Drawing.Size(99, 23);
            this.labelCap5020.TabIndex = 21;
            this.labelCap5020.Text = "---";
            this.labelCap5020.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelCapChange
            // 
            this.labelCapChange.AutoSize = true;
            this.labelCapChange.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelCapChange.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCapChange.Location = new System.Drawing.Point(308, 97);
            this.labelCapChange.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.labelCapChange.MaxFontScaleSize = 10F;
            this.labelCapChange.MinFontScaleSize = 0F;
            this.labelCapChange.Name = "labelCapChange";
            this.labelCapChange.OptimalFontSize = 10F;
            this.labelCapChange.Size = new System.Drawing.Size(99, 23);
            this.labelCapChange.TabIndex = 22;
            this.labelCapChange.Text = "---";
            this.labelCapChange.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelCap120
            // 
            this.labelCap120.AutoSize = true;
            this.labelCap120.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelCap120.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCap120.Location = new System.Drawing.Point(410, 97);
            this.labelCap120.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.labelCap120.MaxFontScaleSize = 10F;
            this.labelCap120.MinFontScaleSize = 0F;
            this.labelCap120.Name = "labelCap120";
            this.labelCap120.OptimalFontSize = 10F;
            this.labelCap120.Size = new System.Drawing.Size(102, 23);
            this.labelCap120.TabIndex = 23;
            this.labelCap120.Text = "---";
            this.labelCap120.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // belrilioLabelDFCorr50
            // 
            this.belrilioLabelDFCorr50.AutoSize = true;
            this.belrilioLabelDFCorr50.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.belrilioLabelDFCorr50.Location = new System.Drawing.Point(206, 121);
            this.belrilioLabelDFCorr50.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.belrilioLabelDFCorr50.MaxFontScaleSize = 10F;
            this.belrilioLabelDFCorr50.MinFontScaleSize = 0F;
            this.belrilioLabelDFCorr50.Name = "belrilioLabelDFCorr50";
            this.belrilioLabelDFCorr50.OptimalFontSize = 10F;
            this.belrilioLabelDFCorr50.Size = new System.Drawing.Size(36, 17);
            this.belrilioLabelDFCorr50.TabIndex = 24;
            this.belrilioLabelDFCorr50.Text = "%DF";
            // 
            // belrilioLabelDFChange
            // 
            this.belrilioLabelDFChange.AutoSize = true;
            this.belrilioLabelDFChange.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.842131F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.belrilioLabelDFChange.Location = new System.Drawing.Point(308, 121);
            this.belrilioLabelDFChange.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.belrilioLabelDFChange.MaxFontScaleSize = 10F;
            this.belrilioLabelDFChange.MinFontScaleSize = 0F;
            this.belrilioLabelDFChange.Name = "belrilioLabelDFChange";
            this.belrilioLabelDFChange.OptimalFontSize = 10F;
            this.belrilioLabelDFChange.Size = new System.Drawing.Size(99, 17);
            this.belrilioLabelDFChange.TabIndex = 25;
            this.belrilioLabelDFChange.Text = "%DF change (%)";
            // 
            // belrilioLabelDFCorr1
            // 
            this.belrilioLabelDFCorr1.AutoSize = true;
            this.belrilioLabelDFCorr1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.belrilioLabelDFCorr1.Location = new System.Drawing.Point(410, 121);
            this.belrilioLabelDFCorr1.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.belrilioLabelDFCorr1.MaxFontScaleSize = 10F;
            this.belrilioLabelDFCorr1.MinFontScaleSize = 0F;
            this.belrilioLabelDFCorr1.Name = "belrilioLabelDFCorr1";
            this.belrilioLabelDFCorr1.OptimalFontSize = 10F;
            this.belrilioLabelDFCorr1.Size = new System.Drawing.Size(36, 17);
            this.belrilioLabelDFCorr1.TabIndex = 26;
            this.belrilioLabelDFCorr1.Text = "%DF";
            // 
            // labelDF5020
            // 
            this.labelDF5020.AutoSize = true;
            this.labelDF5020.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelDF5020.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDF5020.Location = new System.Drawing.Point(206, 145);
            this.labelDF5020.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.labelDF5020.MaxFontScaleSize = 10F;
            this.labelDF5020.MinFontScaleSize = 0F;
            this.labelDF5020.Name = "labelDF5020";
            this.labelDF5020.OptimalFontSize = 10F;
            this.labelDF5020.Size = new System.Drawing.Size(99, 23);
            this.labelDF5020.TabIndex = 27;
            this.labelDF5020.Text = "---";
            this.labelDF5020.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelDFChange
            // 
            this.labelDFChange.AutoSize = true;
            this.labelDFChange.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelDFChange.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDFChange.Location = new System.Drawing.Point(308, 145);
            this.labelDFChange.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.labelDFChange.MaxFontScaleSize = 10F;
            this.labelDFChange.MinFontScaleSize = 0F;
            this.labelDFChange.Name = "labelDFChange";
            this.labelDFChange.OptimalFontSize = 10F;
            this.labelDFChange.Size = new System.Drawing.Size(99, 23);
            this.labelDFChange.TabIndex = 28;
            this.labelDFChange.Text = "---";
            this.labelDFChange.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelDF120
            // 
            this.labelDF120.AutoSize = true;
            this.labelDF120.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelDF120.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDF120.Location = new System.Drawing.Point(410, 145);
            this.labelDF120.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.labelDF120.MaxFontScaleSize = 10F;
            this.labelDF120.MinFontScaleSize = 0F;
            this.labelDF120.Name = "labelDF120";
            this.labelDF120.OptimalFontSize = 10F;
            this.labelDF120.Size = new System.Drawing.Size(102, 23);
            this.labelDF120.TabIndex = 29;
            this.labelDF120.Text = "---";
            this.labelDF120.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // belrilioLabel18
            // 
            this.belrilioLabel18.AutoSize = true;
            this.belrilioLabel18.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.699481F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.belrilioLabel18.Location = new System.Drawing.Point(206, 73);
            this.belrilioLabel18.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.belrilioLabel18.MaxFontScaleSize = 10F;
            this.belrilioLabel18.MinFontScaleSize = 0F;
            this.belrilioLabel18.Name = "belrilioLabel18";
            this.belrilioLabel18.OptimalFontSize = 10F;
            this.belrilioLabel18.Size = new System.Drawing.Size(99, 17);
            this.belrilioLabel18.TabIndex = 18;
            this.belrilioLabel18.Text = "Capacitance (pF)";
            this.belrilioLabel18.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // buttonAnalysis
            // 
            this.buttonAnalysis.AdjustColor = false;
            this.buttonAnalysis.BorderColor = System.Drawing.Color.Empty;
            this.buttonAnalysis.BorderFlashColor = System.Drawing.Color.Empty;
            this.buttonAnalysis.BorderWidth = 0;
            this.buttonAnalysis.Clickable = false;
            this.tableLayoutPanelBushingsNameplateAnalysis.SetColumnSpan(this.buttonAnalysis, 3);
            this.buttonAnalysis.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonAnalysis.Font = new System.Drawing.Font("Microsoft Sans Serif", 13F, System.Drawing.FontStyle.Bold);
            this.buttonAnalysis.Font2 = new System.Drawing.Font("Microsoft Sans Serif", 13F, System.Drawing.FontStyle.Bold);
            this.buttonAnalysis.Location = new System.Drawing.Point(208, 4);
            this.buttonAnalysis.Name = "buttonAnalysis";
            this.buttonAnalysis.Size = new System.Drawing.Size(302, 17);
            this.buttonAnalysis.Split = false;
            this.buttonAnalysis.SplitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.buttonAnalysis.SplitSize = 30;
            this.buttonAnalysis.SplitText = null;
            this.buttonAnalysis.TabIndex = 30;
            this.buttonAnalysis.Text = "Analysis";
            this.buttonAnalysis.Text2 = null;
            this.buttonAnalysis.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonAnalysis.TextFlashColor = System.Drawing.Color.Empty;
            // 
            // BushingsNameplateAnalysisTable
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanelBushingsNameplateAnalysis);
            this.Name = "BushingsNameplateAnalysisTable";
            this.Size = new System.Drawing.Size(514, 247);
            this.tableLayoutPanelBushingsNameplateAnalysis.ResumeLayout(false);
            this.tableLayoutPanelBushingsNameplateAnalysis.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelBushingsNameplateAnalysis;
        private Belrilio.Controls.BelrilioLabel labelMeasurement;
        private Belrilio.Controls.BelrilioLabel label50hz30c;
        private Belrilio.Controls.BelrilioLabel label500hz30c;
        private Belrilio.Controls.BelrilioLabel belrilioLabel1;
        private Belrilio.Controls.BelrilioLabel belrilioLabel4;
        private Belrilio.Controls.BelrilioLabel belrilioLabelDF50;
        private Belrilio.Controls.BelrilioLabel belrilioLabelDF500;
        private Belrilio.Controls.BelrilioLabel labelCap50;
        private Belrilio.Controls.BelrilioLabel labelCap500;
        private Belrilio.Controls.BelrilioLabel labelDF50;
        private Belrilio.Controls.BelrilioLabel labelDF500;
        private Belrilio.Controls.BelrilioLabel labelCorrected;
        private Belrilio.Controls.BelrilioLabel labelResultsNameplate;
        private Belrilio.Controls.BelrilioLabel labelCorrectedAnalysis;
        private Belrilio.Controls.BelrilioLabel label50Hz20C;
        private Belrilio.Controls.BelrilioLabel labelNameplate50Hz20C;
        private Belrilio.Controls.BelrilioLabel label1Hz20C;
        private Belrilio.Controls.BelrilioLabel belrilioLabel19;
        private Belrilio.Controls.BelrilioLabel belrilioLabel20;
        private Belrilio.Controls.BelrilioLabel labelCap5020;
        private Belrilio.Controls.BelrilioLabel labelCapChange;
        private Belrilio.Controls.BelrilioLabel labelCap120;
        private Belrilio.Controls.BelrilioLabel belrilioLabelDFCorr50;
        private Belrilio.Controls.BelrilioLabel belrilioLabelDFChange;
        private Belrilio.Controls.BelrilioLabel belrilioLabelDFCorr1;
        private Belrilio.Controls.BelrilioLabel labelDF5020;
        private Belrilio.Controls.BelrilioLabel labelDFChange;
        private Belrilio.Controls.BelrilioLabel labelDF120;
        private Belrilio.Controls.BelrilioLabel belrilioLabel18;
        private Belrilio.Controls.BelrilioButton buttonAnalysis;
    }
}
