namespace Belrilio.ManualControl.ControlSkins {
	partial class FreqSweepControl {
		private System.ComponentModel.IContainer components;
		
		private GraphClr.GraphControl graphControl2;
		private Belrilio.Controls.BelrilioSquare belrilioSquare1;
		private FreqSweepChannelControl channelControl;
		
		/// <summary>
		/// Disposes resources used by the control.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.graphControl2 = new GraphClr.GraphControl();
            this.belrilioSquare1 = new Belrilio.Controls.BelrilioSquare(this.components);
            this.channelControl = new FreqSweepChannelControl();
            this.belrilioSquare1.SuspendLayout();
            this.SuspendLayout();
            // 
            // graphControl2
            // 
            this.graphControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.graphControl2.Location = new System.Drawing.Point(0, 0);
            this.graphControl2.Margin = new System.Windows.Forms.Padding(5);
            this.graphControl2.Name = "graphControl2";
            this.graphControl2.Size = new System.Drawing.Size(1353, 728);
            this.graphControl2.TabIndex = 39;
            // 
            // belrilioSquare1
            // 
            this.belrilioSquare1.BorderColor = System.Drawing.Color.Black;
            this.belrilioSquare1.Controls.Add(this.channelControl);
            this.belrilioSquare1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.belrilioSquare1.Location = new System.Drawing.Point(0, 728);
            this.belrilioSquare1.Margin = new System.Windows.Forms.Padding(4);
            this.belrilioSquare1.Name = "belrilioSquare1";
            this.belrilioSquare1.Padding = new System.Windows.Forms.Padding(4);
            this.belrilioSquare1.RoundCorners = Belrilio.Controls.Corners.All;
            this.belrilioSquare1.Size = new System.Drawing.Size(1353, 244);
            this.belrilioSquare1.TabIndex = 45;
            // 
            // channelControl
            // 
            this.channelControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.channelControl.Location = new System.Drawing.Point(4, 4);
            this.channelControl.Margin = new System.Windows.Forms.Padding(5);
            this.channelControl.Name = "channelControl";
            this.channelControl.Size = new System.Drawing.Size(1345, 155);
            this.channelControl.SweepChild = null;
            this.channelControl.TabIndex = 0;
            // 
            // FreqSweepControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.graphControl2);
            this.Controls.Add(this.belrilioSquare1);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "FreqSweepControl";
            this.Size = new System.Drawing.Size(1353, 972);
            this.belrilioSquare1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
	}
}
