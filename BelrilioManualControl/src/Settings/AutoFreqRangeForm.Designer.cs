namespace Belrilio.ManualControl.Settings
{
  partial class AutoFreqRangeForm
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

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AutoFreqRangeForm));
      this.btnOK = new Belrilio.Controls.BelrilioButton();
      this.btnCancel = new Belrilio.Controls.BelrilioButton();
      this.textBoxInfo = new System.Windows.Forms.TextBox();
      this.belrilioSquare1 = new Belrilio.Controls.BelrilioSquare(this.components);
      this.numberBox50 = new Belrilio.Controls.NumberBox(this.components);
      this.label50 = new Belrilio.Controls.BelrilioLabel();
      this.numberBox3550 = new Belrilio.Controls.NumberBox(this.components);
      this.label3550 = new Belrilio.Controls.BelrilioLabel();
      this.numberBox2535 = new Belrilio.Controls.NumberBox(this.components);
      this.label2535 = new Belrilio.Controls.BelrilioLabel();
      this.numberBox1525 = new Belrilio.Controls.NumberBox(this.components);
      this.label1525 = new Belrilio.Controls.BelrilioLabel();
      this.numberBox1015 = new Belrilio.Controls.NumberBox(this.components);
      this.label1015 = new Belrilio.Controls.BelrilioLabel();
      this.numberBox510 = new Belrilio.Controls.NumberBox(this.components);
      this.label510 = new Belrilio.Controls.BelrilioLabel();
      this.labelmHz = new Belrilio.Controls.BelrilioLabel();
      this.labelC = new Belrilio.Controls.BelrilioLabel();
      this.numberBox05 = new Belrilio.Controls.NumberBox(this.components);
      this.label05 = new Belrilio.Controls.BelrilioLabel();
      this.belrilioSquare1.SuspendLayout();
      this.SuspendLayout();
      // 
      // btnOK
      // 
      this.btnOK.AdjustColor = false;
      this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnOK.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(222)))), ((int)(((byte)(88)))));
      this.btnOK.BorderColor = System.Drawing.Color.Empty;
      this.btnOK.BorderFlashColor = System.Drawing.Color.Empty;
      this.btnOK.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnOK.Font2 = null;
      this.btnOK.Location = new System.Drawing.Point(116, 342);
      this.btnOK.Name = "btnOK";
      this.btnOK.RoundCorners = ((Belrilio.Controls.Corners)(((((Belrilio.Controls.Corners.UpperLeft | Belrilio.Controls.Corners.UpperRight) 
            | Belrilio.Controls.Corners.LowerLeft) 
            | Belrilio.Controls.Corners.LowerRight))));
      this.btnOK.Size = new System.Drawing.Size(75, 38);
      this.btnOK.Split = false;
      this.btnOK.SplitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnOK.SplitSize = 30;
      this.btnOK.SplitText = null;
      this.btnOK.TabIndex = 8;
      this.btnOK.Text = "OK";
      this.btnOK.Text2 = null;
      this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
      // 
      // btnCancel
      // 
      this.btnCancel.AdjustColor = false;
      this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(111)))), ((int)(((byte)(111)))));
      this.btnCancel.BorderColor = System.Drawing.Color.Empty;
      this.btnCancel.BorderFlashColor = System.Drawing.Color.Empty;
      this.btnCancel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnCancel.Font2 = null;
      this.btnCancel.Location = new System.Drawing.Point(197, 342);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.RoundCorners = ((Belrilio.Controls.Corners)(((((Belrilio.Controls.Corners.UpperLeft | Belrilio.Controls.Corners.UpperRight) 
            | Belrilio.Controls.Corners.LowerLeft) 
            | Belrilio.Controls.Corners.LowerRight))));
      this.btnCancel.Size = new System.Drawing.Size(75, 38);
      this.btnCancel.Split = false;
      this.btnCancel.SplitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnCancel.SplitSize = 30;
      this.btnCancel.SplitText = null;
      this.btnCancel.TabIndex = 9;
      this.btnCancel.Text = "Cancel";
      this.btnCancel.Text2 = null;
      this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
      // 
      // textBoxInfo
      // 
      this.textBoxInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.textBoxInfo.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.textBoxInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.textBoxInfo.Location = new System.Drawing.Point(12, 12);
      this.textBoxInfo.Multiline = true;
      this.textBoxInfo.Name = "textBoxInfo";
      this.textBoxInfo.ReadOnly = true;
      this.textBoxInfo.Size = new System.Drawing.Size(260, 51);
      this.textBoxInfo.TabIndex = 11;
      this.textBoxInfo.Text = "Suggested stop frequency versus insulation temperature (°C)";
      // 
      // belrilioSquare1
      // 
      this.belrilioSquare1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.belrilioSquare1.BorderColor = System.Drawing.Color.Black;
      this.belrilioSquare1.Controls.Add(this.numberBox50);
      this.belrilioSquare1.Controls.Add(this.label50);
      this.belrilioSquare1.Controls.Add(this.numberBox3550);
      this.belrilioSquare1.Controls.Add(this.label3550);
      this.belrilioSquare1.Controls.Add(this.numberBox2535);
      this.belrilioSquare1.Controls.Add(this.label2535);
      this.belrilioSquare1.Controls.Add(this.numberBox1525);
      this.belrilioSquare1.Controls.Add(this.label1525);
      this.belrilioSquare1.Controls.Add(this.numberBox1015);
      this.belrilioSquare1.Controls.Add(this.label1015);
      this.belrilioSquare1.Controls.Add(this.numberBox510);
      this.belrilioSquare1.Controls.Add(this.label510);
      this.belrilioSquare1.Controls.Add(this.labelmHz);
      this.belrilioSquare1.Controls.Add(this.labelC);
      this.belrilioSquare1.Controls.Add(this.numberBox05);
      this.belrilioSquare1.Controls.Add(this.label05);
      this.belrilioSquare1.Location = new System.Drawing.Point(12, 69);
      this.belrilioSquare1.Name = "belrilioSquare1";
      this.belrilioSquare1.RoundCorners = ((Belrilio.Controls.Corners)(((((Belrilio.Controls.Corners.UpperLeft | Belrilio.Controls.Corners.UpperRight) 
            | Belrilio.Controls.Corners.LowerLeft) 
            | Belrilio.Controls.Corners.LowerRight))));
      this.belrilioSquare1.Size = new System.Drawing.Size(260, 267);
      this.belrilioSquare1.TabIndex = 28;
      // 
      // numberBox50
      // 
      this.numberBox50.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.numberBox50.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.numberBox50.Location = new System.Drawing.Point(107, 235);
      this.numberBox50.MaxValue = 3.4028234663852886E+38;
      this.numberBox50.MinValue = -3.4028234663852886E+38;
      this.numberBox50.Name = "numberBox50";
      this.numberBox50.Size = new System.Drawing.Size(147, 26);
      this.numberBox50.TabIndex = 43;
      this.numberBox50.Text = "0";
      this.numberBox50.Value = 0D;
      // 
      // label50
      // 
      this.label50.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
      this.label50.Location = new System.Drawing.Point(3, 235);
      this.label50.MaxFontScaleSize = 12F;
      this.label50.MinFontScaleSize = 0F;
      this.label50.Name = "label50";
      this.label50.OptimalFontSize = 12F;
      this.label50.Size = new System.Drawing.Size(98, 26);
      this.label50.TabIndex = 42;
      this.label50.Text = ">60";
      this.label50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // numberBox3550
      // 
      this.numberBox3550.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.numberBox3550.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.numberBox3550.Location = new System.Drawing.Point(107, 203);
      this.numberBox3550.MaxValue = 3.4028234663852886E+38;
      this.numberBox3550.MinValue = -3.4028234663852886E+38;
      this.numberBox3550.Name = "numberBox3550";
      this.numberBox3550.Size = new System.Drawing.Size(147, 26);
      this.numberBox3550.TabIndex = 41;
      this.numberBox3550.Text = "0";
      this.numberBox3550.Value = 0D;
      // 
      // label3550
      // 
      this.label3550.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
      this.label3550.Location = new System.Drawing.Point(3, 203);
      this.label3550.MaxFontScaleSize = 12F;
      this.label3550.MinFontScaleSize = 0F;
      this.label3550.Name = "label3550";
      this.label3550.OptimalFontSize = 12F;
      this.label3550.Size = new System.Drawing.Size(98, 26);
      this.label3550.TabIndex = 40;
      this.label3550.Text = "45-59.9";
      this.label3550.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // numberBox2535
      // 
      this.numberBox2535.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.numberBox2535.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.numberBox2535.Location = new System.Drawing.Point(107, 171);
      this.numberBox2535.MaxValue = 3.4028234663852886E+38;
      this.numberBox2535.MinValue = -3.4028234663852886E+38;
      this.numberBox2535.Name = "numberBox2535";
      this.numberBox2535.Size = new System.Drawing.Size(147, 26);
      this.numberBox2535.TabIndex = 39;
      this.numberBox2535.Text = "0";
      this.numberBox2535.Value = 0D;
      // 
      // label2535
      // 
      this.label2535.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
      this.label2535.Location = new System.Drawing.Point(4, 171);
      this.label2535.MaxFontScaleSize = 12F;
      this.label2535.MinFontScaleSize = 0F;
      this.label2535.Name = "label2535";
      this.label2535.OptimalFontSize = 12F;
      this.label2535.Size = new System.Drawing.Size(97, 26);
      this.label2535.TabIndex = 38;
      this.label2535.Text = "30-44.9";
      this.label2535.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // numberBox1525
      // 
      this.numberBox1525.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.numberBox1525.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.numberBox1525.Location = new System.Drawing.Point(107, 139);
      this.numberBox1525.MaxValue = 3.4028234663852886E+38;
      this.numberBox1525.MinValue = -3.4028234663852886E+38;
      this.numberBox1525.Name = "numberBox1525";
      this.numberBox1525.Size = new System.Drawing.Size(147, 26);
      this.numberBox1525.TabIndex = 37;
      this.numberBox1525.Text = "0";
      this.numberBox1525.Value = 0D;
      // 
      // label1525
      // 
      this.label1525.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
      this.label1525.Location = new System.Drawing.Point(4, 139);
      this.label1525.MaxFontScaleSize = 12F;
      this.label1525.MinFontScaleSize = 0F;
      this.label1525.Name = "label1525";
      this.label1525.OptimalFontSize = 12F;
      this.label1525.Size = new System.Drawing.Size(97, 26);
      this.label1525.TabIndex = 36;
      this.label1525.Text = "20-29.9";
      this.label1525.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // numberBox1015
      // 
      this.numberBox1015.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.numberBox1015.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.numberBox1015.Location = new System.Drawing.Point(107, 107);
      this.numberBox1015.MaxValue = 3.4028234663852886E+38;
      this.numberBox1015.MinValue = -3.4028234663852886E+38;
      this.numberBox1015.Name = "numberBox1015";
      this.numberBox1015.Size = new System.Drawing.Size(147, 26);
      this.numberBox1015.TabIndex = 35;
      this.numberBox1015.Text = "0";
      this.numberBox1015.Value = 0D;
      // 
      // label1015
      // 
      this.label1015.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
      this.label1015.Location = new System.Drawing.Point(3, 107);
      this.label1015.MaxFontScaleSize = 12F;
      this.label1015.MinFontScaleSize = 0F;
      this.label1015.Name = "label1015";
      this.label1015.OptimalFontSize = 12F;
      this.label1015.Size = new System.Drawing.Size(98, 26);
      this.label1015.TabIndex = 34;
      this.label1015.Text = "10-19.9";
      this.label1015.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // numberBox510
      // 
      this.numberBox510.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.numberBox510.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.numberBox510.Location = new System.Drawing.Point(107, 75);
      this.numberBox510.MaxValue = 3.4028234663852886E+38;
      this.numberBox510.MinValue = -3.4028234663852886E+38;
      this.numberBox510.Name = "numberBox510";
      this.numberBox510.Size = new System.Drawing.Size(147, 26);
      this.numberBox510.TabIndex = 33;
      this.numberBox510.Text = "0";
      this.numberBox510.Value = 0D;
      // 
      // label510
      // 
      this.label510.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
      this.label510.Location = new System.Drawing.Point(3, 75);
      this.label510.MaxFontScaleSize = 12F;
      this.label510.MinFontScaleSize = 0F;
      this.label510.Name = "label510";
      this.label510.OptimalFontSize = 12F;
      this.label510.Size = new System.Drawing.Size(98, 26);
      this.label510.TabIndex = 32;
      this.label510.Text = "5-9.9";
      this.label510.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // labelmHz
      // 
      this.labelmHz.Font = new System.Drawing.Font("Microsoft Sans Serif", 17.9021F, System.Drawing.FontStyle.Bold);
      this.labelmHz.Location = new System.Drawing.Point(107, 10);
      this.labelmHz.MaxFontScaleSize = 100F;
      this.labelmHz.MinFontScaleSize = 0F;
      this.labelmHz.Name = "labelmHz";
      this.labelmHz.OptimalFontSize = 12F;
      this.labelmHz.Size = new System.Drawing.Size(150, 30);
      this.labelmHz.TabIndex = 31;
      this.labelmHz.Text = "mHz";
      // 
      // labelC
      // 
      this.labelC.Font = new System.Drawing.Font("Microsoft Sans Serif", 17.9021F, System.Drawing.FontStyle.Bold);
      this.labelC.Location = new System.Drawing.Point(3, 10);
      this.labelC.MaxFontScaleSize = 100F;
      this.labelC.MinFontScaleSize = 0F;
      this.labelC.Name = "labelC";
      this.labelC.OptimalFontSize = 10F;
      this.labelC.Size = new System.Drawing.Size(98, 30);
      this.labelC.TabIndex = 30;
      this.labelC.Text = "°C";
      // 
      // numberBox05
      // 
      this.numberBox05.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.numberBox05.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.numberBox05.Location = new System.Drawing.Point(107, 43);
      this.numberBox05.MaxValue = 3.4028234663852886E+38;
      this.numberBox05.MinValue = -3.4028234663852886E+38;
      this.numberBox05.Name = "numberBox05";
      this.numberBox05.Size = new System.Drawing.Size(147, 26);
      this.numberBox05.TabIndex = 29;
      this.numberBox05.Text = "0";
      this.numberBox05.Value = 0D;
      // 
      // label05
      // 
      this.label05.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
      this.label05.Location = new System.Drawing.Point(3, 43);
      this.label05.MaxFontScaleSize = 12F;
      this.label05.MinFontScaleSize = 0F;
      this.label05.Name = "label05";
      this.label05.OptimalFontSize = 12F;
      this.label05.Size = new System.Drawing.Size(98, 26);
      this.label05.TabIndex = 28;
      this.label05.Text = "0-4.9";
      this.label05.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // AutoFreqRangeForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(284, 392);
      this.Controls.Add(this.belrilioSquare1);
      this.Controls.Add(this.textBoxInfo);
      this.Controls.Add(this.btnOK);
      this.Controls.Add(this.btnCancel);
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.MinimumSize = new System.Drawing.Size(300, 430);
      this.Name = "AutoFreqRangeForm";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Suggested Stop Frequency";
      this.belrilioSquare1.ResumeLayout(false);
      this.belrilioSquare1.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    private Controls.BelrilioButton btnOK;
    private Controls.BelrilioButton btnCancel;
    private System.Windows.Forms.TextBox textBoxInfo;
    private Controls.BelrilioSquare belrilioSquare1;
    private Controls.NumberBox numberBox50;
    private Controls.BelrilioLabel label50;
    private Controls.NumberBox numberBox3550;
    private Controls.BelrilioLabel label3550;
    private Controls.NumberBox numberBox2535;
    private Controls.BelrilioLabel label2535;
    private Controls.NumberBox numberBox1525;
    private Controls.BelrilioLabel label1525;
    private Controls.NumberBox numberBox1015;
    private Controls.BelrilioLabel label1015;
    private Controls.NumberBox numberBox510;
    private Controls.BelrilioLabel label510;
    private Controls.BelrilioLabel labelmHz;
    private Controls.BelrilioLabel labelC;
    private Controls.NumberBox numberBox05;
    private Controls.BelrilioLabel label05;
  }
}
