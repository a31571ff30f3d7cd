namespace Belrilio.ManualControl.ControlSkins
{
	partial class ManualControl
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
			this.label1 = new System.Windows.Forms.Label();
			this.testNode1 = new Belrilio.ManualControl.TestBrowser.Browser.TestNode();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(64, 69);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(42, 13);
			this.label1.TabIndex = 1;
			this.label1.Text = "Manual";
			// 
			// testNode1
			// 
			this.testNode1.Channels = 4;
			this.testNode1.Checkable = true;
			this.testNode1.Location = new System.Drawing.Point(177, 110);
			this.testNode1.MinimumSize = new System.Drawing.Size(54, 0);
			this.testNode1.Name = "testNode1";
			this.testNode1.SelectedChannel = -1;
			this.testNode1.Size = new System.Drawing.Size(259, 154);
			this.testNode1.TabIndex = 2;
			// 
			// ManualControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.testNode1);
			this.Controls.Add(this.label1);
			this.Name = "ManualControl";
			this.Size = new System.Drawing.Size(522, 385);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.Label label1;
		private Belrilio.ManualControl.TestBrowser.Browser.TestNode testNode1;
	}
}
