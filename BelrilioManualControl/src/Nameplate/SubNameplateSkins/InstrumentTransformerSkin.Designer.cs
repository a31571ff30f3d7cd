namespace Belrilio.ManualControl.Nameplate.SubNameplateSkins
{
    partial class InstrumentTransformerSkin
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label labelManufacturer;
        private System.Windows.Forms.Label labelVoltage;
        private System.Windows.Forms.Label labelYear;
        private System.Windows.Forms.Label labelSerial;
        private System.Windows.Forms.Label labelType;
        private System.Windows.Forms.TextBox textManufacturer;
        private System.Windows.Forms.TextBox textKV;
        private System.Windows.Forms.TextBox textYear;
        private System.Windows.Forms.TextBox textSerial;
        private System.Windows.Forms.TextBox textType;
        private System.Windows.Forms.Label labelDesignation;
        private System.Windows.Forms.TextBox textDesignation;
        private System.Windows.Forms.Label labelFrequency;
        private System.Windows.Forms.TextBox textFrequency;
        private System.Windows.Forms.Label labelCoolingClass;
        private System.Windows.Forms.Label labelDesign;
        private System.Windows.Forms.TextBox textDesign;
        private Belrilio.Controls.BelrilioComboBox comboCoolingClass;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox InsulationTypecomboBox1;
        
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
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.labelFrequency = new System.Windows.Forms.Label();
            this.textFrequency = new System.Windows.Forms.TextBox();
            this.labelCoolingClass = new System.Windows.Forms.Label();
            this.labelVoltage = new System.Windows.Forms.Label();
            this.labelDesign = new System.Windows.Forms.Label();
            this.labelYear = new System.Windows.Forms.Label();
            this.labelSerial = new System.Windows.Forms.Label();
            this.labelType = new System.Windows.Forms.Label();
            this.textKV = new System.Windows.Forms.TextBox();
            this.textYear = new System.Windows.Forms.TextBox();
            this.textSerial = new System.Windows.Forms.TextBox();
            this.textType = new System.Windows.Forms.TextBox();
            this.labelDesignation = new System.Windows.Forms.Label();
            this.textDesignation = new System.Windows.Forms.TextBox();
            this.labelManufacturer = new System.Windows.Forms.Label();
            this.textManufacturer = new System.Windows.Forms.TextBox();
            this.textDesign = new System.Windows.Forms.TextBox();
            this.comboCoolingClass = new Belrilio.Controls.BelrilioComboBox();
            this.InsulationTypecomboBox1 = new System.Windows.Forms.ComboBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 6;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.labelFrequency, 4, 3);
            this.tableLayoutPanel1.Controls.Add(this.textFrequency, 5, 3);
            this.tableLayoutPanel1.Controls.Add(this.labelCoolingClass, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.labelVoltage, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelDesign, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelYear, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelSerial, 4, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelType, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.textKV, 5, 0);
            this.tableLayoutPanel1.Controls.Add(this.textYear, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.textSerial, 5, 2);
            this.tableLayoutPanel1.Controls.Add(this.textType, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.labelDesignation, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.textDesignation, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelManufacturer, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.textManufacturer, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.textDesign, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.comboCoolingClass, 3, 3);
            this.tableLayoutPanel1.Controls.Add(this.InsulationTypecomboBox1, 1, 4);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 6;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1207, 155);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Location = new System.Drawing.Point(4, 108);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(116, 27);
            this.label1.TabIndex = 14;
            this.label1.Text = "Insulation Type";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelFrequency
            // 
            this.labelFrequency.AutoSize = true;
            this.labelFrequency.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelFrequency.Location = new System.Drawing.Point(822, 72);
            this.labelFrequency.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelFrequency.Name = "labelFrequency";
            this.labelFrequency.Size = new System.Drawing.Size(84, 36);
            this.labelFrequency.TabIndex = 7;
            this.labelFrequency.Text = "Frequency";
            this.labelFrequency.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textFrequency
            // 
            this.textFrequency.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textFrequency.Location = new System.Drawing.Point(914, 77);
            this.textFrequency.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.textFrequency.Name = "textFrequency";
            this.textFrequency.Size = new System.Drawing.Size(289, 26);
            this.textFrequency.TabIndex = 11;
            // 
            // labelCoolingClass
            // 
            this.labelCoolingClass.AutoSize = true;
            this.labelCoolingClass.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelCoolingClass.Location = new System.Drawing.Point(425, 72);
            this.labelCoolingClass.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelCoolingClass.Name = "labelCoolingClass";
            this.labelCoolingClass.Size = new System.Drawing.Size(92, 36);
            this.labelCoolingClass.TabIndex = 5;
            this.labelCoolingClass.Text = "Class";
            this.labelCoolingClass.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelVoltage
            // 
            this.labelVoltage.AutoSize = true;
            this.labelVoltage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelVoltage.Location = new System.Drawing.Point(822, 0);
            this.labelVoltage.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelVoltage.Name = "labelVoltage";
            this.labelVoltage.Size = new System.Drawing.Size(84, 36);
            this.labelVoltage.TabIndex = 1;
            this.labelVoltage.Text = "Voltage";
            this.labelVoltage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelDesign
            // 
            this.labelDesign.AutoSize = true;
            this.labelDesign.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelDesign.Location = new System.Drawing.Point(425, 0);
            this.labelDesign.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelDesign.Name = "labelDesign";
            this.labelDesign.Size = new System.Drawing.Size(92, 36);
            this.labelDesign.TabIndex = 1;
            this.labelDesign.Text = "Design";
            this.labelDesign.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelYear
            // 
            this.labelYear.AutoSize = true;
            this.labelYear.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelYear.Location = new System.Drawing.Point(425, 36);
            this.labelYear.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelYear.Name = "labelYear";
            this.labelYear.Size = new System.Drawing.Size(92, 36);
            this.labelYear.TabIndex = 0;
            this.labelYear.Text = "Year of Mfr.";
            this.labelYear.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelSerial
            // 
            this.labelSerial.AutoSize = true;
            this.labelSerial.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelSerial.Location = new System.Drawing.Point(822, 36);
            this.labelSerial.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelSerial.Name = "labelSerial";
            this.labelSerial.Size = new System.Drawing.Size(84, 36);
            this.labelSerial.TabIndex = 0;
            this.labelSerial.Text = "Serial No.";
            this.labelSerial.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelType
            // 
            this.labelType.AutoSize = true;
            this.labelType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelType.Location = new System.Drawing.Point(4, 72);
            this.labelType.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelType.Name = "labelType";
            this.labelType.Size = new System.Drawing.Size(116, 36);
            this.labelType.TabIndex = 1;
            this.labelType.Text = "Type";
            this.labelType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textKV
            // 
            this.textKV.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textKV.Location = new System.Drawing.Point(914, 5);
            this.textKV.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.textKV.Name = "textKV";
            this.textKV.Size = new System.Drawing.Size(289, 26);
            this.textKV.TabIndex = 3;
            // 
            // textYear
            // 
            this.textYear.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textYear.Location = new System.Drawing.Point(525, 41);
            this.textYear.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.textYear.Name = "textYear";
            this.textYear.Size = new System.Drawing.Size(289, 26);
            this.textYear.TabIndex = 7;
            // 
            // textSerial
            // 
            this.textSerial.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textSerial.Location = new System.Drawing.Point(914, 41);
            this.textSerial.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.textSerial.Name = "textSerial";
            this.textSerial.Size = new System.Drawing.Size(289, 26);
            this.textSerial.TabIndex = 8;
            // 
            // textType
            // 
            this.textType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textType.Location = new System.Drawing.Point(128, 77);
            this.textType.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.textType.Name = "textType";
            this.textType.Size = new System.Drawing.Size(289, 26);
            this.textType.TabIndex = 9;
            // 
            // labelDesignation
            // 
            this.labelDesignation.AutoSize = true;
            this.labelDesignation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelDesignation.Location = new System.Drawing.Point(4, 0);
            this.labelDesignation.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelDesignation.Name = "labelDesignation";
            this.labelDesignation.Size = new System.Drawing.Size(116, 36);
            this.labelDesignation.TabIndex = 3;
            this.labelDesignation.Text = "Designation";
            this.labelDesignation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textDesignation
            // 
            this.textDesignation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textDesignation.Location = new System.Drawing.Point(128, 5);
            this.textDesignation.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.textDesignation.Name = "textDesignation";
            this.textDesignation.Size = new System.Drawing.Size(289, 26);
            this.textDesignation.TabIndex = 0;
            // 
            // labelManufacturer
            // 
            this.labelManufacturer.AutoSize = true;
            this.labelManufacturer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelManufacturer.Location = new System.Drawing.Point(4, 36);
            this.labelManufacturer.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelManufacturer.Name = "labelManufacturer";
            this.labelManufacturer.Size = new System.Drawing.Size(116, 36);
            this.labelManufacturer.TabIndex = 0;
            this.labelManufacturer.Text = "Manufacturer";
            this.labelManufacturer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textManufacturer
            // 
            this.textManufacturer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textManufacturer.Location = new System.Drawing.Point(128, 41);
            this.textManufacturer.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.textManufacturer.Name = "textManufacturer";
            this.textManufacturer.Size = new System.Drawing.Size(289, 26);
            this.textManufacturer.TabIndex = 6;
            // 
            // textDesign
            // 
            this.textDesign.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textDesign.Location = new System.Drawing.Point(524, 3);
            this.textDesign.Name = "textDesign";
            this.textDesign.Size = new System.Drawing.Size(291, 26);
            this.textDesign.TabIndex = 12;
            // 
            // comboCoolingClass
            // 
            this.comboCoolingClass.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboCoolingClass.FormattingEnabled = true;
            this.comboCoolingClass.Location = new System.Drawing.Point(524, 75);
            this.comboCoolingClass.Name = "comboCoolingClass";
            this.comboCoolingClass.Size = new System.Drawing.Size(291, 28);
            this.comboCoolingClass.TabIndex = 13;
            // 
            // InsulationTypecomboBox1
            // 
            this.InsulationTypecomboBox1.FormattingEnabled = true;
            this.InsulationTypecomboBox1.Location = new System.Drawing.Point(127, 111);
            this.InsulationTypecomboBox1.Name = "InsulationTypecomboBox1";
            this.InsulationTypecomboBox1.Size = new System.Drawing.Size(286, 28);
            this.InsulationTypecomboBox1.TabIndex = 15;
            this.InsulationTypecomboBox1.SelectedIndexChanged += new System.EventHandler(this.InsulationTypecomboBox1_SelectedIndexChanged);
            // 
            // InstrumentTransformerSkin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "InstrumentTransformerSkin";
            this.Size = new System.Drawing.Size(1207, 155);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
