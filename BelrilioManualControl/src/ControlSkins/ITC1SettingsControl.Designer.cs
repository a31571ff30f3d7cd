namespace Belrilio.ManualControl.ControlSkins
{
	partial class ITC1SettingsControl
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

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.belrilioSquare1 = new Belrilio.Controls.BelrilioSquare(this.components);
			this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
			this.labelAnalysisView = new Belrilio.Controls.BelrilioLabel();
			this.comboAnalysisView = new System.Windows.Forms.ComboBox();
			this.labelStopFreq = new Belrilio.Controls.BelrilioLabel();
			this.textTemperature = new System.Windows.Forms.TextBox();
			this.textVoltage = new System.Windows.Forms.TextBox();
			this.labelTemp = new Belrilio.Controls.BelrilioLabel();
			this.labelVoltage = new Belrilio.Controls.BelrilioLabel();
			this.comboMode = new Belrilio.Controls.BelrilioButton();
			this.comboStopFreq = new System.Windows.Forms.ComboBox();
			this.labelMode = new Belrilio.Controls.BelrilioLabel();
			this.panel1 = new System.Windows.Forms.Panel();
			this.labelSettings = new Belrilio.Controls.BelrilioLabel();
			this.color = new SweepColorControl();
			this.belrilioSquare1.SuspendLayout();
			this.tableLayoutPanel2.SuspendLayout();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// belrilioSquare1
			// 
			this.belrilioSquare1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.belrilioSquare1.BorderColor = System.Drawing.Color.Black;
			this.belrilioSquare1.Controls.Add(this.tableLayoutPanel2);
			this.belrilioSquare1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
			this.belrilioSquare1.Location = new System.Drawing.Point(0, 0);
			this.belrilioSquare1.Margin = new System.Windows.Forms.Padding(0);
			this.belrilioSquare1.Name = "belrilioSquare1";
			this.belrilioSquare1.Padding = new System.Windows.Forms.Padding(3);
			this.belrilioSquare1.RoundCorners = Belrilio.Controls.Corners.TopLeft | Belrilio.Controls.Corners.TopRight | Belrilio.Controls.Corners.BottomLeft | Belrilio.Controls.Corners.BottomRight;
			this.belrilioSquare1.Size = new System.Drawing.Size(200, 207);
			this.belrilioSquare1.TabIndex = 41;
			// 
			// tableLayoutPanel2
			// 
			this.tableLayoutPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.tableLayoutPanel2.ColumnCount = 2;
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel2.Controls.Add(this.labelAnalysisView, 0, 5);
			this.tableLayoutPanel2.Controls.Add(this.comboAnalysisView, 1, 5);
			this.tableLayoutPanel2.Controls.Add(this.labelStopFreq, 0, 1);
			this.tableLayoutPanel2.Controls.Add(this.textTemperature, 1, 4);
			this.tableLayoutPanel2.Controls.Add(this.textVoltage, 1, 3);
			this.tableLayoutPanel2.Controls.Add(this.labelTemp, 0, 4);
			this.tableLayoutPanel2.Controls.Add(this.labelVoltage, 0, 3);
			this.tableLayoutPanel2.Controls.Add(this.comboMode, 1, 2);
			this.tableLayoutPanel2.Controls.Add(this.comboStopFreq, 1, 1);
			this.tableLayoutPanel2.Controls.Add(this.labelMode, 0, 2);
			this.tableLayoutPanel2.Controls.Add(this.panel1, 0, 0);
			this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 3);
			this.tableLayoutPanel2.Name = "tableLayoutPanel2";
			this.tableLayoutPanel2.RowCount = 6;
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanel2.Size = new System.Drawing.Size(191, 198);
			this.tableLayoutPanel2.TabIndex = 0;
			// 
			// labelAnalysisView
			// 
			this.labelAnalysisView.AutoSize = true;
			this.labelAnalysisView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelAnalysisView.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
			this.labelAnalysisView.Location = new System.Drawing.Point(3, 163);
			this.labelAnalysisView.MaxFontScaleSize = 12F;
			this.labelAnalysisView.MinFontScaleSize = 10F;
			this.labelAnalysisView.Name = "labelAnalysisView";
			this.labelAnalysisView.OptimalFontSize = 12F;
			this.labelAnalysisView.Size = new System.Drawing.Size(134, 35);
			this.labelAnalysisView.TabIndex = 47;
			this.labelAnalysisView.Text = "Analysis";
			this.labelAnalysisView.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// comboAnalysisView
			// 
			this.comboAnalysisView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.comboAnalysisView.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboAnalysisView.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.comboAnalysisView.Items.AddRange(new object[] {
			"None",
			"ITC1",
			"Moisture"});
			this.comboAnalysisView.Location = new System.Drawing.Point(143, 166);
			this.comboAnalysisView.Name = "comboAnalysisView";
			this.comboAnalysisView.Size = new System.Drawing.Size(45, 28);
			this.comboAnalysisView.TabIndex = 48;
			// 
			// labelStopFreq
			// 
			this.labelStopFreq.AutoSize = true;
			this.labelStopFreq.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelStopFreq.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
			this.labelStopFreq.Location = new System.Drawing.Point(3, 31);
			this.labelStopFreq.MaxFontScaleSize = 12F;
			this.labelStopFreq.MinFontScaleSize = 10F;
			this.labelStopFreq.Name = "labelStopFreq";
			this.labelStopFreq.OptimalFontSize = 12F;
			this.labelStopFreq.Size = new System.Drawing.Size(134, 34);
			this.labelStopFreq.TabIndex = 42;
			this.labelStopFreq.Text = "Stop frequency";
			this.labelStopFreq.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textTemperature
			// 
			this.textTemperature.Dock = System.Windows.Forms.DockStyle.Fill;
			this.textTemperature.Location = new System.Drawing.Point(143, 134);
			this.textTemperature.Name = "textTemperature";
			this.textTemperature.Size = new System.Drawing.Size(45, 26);
			this.textTemperature.TabIndex = 41;
			this.textTemperature.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// textVoltage
			// 
			this.textVoltage.Dock = System.Windows.Forms.DockStyle.Fill;
			this.textVoltage.Location = new System.Drawing.Point(143, 102);
			this.textVoltage.Name = "textVoltage";
			this.textVoltage.Size = new System.Drawing.Size(45, 26);
			this.textVoltage.TabIndex = 39;
			this.textVoltage.Text = "140";
			this.textVoltage.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// labelTemp
			// 
			this.labelTemp.AutoSize = true;
			this.labelTemp.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelTemp.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
			this.labelTemp.Location = new System.Drawing.Point(3, 131);
			this.labelTemp.MaxFontScaleSize = 12F;
			this.labelTemp.MinFontScaleSize = 10F;
			this.labelTemp.Name = "labelTemp";
			this.labelTemp.OptimalFontSize = 12F;
			this.labelTemp.Size = new System.Drawing.Size(134, 32);
			this.labelTemp.TabIndex = 40;
			this.labelTemp.Text = "Temperature (°C)";
			this.labelTemp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelVoltage
			// 
			this.labelVoltage.AutoSize = true;
			this.labelVoltage.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelVoltage.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
			this.labelVoltage.Location = new System.Drawing.Point(3, 99);
			this.labelVoltage.MaxFontScaleSize = 12F;
			this.labelVoltage.MinFontScaleSize = 10F;
			this.labelVoltage.Name = "labelVoltage";
			this.labelVoltage.OptimalFontSize = 12F;
			this.labelVoltage.Size = new System.Drawing.Size(134, 32);
			this.labelVoltage.TabIndex = 2;
			this.labelVoltage.Text = "Voltage (Vrms)";
			this.labelVoltage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// comboMode
			// 
			this.comboMode.AdjustColor = false;
			this.comboMode.BorderColor = System.Drawing.Color.Black;
			this.comboMode.BorderFlashColor = System.Drawing.Color.Empty;
			this.comboMode.Dock = System.Windows.Forms.DockStyle.Fill;
			this.comboMode.Font2 = new System.Drawing.Font("Microsoft Sans Serif", 12F);
			this.comboMode.Location = new System.Drawing.Point(143, 68);
			this.comboMode.Name = "comboMode";
			this.comboMode.RoundCorners = Belrilio.Controls.Corners.TopLeft | Belrilio.Controls.Corners.TopRight | Belrilio.Controls.Corners.BottomLeft | Belrilio.Controls.Corners.BottomRight;
			this.comboMode.Size = new System.Drawing.Size(45, 28);
			this.comboMode.Split = false;
			this.comboMode.SplitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.comboMode.SplitSize = 30;
			this.comboMode.SplitText = null;
			this.comboMode.TabIndex = 38;
			this.comboMode.Text2 = "...";
			this.comboMode.TextAlign2 = System.Drawing.ContentAlignment.MiddleRight;
			this.comboMode.TextFlashColor = System.Drawing.Color.Empty;
			// 
			// comboStopFreq
			// 
			this.comboStopFreq.Dock = System.Windows.Forms.DockStyle.Fill;
			this.comboStopFreq.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboStopFreq.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.comboStopFreq.FormattingEnabled = true;
			this.comboStopFreq.Location = new System.Drawing.Point(143, 34);
			this.comboStopFreq.Name = "comboStopFreq";
			this.comboStopFreq.Size = new System.Drawing.Size(45, 28);
			this.comboStopFreq.TabIndex = 38;
			// 
			// labelMode
			// 
			this.labelMode.AutoSize = true;
			this.labelMode.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
			this.labelMode.Location = new System.Drawing.Point(3, 65);
			this.labelMode.MaxFontScaleSize = 12F;
			this.labelMode.MinFontScaleSize = 10F;
			this.labelMode.Name = "labelMode";
			this.labelMode.OptimalFontSize = 12F;
			this.labelMode.Size = new System.Drawing.Size(134, 34);
			this.labelMode.TabIndex = 3;
			this.labelMode.Text = "Test mode";
			this.labelMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panel1
			// 
			this.tableLayoutPanel2.SetColumnSpan(this.panel1, 2);
			this.panel1.Controls.Add(this.labelSettings);
			this.panel1.Controls.Add(this.color);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(3, 3);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(185, 25);
			this.panel1.TabIndex = 1;
			// 
			// labelSettings
			// 
			this.labelSettings.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelSettings.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.91842F, System.Drawing.FontStyle.Bold);
			this.labelSettings.Location = new System.Drawing.Point(0, 0);
			this.labelSettings.MaxFontScaleSize = 15F;
			this.labelSettings.MinFontScaleSize = 12F;
			this.labelSettings.Name = "labelSettings";
			this.labelSettings.OptimalFontSize = 15F;
			this.labelSettings.Size = new System.Drawing.Size(147, 25);
			this.labelSettings.TabIndex = 42;
			this.labelSettings.Text = "Settings";
			// 
			// color
			// 
			this.color.Color = System.Drawing.SystemColors.Control;
			this.color.Dock = System.Windows.Forms.DockStyle.Right;
			this.color.Location = new System.Drawing.Point(147, 0);
			this.color.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.color.Name = "color";
			this.color.Size = new System.Drawing.Size(38, 25);
			this.color.TabIndex = 43;
			// 
			// ITC1SettingsControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.belrilioSquare1);
			this.Margin = new System.Windows.Forms.Padding(2);
			this.Name = "ITC1SettingsControl";
			this.Size = new System.Drawing.Size(200, 209);
			this.belrilioSquare1.ResumeLayout(false);
			this.tableLayoutPanel2.ResumeLayout(false);
			this.tableLayoutPanel2.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		private Belrilio.Controls.BelrilioSquare belrilioSquare1;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
		private Belrilio.Controls.BelrilioLabel labelStopFreq;
		internal System.Windows.Forms.TextBox textTemperature;
		internal System.Windows.Forms.TextBox textVoltage;
		private Belrilio.Controls.BelrilioLabel labelTemp;
		private Belrilio.Controls.BelrilioLabel labelVoltage;
		internal Belrilio.Controls.BelrilioButton comboMode;
		internal System.Windows.Forms.ComboBox comboStopFreq;
		private Belrilio.Controls.BelrilioLabel labelMode;
		private System.Windows.Forms.Panel panel1;
		private Belrilio.Controls.BelrilioLabel labelSettings;
		internal SweepColorControl color;
		private Belrilio.Controls.BelrilioLabel labelAnalysisView;
		internal System.Windows.Forms.ComboBox comboAnalysisView;
	}
}
