namespace Belrilio.ManualControl.ControlSkins
{
  partial class DFPFSettingsControl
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
      this.components = new System.ComponentModel.Container();
      this.textFrequency = new System.Windows.Forms.TextBox();
      this.textVoltage = new System.Windows.Forms.TextBox();
      this.comboMode = new Belrilio.Controls.BelrilioButton();
      this.belrilioSquare1 = new Belrilio.Controls.BelrilioSquare(this.components);
      this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
      this.textTemperature = new System.Windows.Forms.TextBox();
      this.labelFrequency = new Belrilio.Controls.BelrilioLabel();
      this.labelTemp = new Belrilio.Controls.BelrilioLabel();
      this.labelVoltage = new Belrilio.Controls.BelrilioLabel();
      this.labelMode = new Belrilio.Controls.BelrilioLabel();
      this.labelSettings = new Belrilio.Controls.BelrilioLabel();
      this.belrilioSquare1.SuspendLayout();
      this.tableLayoutPanel2.SuspendLayout();
      this.SuspendLayout();
      // 
      // textFrequency
      // 
      this.textFrequency.Dock = System.Windows.Forms.DockStyle.Fill;
      this.textFrequency.Location = new System.Drawing.Point(191, 36);
      this.textFrequency.Margin = new System.Windows.Forms.Padding(4);
      this.textFrequency.Name = "textFrequency";
      this.textFrequency.Size = new System.Drawing.Size(709, 30);
      this.textFrequency.TabIndex = 40;
      this.textFrequency.Text = "50";
      this.textFrequency.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // textVoltage
      // 
      this.textVoltage.Dock = System.Windows.Forms.DockStyle.Fill;
      this.textVoltage.Location = new System.Drawing.Point(191, 116);
      this.textVoltage.Margin = new System.Windows.Forms.Padding(4);
      this.textVoltage.Name = "textVoltage";
      this.textVoltage.Size = new System.Drawing.Size(709, 30);
      this.textVoltage.TabIndex = 39;
      this.textVoltage.Text = "198";
      this.textVoltage.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // comboMode
      // 
      this.comboMode.AdjustColor = false;
      this.comboMode.BorderColor = System.Drawing.Color.Black;
      this.comboMode.BorderFlashColor = System.Drawing.Color.Empty;
      this.comboMode.Dock = System.Windows.Forms.DockStyle.Fill;
      this.comboMode.Font2 = new System.Drawing.Font("Microsoft Sans Serif", 12F);
      this.comboMode.Location = new System.Drawing.Point(191, 74);
      this.comboMode.Margin = new System.Windows.Forms.Padding(4);
      this.comboMode.Name = "comboMode";
      this.comboMode.RoundCorners = ((Belrilio.Controls.Corners)((((Belrilio.Controls.Corners.TopLeft | Belrilio.Controls.Corners.TopRight) 
            | Belrilio.Controls.Corners.BottomLeft) 
            | Belrilio.Controls.Corners.BottomRight)));
      this.comboMode.Size = new System.Drawing.Size(709, 34);
      this.comboMode.Split = false;
      this.comboMode.SplitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
      this.comboMode.SplitSize = 30;
      this.comboMode.SplitText = null;
      this.comboMode.TabIndex = 38;
      this.comboMode.Text2 = "...";
      this.comboMode.TextAlign2 = System.Drawing.ContentAlignment.MiddleRight;
      this.comboMode.TextFlashColor = System.Drawing.Color.Empty;
      // 
      // belrilioSquare1
      // 
      this.belrilioSquare1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.belrilioSquare1.BorderColor = System.Drawing.Color.Black;
      this.belrilioSquare1.Controls.Add(this.tableLayoutPanel2);
      this.belrilioSquare1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
      this.belrilioSquare1.Location = new System.Drawing.Point(0, 0);
      this.belrilioSquare1.Margin = new System.Windows.Forms.Padding(0);
      this.belrilioSquare1.Name = "belrilioSquare1";
      this.belrilioSquare1.Padding = new System.Windows.Forms.Padding(4);
      this.belrilioSquare1.RoundCorners = ((Belrilio.Controls.Corners)((((Belrilio.Controls.Corners.TopLeft | Belrilio.Controls.Corners.TopRight) 
            | Belrilio.Controls.Corners.BottomLeft) 
            | Belrilio.Controls.Corners.BottomRight)));
      this.belrilioSquare1.Size = new System.Drawing.Size(912, 197);
      this.belrilioSquare1.TabIndex = 41;
      // 
      // tableLayoutPanel2
      // 
      this.tableLayoutPanel2.ColumnCount = 2;
      this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 187F));
      this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tableLayoutPanel2.Controls.Add(this.textTemperature, 1, 4);
      this.tableLayoutPanel2.Controls.Add(this.labelFrequency, 0, 1);
      this.tableLayoutPanel2.Controls.Add(this.labelTemp, 0, 4);
      this.tableLayoutPanel2.Controls.Add(this.textVoltage, 1, 3);
      this.tableLayoutPanel2.Controls.Add(this.textFrequency, 1, 1);
      this.tableLayoutPanel2.Controls.Add(this.comboMode, 1, 2);
      this.tableLayoutPanel2.Controls.Add(this.labelVoltage, 0, 3);
      this.tableLayoutPanel2.Controls.Add(this.labelMode, 0, 2);
      this.tableLayoutPanel2.Controls.Add(this.labelSettings, 0, 0);
      this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tableLayoutPanel2.Location = new System.Drawing.Point(4, 4);
      this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(4);
      this.tableLayoutPanel2.Name = "tableLayoutPanel2";
      this.tableLayoutPanel2.RowCount = 5;
      this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tableLayoutPanel2.Size = new System.Drawing.Size(904, 189);
      this.tableLayoutPanel2.TabIndex = 0;
      // 
      // textTemperature
      // 
      this.textTemperature.Dock = System.Windows.Forms.DockStyle.Fill;
      this.textTemperature.Location = new System.Drawing.Point(191, 154);
      this.textTemperature.Margin = new System.Windows.Forms.Padding(4);
      this.textTemperature.Name = "textTemperature";
      this.textTemperature.Size = new System.Drawing.Size(709, 30);
      this.textTemperature.TabIndex = 43;
      this.textTemperature.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // labelFrequency
      // 
      this.labelFrequency.AutoSize = true;
      this.labelFrequency.Dock = System.Windows.Forms.DockStyle.Fill;
      this.labelFrequency.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
      this.labelFrequency.Location = new System.Drawing.Point(4, 32);
      this.labelFrequency.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.labelFrequency.MaxFontScaleSize = 12F;
      this.labelFrequency.MinFontScaleSize = 10F;
      this.labelFrequency.Name = "labelFrequency";
      this.labelFrequency.OptimalFontSize = 12F;
      this.labelFrequency.Size = new System.Drawing.Size(179, 38);
      this.labelFrequency.TabIndex = 42;
      this.labelFrequency.Text = "Frequency";
      this.labelFrequency.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // labelTemp
      // 
      this.labelTemp.AutoSize = true;
      this.labelTemp.Dock = System.Windows.Forms.DockStyle.Fill;
      this.labelTemp.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
      this.labelTemp.Location = new System.Drawing.Point(4, 150);
      this.labelTemp.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.labelTemp.MaxFontScaleSize = 12F;
      this.labelTemp.MinFontScaleSize = 10F;
      this.labelTemp.Name = "labelTemp";
      this.labelTemp.OptimalFontSize = 12F;
      this.labelTemp.Size = new System.Drawing.Size(179, 39);
      this.labelTemp.TabIndex = 42;
      this.labelTemp.Text = "Temperature (°C)";
      this.labelTemp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // labelVoltage
      // 
      this.labelVoltage.AutoSize = true;
      this.labelVoltage.Dock = System.Windows.Forms.DockStyle.Fill;
      this.labelVoltage.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
      this.labelVoltage.Location = new System.Drawing.Point(4, 112);
      this.labelVoltage.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.labelVoltage.MaxFontScaleSize = 12F;
      this.labelVoltage.MinFontScaleSize = 10F;
      this.labelVoltage.Name = "labelVoltage";
      this.labelVoltage.OptimalFontSize = 12F;
      this.labelVoltage.Size = new System.Drawing.Size(179, 38);
      this.labelVoltage.TabIndex = 2;
      this.labelVoltage.Text = "Voltage (Vrms)";
      this.labelVoltage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // labelMode
      // 
      this.labelMode.AutoSize = true;
      this.labelMode.Dock = System.Windows.Forms.DockStyle.Fill;
      this.labelMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
      this.labelMode.Location = new System.Drawing.Point(4, 70);
      this.labelMode.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.labelMode.MaxFontScaleSize = 12F;
      this.labelMode.MinFontScaleSize = 10F;
      this.labelMode.Name = "labelMode";
      this.labelMode.OptimalFontSize = 12F;
      this.labelMode.Size = new System.Drawing.Size(179, 42);
      this.labelMode.TabIndex = 3;
      this.labelMode.Text = "Test mode";
      this.labelMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // labelSettings
      // 
      this.labelSettings.AutoSize = true;
      this.tableLayoutPanel2.SetColumnSpan(this.labelSettings, 2);
      this.labelSettings.Dock = System.Windows.Forms.DockStyle.Fill;
      this.labelSettings.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Bold);
      this.labelSettings.Location = new System.Drawing.Point(4, 0);
      this.labelSettings.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.labelSettings.MaxFontScaleSize = 15F;
      this.labelSettings.MinFontScaleSize = 12F;
      this.labelSettings.Name = "labelSettings";
      this.labelSettings.OptimalFontSize = 15F;
      this.labelSettings.Size = new System.Drawing.Size(896, 32);
      this.labelSettings.TabIndex = 42;
      this.labelSettings.Text = "Settings";
      // 
      // DFPFSettingsControl
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.belrilioSquare1);
      this.Margin = new System.Windows.Forms.Padding(0);
      this.Name = "DFPFSettingsControl";
      this.Size = new System.Drawing.Size(912, 263);
      this.Resize += new System.EventHandler(this.DFPFSettingsControl_Resize);
      this.belrilioSquare1.ResumeLayout(false);
      this.tableLayoutPanel2.ResumeLayout(false);
      this.tableLayoutPanel2.PerformLayout();
      this.ResumeLayout(false);

    }

    #endregion

    private Belrilio.Controls.BelrilioSquare belrilioSquare1;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
    private Belrilio.Controls.BelrilioLabel labelFrequency;
    private Belrilio.Controls.BelrilioLabel labelVoltage;
    private Belrilio.Controls.BelrilioLabel labelMode;
    private Belrilio.Controls.BelrilioLabel labelSettings;
    internal System.Windows.Forms.TextBox textFrequency;
    internal System.Windows.Forms.TextBox textVoltage;
    internal Belrilio.Controls.BelrilioButton comboMode;
    internal System.Windows.Forms.TextBox textTemperature;
    private Belrilio.Controls.BelrilioLabel labelTemp;


  }
}
