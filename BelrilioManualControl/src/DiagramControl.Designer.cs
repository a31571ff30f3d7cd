namespace Belrilio.ManualControl
{
	partial class DiagramControl
	{
		/// <summary>
		/// Designer variable used to keep track of non-visual components.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		public GraphClr.GraphControl GraphFrequency;
		public GraphClr.GraphControl GraphTime;
		private System.Windows.Forms.SplitContainer splitContainer1;
		private Belrilio.Controls.BelrilioButton btnC;
		private Belrilio.Controls.BelrilioButton btnCbis;
		private Belrilio.Controls.BelrilioButton btnDF;
		private Belrilio.Controls.BelrilioButton btnPF;
		private System.Windows.Forms.ImageList imageList;
		private Belrilio.Controls.BelrilioButton btnTable;
		private Belrilio.Controls.BelrilioButton btnFreq;
		private Belrilio.Controls.MultiPanel panelView;
		private Belrilio.Controls.MultiPanelPage pageGraphFrequency;
		private Belrilio.Controls.MultiPanelPage pageTable;
		private Belrilio.Controls.MultiPanelPage pageGraphTime;
		private System.Windows.Forms.TextBox textTable;
		private Belrilio.Controls.BelrilioButton btnTime;
		private Belrilio.Controls.BelrilioButton btnPol;
		private Belrilio.Controls.BelrilioButton btnDepol;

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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DiagramControl));
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.panelView = new Belrilio.Controls.MultiPanel();
			this.pageGraphFrequency = new Belrilio.Controls.MultiPanelPage();
			this.GraphFrequency = new GraphClr.GraphControl();
			this.pageTable = new Belrilio.Controls.MultiPanelPage();
			this.textTable = new System.Windows.Forms.TextBox();
			this.pageGraphTime = new Belrilio.Controls.MultiPanelPage();
			this.GraphTime = new GraphClr.GraphControl();
			this.btnPol = new Belrilio.Controls.BelrilioButton();
			this.btnDepol = new Belrilio.Controls.BelrilioButton();
			this.btnTime = new Belrilio.Controls.BelrilioButton();
			this.btnTable = new Belrilio.Controls.BelrilioButton();
			this.btnFreq = new Belrilio.Controls.BelrilioButton();
			this.btnC = new Belrilio.Controls.BelrilioButton();
			this.imageList = new System.Windows.Forms.ImageList(this.components);
			this.btnCbis = new Belrilio.Controls.BelrilioButton();
			this.btnDF = new Belrilio.Controls.BelrilioButton();
			this.btnPF = new Belrilio.Controls.BelrilioButton();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.panelView.SuspendLayout();
			this.pageGraphFrequency.SuspendLayout();
			this.pageTable.SuspendLayout();
			this.pageGraphTime.SuspendLayout();
			this.SuspendLayout();
			// 
			// splitContainer1
			// 
			this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
			this.splitContainer1.IsSplitterFixed = true;
			this.splitContainer1.Location = new System.Drawing.Point(0, 0);
			this.splitContainer1.Name = "splitContainer1";
			this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.Controls.Add(this.panelView);
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.BackColor = System.Drawing.SystemColors.Control;
			this.splitContainer1.Panel2.Controls.Add(this.btnPol);
			this.splitContainer1.Panel2.Controls.Add(this.btnDepol);
			this.splitContainer1.Panel2.Controls.Add(this.btnTime);
			this.splitContainer1.Panel2.Controls.Add(this.btnTable);
			this.splitContainer1.Panel2.Controls.Add(this.btnFreq);
			this.splitContainer1.Panel2.Controls.Add(this.btnC);
			this.splitContainer1.Panel2.Controls.Add(this.btnCbis);
			this.splitContainer1.Panel2.Controls.Add(this.btnDF);
			this.splitContainer1.Panel2.Controls.Add(this.btnPF);
			this.splitContainer1.Panel2MinSize = 50;
			this.splitContainer1.Size = new System.Drawing.Size(725, 574);
			this.splitContainer1.SplitterDistance = 519;
			this.splitContainer1.TabIndex = 2;
			this.splitContainer1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.splitter_MouseDown);
			this.splitContainer1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.splitter_MouseMove);
			this.splitContainer1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.splitter_MouseUp);
			// 
			// panelView
			// 
			this.panelView.Controls.Add(this.pageGraphFrequency);
			this.panelView.Controls.Add(this.pageTable);
			this.panelView.Controls.Add(this.pageGraphTime);
			this.panelView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelView.Location = new System.Drawing.Point(0, 0);
			this.panelView.Name = "panelView";
			this.panelView.SelectedPage = this.pageTable;
			this.panelView.Size = new System.Drawing.Size(725, 519);
			this.panelView.TabIndex = 2;
			// 
			// pageGraphFrequency
			// 
			this.pageGraphFrequency.Controls.Add(this.GraphFrequency);
			this.pageGraphFrequency.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pageGraphFrequency.Location = new System.Drawing.Point(0, 0);
			this.pageGraphFrequency.Name = "pageGraphFrequency";
			this.pageGraphFrequency.Size = new System.Drawing.Size(576, 519);
			this.pageGraphFrequency.TabIndex = 0;
			this.pageGraphFrequency.Text = "Frequency";
			// 
			// GraphFrequency
			// 
			this.GraphFrequency.Dock = System.Windows.Forms.DockStyle.Fill;
			this.GraphFrequency.Location = new System.Drawing.Point(0, 0);
			this.GraphFrequency.Margin = new System.Windows.Forms.Padding(4);
			this.GraphFrequency.Name = "GraphFrequency";
			this.GraphFrequency.Size = new System.Drawing.Size(576, 519);
			this.GraphFrequency.TabIndex = 1;
			// 
			// pageTable
			// 
			this.pageTable.Controls.Add(this.textTable);
			this.pageTable.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pageTable.Location = new System.Drawing.Point(0, 0);
			this.pageTable.Name = "pageTable";
			this.pageTable.Size = new System.Drawing.Size(725, 519);
			this.pageTable.TabIndex = 1;
			this.pageTable.Text = "Table";
			// 
			// textTable
			// 
			this.textTable.BackColor = System.Drawing.SystemColors.Window;
			this.textTable.Dock = System.Windows.Forms.DockStyle.Fill;
			this.textTable.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textTable.Location = new System.Drawing.Point(0, 0);
			this.textTable.Multiline = true;
			this.textTable.Name = "textTable";
			this.textTable.ReadOnly = true;
			this.textTable.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.textTable.Size = new System.Drawing.Size(725, 519);
			this.textTable.TabIndex = 0;
			this.textTable.WordWrap = false;
			// 
			// pageGraphTime
			// 
			this.pageGraphTime.Controls.Add(this.GraphTime);
			this.pageGraphTime.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pageGraphTime.Location = new System.Drawing.Point(0, 0);
			this.pageGraphTime.Name = "pageGraphTime";
			this.pageGraphTime.Size = new System.Drawing.Size(576, 519);
			this.pageGraphTime.TabIndex = 0;
			this.pageGraphTime.Text = "Time";
			// 
			// GraphTime
			// 
			this.GraphTime.Dock = System.Windows.Forms.DockStyle.Fill;
			this.GraphTime.Location = new System.Drawing.Point(0, 0);
			this.GraphTime.Margin = new System.Windows.Forms.Padding(4);
			this.GraphTime.Name = "GraphTime";
			this.GraphTime.Size = new System.Drawing.Size(576, 519);
			this.GraphTime.TabIndex = 1;
			// 
			// btnPol
			// 
			this.btnPol.AdjustColor = false;
			this.btnPol.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.btnPol.BorderColor = System.Drawing.Color.Black;
			this.btnPol.BorderFlashColor = System.Drawing.Color.Empty;
			this.btnPol.Font2 = null;
			this.btnPol.Location = new System.Drawing.Point(590, 2);
			this.btnPol.Name = "btnPol";
			this.btnPol.Pushed = true;
			this.btnPol.RoundCorners = Belrilio.Controls.Corners.TopLeft | Belrilio.Controls.Corners.TopRight | Belrilio.Controls.Corners.BottomLeft | Belrilio.Controls.Corners.BottomRight;
			this.btnPol.Size = new System.Drawing.Size(63, 44);
			this.btnPol.Split = false;
			this.btnPol.SplitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.btnPol.SplitSize = 30;
			this.btnPol.SplitText = null;
			this.btnPol.TabIndex = 12;
			this.btnPol.Text = "I pol";
			this.btnPol.Text2 = null;
			this.btnPol.TextFlashColor = System.Drawing.Color.Empty;
			this.btnPol.Toggle = true;
			this.btnPol.Visible = false;
			this.btnPol.Click += new System.EventHandler(this.OnPolClick);
			// 
			// btnDepol
			// 
			this.btnDepol.AdjustColor = false;
			this.btnDepol.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.btnDepol.BorderColor = System.Drawing.Color.Black;
			this.btnDepol.BorderFlashColor = System.Drawing.Color.Empty;
			this.btnDepol.Font2 = null;
			this.btnDepol.Location = new System.Drawing.Point(659, 2);
			this.btnDepol.Name = "btnDepol";
			this.btnDepol.Pushed = true;
			this.btnDepol.RoundCorners = Belrilio.Controls.Corners.TopLeft | Belrilio.Controls.Corners.TopRight | Belrilio.Controls.Corners.BottomLeft | Belrilio.Controls.Corners.BottomRight;
			this.btnDepol.Size = new System.Drawing.Size(63, 44);
			this.btnDepol.Split = false;
			this.btnDepol.SplitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.btnDepol.SplitSize = 30;
			this.btnDepol.SplitText = null;
			this.btnDepol.TabIndex = 11;
			this.btnDepol.Text = "I depol";
			this.btnDepol.Text2 = null;
			this.btnDepol.TextFlashColor = System.Drawing.Color.Empty;
			this.btnDepol.Toggle = true;
			this.btnDepol.Visible = false;
			this.btnDepol.Click += new System.EventHandler(this.OnPolClick);
			// 
			// btnTime
			// 
			this.btnTime.AdjustColor = false;
			this.btnTime.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.btnTime.BorderColor = System.Drawing.Color.Black;
			this.btnTime.BorderFlashColor = System.Drawing.Color.Empty;
			this.btnTime.Font2 = null;
			this.btnTime.Location = new System.Drawing.Point(165, 4);
			this.btnTime.Name = "btnTime";
			this.btnTime.RoundCorners = Belrilio.Controls.Corners.TopLeft | Belrilio.Controls.Corners.TopRight | Belrilio.Controls.Corners.BottomLeft | Belrilio.Controls.Corners.BottomRight;
			this.btnTime.Size = new System.Drawing.Size(75, 44);
			this.btnTime.Split = false;
			this.btnTime.SplitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.btnTime.SplitSize = 30;
			this.btnTime.SplitText = null;
			this.btnTime.TabIndex = 10;
			this.btnTime.Text = "Time";
			this.btnTime.Text2 = null;
			this.btnTime.TextFlashColor = System.Drawing.Color.Empty;
			this.btnTime.Toggle = true;
			this.btnTime.Click += new System.EventHandler(this.OnViewClick);
			// 
			// btnTable
			// 
			this.btnTable.AdjustColor = false;
			this.btnTable.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.btnTable.BorderColor = System.Drawing.Color.Black;
			this.btnTable.BorderFlashColor = System.Drawing.Color.Empty;
			this.btnTable.Font2 = null;
			this.btnTable.Location = new System.Drawing.Point(84, 3);
			this.btnTable.Name = "btnTable";
			this.btnTable.RoundCorners = Belrilio.Controls.Corners.TopLeft | Belrilio.Controls.Corners.TopRight | Belrilio.Controls.Corners.BottomLeft | Belrilio.Controls.Corners.BottomRight;
			this.btnTable.Size = new System.Drawing.Size(75, 44);
			this.btnTable.Split = false;
			this.btnTable.SplitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.btnTable.SplitSize = 30;
			this.btnTable.SplitText = null;
			this.btnTable.TabIndex = 9;
			this.btnTable.Text = "Table";
			this.btnTable.Text2 = null;
			this.btnTable.TextFlashColor = System.Drawing.Color.Empty;
			this.btnTable.Toggle = true;
			this.btnTable.Click += new System.EventHandler(this.OnViewClick);
			// 
			// btnFreq
			// 
			this.btnFreq.AdjustColor = false;
			this.btnFreq.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.btnFreq.BorderColor = System.Drawing.Color.Black;
			this.btnFreq.BorderFlashColor = System.Drawing.Color.Empty;
			this.btnFreq.Font2 = null;
			this.btnFreq.Location = new System.Drawing.Point(3, 3);
			this.btnFreq.Name = "btnFreq";
			this.btnFreq.Pushed = true;
			this.btnFreq.RoundCorners = Belrilio.Controls.Corners.TopLeft | Belrilio.Controls.Corners.TopRight | Belrilio.Controls.Corners.BottomLeft | Belrilio.Controls.Corners.BottomRight;
			this.btnFreq.Size = new System.Drawing.Size(75, 44);
			this.btnFreq.Split = false;
			this.btnFreq.SplitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.btnFreq.SplitSize = 30;
			this.btnFreq.SplitText = null;
			this.btnFreq.TabIndex = 8;
			this.btnFreq.Text = "Frequency";
			this.btnFreq.Text2 = null;
			this.btnFreq.TextFlashColor = System.Drawing.Color.Empty;
			this.btnFreq.Toggle = true;
			this.btnFreq.Click += new System.EventHandler(this.OnViewClick);
			// 
			// btnC
			// 
			this.btnC.AdjustColor = false;
			this.btnC.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.btnC.BorderColor = System.Drawing.Color.Black;
			this.btnC.BorderFlashColor = System.Drawing.Color.Empty;
			this.btnC.Font2 = null;
			this.btnC.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnC.ImageIndex = 1;
			this.btnC.ImageList = this.imageList;
			this.btnC.Location = new System.Drawing.Point(452, 3);
			this.btnC.Name = "btnC";
			this.btnC.RoundCorners = Belrilio.Controls.Corners.TopLeft | Belrilio.Controls.Corners.TopRight | Belrilio.Controls.Corners.BottomLeft | Belrilio.Controls.Corners.BottomRight;
			this.btnC.Size = new System.Drawing.Size(63, 44);
			this.btnC.Split = false;
			this.btnC.SplitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.btnC.SplitSize = 30;
			this.btnC.SplitText = null;
			this.btnC.TabIndex = 4;
			this.btnC.Text = "C";
			this.btnC.Text2 = null;
			this.btnC.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnC.TextFlashColor = System.Drawing.Color.Empty;
			this.btnC.Toggle = true;
			this.btnC.Click += new System.EventHandler(this.btnModel_Click);
			// 
			// imageList
			// 
			this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
			this.imageList.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList.Images.SetKeyName(0, "Circle.png");
			this.imageList.Images.SetKeyName(1, "SolidCircle.png");
			this.imageList.Images.SetKeyName(2, "Triangle.png");
			this.imageList.Images.SetKeyName(3, "SolidTriangle.png");
			this.imageList.Images.SetKeyName(4, "Square.png");
			this.imageList.Images.SetKeyName(5, "SolidSquare.png");
			// 
			// btnCbis
			// 
			this.btnCbis.AdjustColor = false;
			this.btnCbis.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.btnCbis.BorderColor = System.Drawing.Color.Black;
			this.btnCbis.BorderFlashColor = System.Drawing.Color.Empty;
			this.btnCbis.Font2 = null;
			this.btnCbis.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnCbis.ImageIndex = 4;
			this.btnCbis.ImageList = this.imageList;
			this.btnCbis.Location = new System.Drawing.Point(521, 3);
			this.btnCbis.Name = "btnCbis";
			this.btnCbis.RoundCorners = Belrilio.Controls.Corners.TopLeft | Belrilio.Controls.Corners.TopRight | Belrilio.Controls.Corners.BottomLeft | Belrilio.Controls.Corners.BottomRight;
			this.btnCbis.Size = new System.Drawing.Size(63, 44);
			this.btnCbis.Split = false;
			this.btnCbis.SplitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.btnCbis.SplitSize = 30;
			this.btnCbis.SplitText = null;
			this.btnCbis.TabIndex = 5;
			this.btnCbis.Text = "C''";
			this.btnCbis.Text2 = null;
			this.btnCbis.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnCbis.TextFlashColor = System.Drawing.Color.Empty;
			this.btnCbis.Toggle = true;
			this.btnCbis.Click += new System.EventHandler(this.btnModel_Click);
			// 
			// btnDF
			// 
			this.btnDF.AdjustColor = false;
			this.btnDF.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.btnDF.BorderColor = System.Drawing.Color.Black;
			this.btnDF.BorderFlashColor = System.Drawing.Color.Empty;
			this.btnDF.Font2 = null;
			this.btnDF.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnDF.ImageIndex = 0;
			this.btnDF.ImageList = this.imageList;
			this.btnDF.Location = new System.Drawing.Point(590, 3);
			this.btnDF.Name = "btnDF";
			this.btnDF.RoundCorners = Belrilio.Controls.Corners.TopLeft | Belrilio.Controls.Corners.TopRight | Belrilio.Controls.Corners.BottomLeft | Belrilio.Controls.Corners.BottomRight;
			this.btnDF.Size = new System.Drawing.Size(63, 44);
			this.btnDF.Split = false;
			this.btnDF.SplitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.btnDF.SplitSize = 30;
			this.btnDF.SplitText = null;
			this.btnDF.TabIndex = 6;
			this.btnDF.Text = "%DF";
			this.btnDF.Text2 = null;
			this.btnDF.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnDF.TextFlashColor = System.Drawing.Color.Empty;
			this.btnDF.Toggle = true;
			this.btnDF.Click += new System.EventHandler(this.btnModel_Click);
			// 
			// btnPF
			// 
			this.btnPF.AdjustColor = false;
			this.btnPF.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.btnPF.BorderColor = System.Drawing.Color.Black;
			this.btnPF.BorderFlashColor = System.Drawing.Color.Empty;
			this.btnPF.Font2 = null;
			this.btnPF.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnPF.ImageIndex = 2;
			this.btnPF.ImageList = this.imageList;
			this.btnPF.Location = new System.Drawing.Point(659, 3);
			this.btnPF.Name = "btnPF";
			this.btnPF.RoundCorners = Belrilio.Controls.Corners.TopLeft | Belrilio.Controls.Corners.TopRight | Belrilio.Controls.Corners.BottomLeft | Belrilio.Controls.Corners.BottomRight;
			this.btnPF.Size = new System.Drawing.Size(63, 44);
			this.btnPF.Split = false;
			this.btnPF.SplitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.btnPF.SplitSize = 30;
			this.btnPF.SplitText = null;
			this.btnPF.TabIndex = 7;
			this.btnPF.Text = "%PF";
			this.btnPF.Text2 = null;
			this.btnPF.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnPF.TextFlashColor = System.Drawing.Color.Empty;
			this.btnPF.Toggle = true;
			this.btnPF.Click += new System.EventHandler(this.btnModel_Click);
			// 
			// DiagramControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.splitContainer1);
			this.Name = "DiagramControl";
			this.Size = new System.Drawing.Size(725, 574);
			this.Load += new System.EventHandler(this.DiagramControl_Load);
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
			this.splitContainer1.ResumeLayout(false);
			this.panelView.ResumeLayout(false);
			this.pageGraphFrequency.ResumeLayout(false);
			this.pageTable.ResumeLayout(false);
			this.pageTable.PerformLayout();
			this.pageGraphTime.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
