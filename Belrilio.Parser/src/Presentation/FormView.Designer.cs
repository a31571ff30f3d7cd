namespace Belrilio.Parser.Presentation
{
	partial class FormView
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
			this.panel1 = new System.Windows.Forms.Panel();
			this.panel2 = new System.Windows.Forms.Panel();
			this.translateBtn = new Belrilio.Controls.BelrilioButton();
			this.panel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.AutoScroll = true;
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 35);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(354, 320);
			this.panel1.TabIndex = 0;
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.translateBtn);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel2.Location = new System.Drawing.Point(0, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(354, 35);
			this.panel2.TabIndex = 0;
			this.panel2.Visible = false;
			// 
			// translateBtn
			// 
			this.translateBtn.AdjustColor = false;
			this.translateBtn.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.translateBtn.BackColor = System.Drawing.Color.LightBlue;
			this.translateBtn.BorderColor = System.Drawing.Color.Empty;
			this.translateBtn.BorderFlashColor = System.Drawing.Color.Empty;
			this.translateBtn.CornerRadius = 10;
			this.translateBtn.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.translateBtn.Font2 = null;
			this.translateBtn.Location = new System.Drawing.Point(3, 3);
			this.translateBtn.Name = "translateBtn";
			this.translateBtn.RoundCorners = Belrilio.Controls.Corners.TopLeft | Belrilio.Controls.Corners.TopRight | Belrilio.Controls.Corners.BottomLeft | Belrilio.Controls.Corners.BottomRight;
			this.translateBtn.Size = new System.Drawing.Size(348, 29);
			this.translateBtn.TabIndex = 0;
			this.translateBtn.Text = "Translate";
			this.translateBtn.Text2 = null;
			this.translateBtn.Toggle = true;
			this.translateBtn.Click += new System.EventHandler(this.translateBtn_Click);
			// 
			// FormView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.panel2);
			this.Name = "FormView";
			this.Size = new System.Drawing.Size(354, 355);
			this.panel2.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion

		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel2;
		private Belrilio.Controls.BelrilioButton translateBtn;
	}
}
