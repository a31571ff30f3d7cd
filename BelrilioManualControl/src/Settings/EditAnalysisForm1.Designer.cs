namespace Belrilio.ManualControl.Settings
{
	public partial class EditAnalysisForm1
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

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
		
		#region Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.belrilioSquare3 = new Belrilio.Controls.BelrilioSquare(this.components);
			this.btnCancel = new Belrilio.Controls.BelrilioButton();
			this.btnOK = new Belrilio.Controls.BelrilioButton();
			this.belrilioLayoutPanel1 = new Belrilio.Controls.BelrilioLayoutPanel();
			this.belrilioSquare2 = new Belrilio.Controls.BelrilioSquare(this.components);
			this.squareDFPF2 = new Belrilio.Controls.BelrilioSquare(this.components);
			this.belrilioSquare4 = new Belrilio.Controls.BelrilioSquare(this.components);
			this.squareDFPF3 = new Belrilio.Controls.BelrilioSquare(this.components);
			this.object_20c94bd8_bb98_425a_a875_fa53e1e27447 = new Belrilio.Controls.BelrilioSquare(this.components);
			this.settingDFPF1 = new Belrilio.ManualControl.Settings.AnalysingSettingsControl1();
			this.capChange = new Belrilio.ManualControl.Settings.SingleEditLine(this.components);
			this.settingDFPF2 = new Belrilio.ManualControl.Settings.AnalysingSettingsControl1();
			this.settingDFPF3 = new Belrilio.ManualControl.Settings.AnalysingSettingsControl1();
			this.belrilioSquare3.SuspendLayout();
			this.belrilioLayoutPanel1.SuspendLayout();
			this.belrilioSquare2.SuspendLayout();
			this.squareDFPF2.SuspendLayout();
			this.belrilioSquare4.SuspendLayout();
			this.SuspendLayout();
			// 
			// belrilioSquare3
			// 
			this.belrilioSquare3.BorderColor = System.Drawing.Color.Black;
			this.belrilioSquare3.Controls.Add(this.btnCancel);
			this.belrilioSquare3.Controls.Add(this.btnOK);
			this.belrilioSquare3.Controls.Add(this.belrilioLayoutPanel1);
			this.belrilioSquare3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.belrilioSquare3.Location = new System.Drawing.Point(0, 0);
			this.belrilioSquare3.Name = "belrilioSquare3";
			this.belrilioSquare3.Padding = new System.Windows.Forms.Padding(3);
			this.belrilioSquare3.RoundCorners = Belrilio.Controls.Corners.All;
			this.belrilioSquare3.Size = new System.Drawing.Size(617, 720);
			this.belrilioSquare3.TabIndex = 10;
			// 
			// btnCancel
			// 
			this.btnCancel.AdjustColor = false;
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(111)))), ((int)(((byte)(111)))));
			this.btnCancel.BorderColor = System.Drawing.Color.Empty;
			this.btnCancel.BorderFlashColor = System.Drawing.Color.Empty;
			this.btnCancel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
			this.btnCancel.Font2 = null;
			this.btnCancel.Location = new System.Drawing.Point(516, 671);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.RoundCorners = Belrilio.Controls.Corners.All;
			this.btnCancel.Size = new System.Drawing.Size(75, 38);
			this.btnCancel.Split = false;
			this.btnCancel.SplitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnCancel.SplitSize = 30;
			this.btnCancel.SplitText = null;
			this.btnCancel.TabIndex = 10;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Text2 = null;
			this.btnCancel.TextFlashColor = System.Drawing.Color.Empty;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnOK
			// 
			this.btnOK.AdjustColor = false;
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOK.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(222)))), ((int)(((byte)(88)))));
			this.btnOK.BorderColor = System.Drawing.Color.Empty;
			this.btnOK.BorderFlashColor = System.Drawing.Color.Empty;
			this.btnOK.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
			this.btnOK.Font2 = null;
			this.btnOK.Location = new System.Drawing.Point(435, 671);
			this.btnOK.Name = "btnOK";
			this.btnOK.RoundCorners = Belrilio.Controls.Corners.All;
			this.btnOK.Size = new System.Drawing.Size(75, 38);
			this.btnOK.Split = false;
			this.btnOK.SplitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnOK.SplitSize = 30;
			this.btnOK.SplitText = null;
			this.btnOK.TabIndex = 9;
			this.btnOK.Text = "OK";
			this.btnOK.Text2 = null;
			this.btnOK.TextFlashColor = System.Drawing.Color.Empty;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// belrilioLayoutPanel1
			// 
			this.belrilioLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.belrilioLayoutPanel1.Controls.Add(this.belrilioSquare2);
			this.belrilioLayoutPanel1.Controls.Add(this.squareDFPF2);
			this.belrilioLayoutPanel1.Controls.Add(this.belrilioSquare4);
			this.belrilioLayoutPanel1.Location = new System.Drawing.Point(3, 3);
			this.belrilioLayoutPanel1.Name = "belrilioLayoutPanel1";
			this.belrilioLayoutPanel1.Scrollable = true;
			this.belrilioLayoutPanel1.Size = new System.Drawing.Size(595, 662);
			this.belrilioLayoutPanel1.TabIndex = 8;
			// 
			// belrilioSquare2
			// 
			this.belrilioSquare2.BorderColor = System.Drawing.Color.Black;
			this.belrilioSquare2.Controls.Add(this.settingDFPF1);
			this.belrilioSquare2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.belrilioSquare2.Location = new System.Drawing.Point(3, 3);
			this.belrilioSquare2.Name = "belrilioSquare2";
			this.belrilioSquare2.Padding = new System.Windows.Forms.Padding(3);
			this.belrilioSquare2.RoundCorners = Belrilio.Controls.Corners.All;
			this.belrilioSquare2.Size = new System.Drawing.Size(589, 199);
			this.belrilioSquare2.TabIndex = 24;
			// 
			// squareDFPF2
			// 
			this.squareDFPF2.BorderColor = System.Drawing.Color.Black;
			this.squareDFPF2.Controls.Add(this.capChange);
			this.squareDFPF2.Controls.Add(this.settingDFPF2);
			this.squareDFPF2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.squareDFPF2.Location = new System.Drawing.Point(4, 209);
			this.squareDFPF2.Margin = new System.Windows.Forms.Padding(4);
			this.squareDFPF2.Name = "squareDFPF2";
			this.squareDFPF2.Padding = new System.Windows.Forms.Padding(4);
			this.squareDFPF2.RoundCorners = Belrilio.Controls.Corners.All;
			this.squareDFPF2.Size = new System.Drawing.Size(587, 230);
			this.squareDFPF2.TabIndex = 24;
			// 
			// belrilioSquare4
			// 
			this.belrilioSquare4.BorderColor = System.Drawing.Color.Black;
			this.belrilioSquare4.Controls.Add(this.settingDFPF3);
			this.belrilioSquare4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.belrilioSquare4.Location = new System.Drawing.Point(3, 446);
			this.belrilioSquare4.Name = "belrilioSquare4";
			this.belrilioSquare4.Padding = new System.Windows.Forms.Padding(3);
			this.belrilioSquare4.RoundCorners = Belrilio.Controls.Corners.All;
			this.belrilioSquare4.Size = new System.Drawing.Size(589, 209);
			this.belrilioSquare4.TabIndex = 24;
			// 
			// squareDFPF3
			// 
			this.squareDFPF3.BorderColor = System.Drawing.Color.Black;
			this.squareDFPF3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.squareDFPF3.Location = new System.Drawing.Point(0, 0);
			this.squareDFPF3.Name = "squareDFPF3";
			this.squareDFPF3.Padding = new System.Windows.Forms.Padding(3);
			this.squareDFPF3.RoundCorners = Belrilio.Controls.Corners.All;
			this.squareDFPF3.Size = new System.Drawing.Size(406, 202);
			this.squareDFPF3.TabIndex = 24;
			// 
			// object_20c94bd8_bb98_425a_a875_fa53e1e27447
			// 
			this.object_20c94bd8_bb98_425a_a875_fa53e1e27447.BorderColor = System.Drawing.Color.Black;
			this.object_20c94bd8_bb98_425a_a875_fa53e1e27447.Dock = System.Windows.Forms.DockStyle.Fill;
			this.object_20c94bd8_bb98_425a_a875_fa53e1e27447.Location = new System.Drawing.Point(0, 0);
			this.object_20c94bd8_bb98_425a_a875_fa53e1e27447.Margin = new System.Windows.Forms.Padding(4);
			this.object_20c94bd8_bb98_425a_a875_fa53e1e27447.Name = "object_20c94bd8_bb98_425a_a875_fa53e1e27447";
			this.object_20c94bd8_bb98_425a_a875_fa53e1e27447.Padding = new System.Windows.Forms.Padding(4);
			this.object_20c94bd8_bb98_425a_a875_fa53e1e27447.RoundCorners = Belrilio.Controls.Corners.All;
			this.object_20c94bd8_bb98_425a_a875_fa53e1e27447.Size = new System.Drawing.Size(534, 206);
			this.object_20c94bd8_bb98_425a_a875_fa53e1e27447.TabIndex = 24;
			// 
			// settingDFPF1
			// 
			this.settingDFPF1.AnalysisText = "Insolation type";
			this.settingDFPF1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.settingDFPF1.LabelInsolationText = "Some Text";
			this.settingDFPF1.Location = new System.Drawing.Point(3, 3);
			this.settingDFPF1.Margin = new System.Windows.Forms.Padding(4);
			this.settingDFPF1.MinimumSize = new System.Drawing.Size(0, 167);
			this.settingDFPF1.Name = "settingDFPF1";
			this.settingDFPF1.Size = new System.Drawing.Size(583, 193);
			this.settingDFPF1.TabIndex = 11;
			this.settingDFPF1.ValueFactor = 1D;
			// 
			// capChange
			// 
			this.capChange.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.capChange.AutoSize = true;
			this.capChange.BackColor = System.Drawing.SystemColors.Control;
			this.capChange.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.capChange.LabelText = "Capacitance change @ 50 Hz";
			this.capChange.LabelUnit = "%";
			this.capChange.Location = new System.Drawing.Point(4, 4);
			this.capChange.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.capChange.Name = "capChange";
			this.capChange.Size = new System.Drawing.Size(577, 37);
			this.capChange.TabIndex = 12;
			this.capChange.Value = 0D;
			// 
			// settingDFPF2
			// 
			this.settingDFPF2.AnalysisText = "DF/PF @ 1HZ";
			this.settingDFPF2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.settingDFPF2.LabelInsolationText = "Some Text";
			this.settingDFPF2.Location = new System.Drawing.Point(4, 42);
			this.settingDFPF2.Margin = new System.Windows.Forms.Padding(4);
			this.settingDFPF2.MinimumSize = new System.Drawing.Size(0, 167);
			this.settingDFPF2.Name = "settingDFPF2";
			this.settingDFPF2.Size = new System.Drawing.Size(579, 184);
			this.settingDFPF2.TabIndex = 10;
			this.settingDFPF2.ValueFactor = 1D;
			// 
			// settingDFPF3
			// 
			this.settingDFPF3.AnalysisText = "DF/PF @ 0.1HZ";
			this.settingDFPF3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.settingDFPF3.LabelInsolationText = "Some Text";
			this.settingDFPF3.Location = new System.Drawing.Point(3, 3);
			this.settingDFPF3.Margin = new System.Windows.Forms.Padding(4);
			this.settingDFPF3.MinimumSize = new System.Drawing.Size(0, 167);
			this.settingDFPF3.Name = "settingDFPF3";
			this.settingDFPF3.Size = new System.Drawing.Size(583, 203);
			this.settingDFPF3.TabIndex = 9;
			this.settingDFPF3.ValueFactor = 1D;
			// 
			// EditAnalysisForm1
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(617, 720);
			this.Controls.Add(this.belrilioSquare3);
			this.Margin = new System.Windows.Forms.Padding(2);
			this.Name = "EditAnalysisForm1";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Edit Assessment Limits @ 20 °C";
			this.belrilioSquare3.ResumeLayout(false);
			this.belrilioLayoutPanel1.ResumeLayout(false);
			this.belrilioSquare2.ResumeLayout(false);
			this.squareDFPF2.ResumeLayout(false);
			this.squareDFPF2.PerformLayout();
			this.belrilioSquare4.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		
		#endregion
		private Belrilio.Controls.BelrilioLayoutPanel belrilioLayoutPanel1;
		private AnalysingSettingsControl1 settingDFPF1;
		private AnalysingSettingsControl1 settingDFPF2;
		private SingleEditLine capChange;
		private AnalysingSettingsControl1 settingDFPF3;
		private Belrilio.Controls.BelrilioButton btnOK;
		private Belrilio.Controls.BelrilioButton btnCancel;
		private Belrilio.Controls.BelrilioSquare squareDFPF2;
		private Belrilio.Controls.BelrilioSquare belrilioSquare2;
		private Belrilio.Controls.BelrilioSquare belrilioSquare4;
		private Belrilio.Controls.BelrilioSquare belrilioSquare3;
		private Belrilio.Controls.BelrilioSquare object_20c94bd8_bb98_425a_a875_fa53e1e27447;
		private Belrilio.Controls.BelrilioSquare squareDFPF3;
	}
}
