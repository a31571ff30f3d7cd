namespace Belrilio.ManualControl.ControlSkins
{
    partial class MonitorControl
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MonitorControl));
            this.tabView = new System.Windows.Forms.TabControl();
            this.tabOverview = new System.Windows.Forms.TabPage();
            this.graphControl1 = new GraphClr.GraphControl();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnMoist = new Belrilio.Controls.BelrilioButton();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.btnTemp = new Belrilio.Controls.BelrilioButton();
            this.btnC = new Belrilio.Controls.BelrilioButton();
            this.btnCbis = new Belrilio.Controls.BelrilioButton();
            this.btnDF = new Belrilio.Controls.BelrilioButton();
            this.btnPF = new Belrilio.Controls.BelrilioButton();
            this.tabSweep = new System.Windows.Forms.TabPage();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.listView1 = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.panel3 = new System.Windows.Forms.Panel();
            this.belrilioButtonSelectNone = new Belrilio.Controls.BelrilioButton();
            this.belrilioButtonSelectAll = new Belrilio.Controls.BelrilioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.graphControl2 = new GraphClr.GraphControl();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnSweepC = new Belrilio.Controls.BelrilioButton();
            this.btnSweepCbis = new Belrilio.Controls.BelrilioButton();
            this.btnSweepDF = new Belrilio.Controls.BelrilioButton();
            this.btnSweepPF = new Belrilio.Controls.BelrilioButton();
            this.tabTemperature = new System.Windows.Forms.TabPage();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.listView2 = new System.Windows.Forms.ListView();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.belrilioLayoutPanel1 = new Belrilio.Controls.BelrilioLayoutPanel();
            this.squareDataSource = new Belrilio.Controls.BelrilioSquare(this.components);
            this.expanderContainer1 = new Belrilio.Controls.ExpanderContainer();
            this.belrilioLayoutPanel2 = new Belrilio.Controls.BelrilioLayoutPanel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.temperatureFileControl1 = new Belrilio.ManualControl.ControlSkins.TemperatureDataSources.TemperatureFileControl();
            this.querxPT100Control1 = new Belrilio.ManualControl.ControlSkins.TemperatureDataSources.QuerxPT100Control();
            this.panel7 = new System.Windows.Forms.Panel();
            this.dataSourceStartButton = new Belrilio.Controls.BelrilioButton();
            this.dataSourceStopButton = new Belrilio.Controls.BelrilioButton();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.belrilioButton4 = new Belrilio.Controls.BelrilioButton();
            this.belrilioButton3 = new Belrilio.Controls.BelrilioButton();
            this.belrilioButton2 = new Belrilio.Controls.BelrilioButton();
            this.belrilioButton1 = new Belrilio.Controls.BelrilioButton();
            this.graphControl3 = new GraphClr.GraphControl();
            this.panel5 = new System.Windows.Forms.Panel();
            this.tabView.SuspendLayout();
            this.tabOverview.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabSweep.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.tabTemperature.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.belrilioLayoutPanel1.SuspendLayout();
            this.squareDataSource.SuspendLayout();
            this.expanderContainer1.CollapsablePanel.SuspendLayout();
            this.expanderContainer1.HeaderPanel.SuspendLayout();
            this.expanderContainer1.SuspendLayout();
            this.belrilioLayoutPanel2.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabView
            // 
            this.tabView.Controls.Add(this.tabOverview);
            this.tabView.Controls.Add(this.tabSweep);
            this.tabView.Controls.Add(this.tabTemperature);
            this.tabView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabView.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabView.Location = new System.Drawing.Point(0, 0);
            this.tabView.Margin = new System.Windows.Forms.Padding(4, 4, 4, 12);
            this.tabView.Multiline = true;
            this.tabView.Name = "tabView";
            this.tabView.SelectedIndex = 0;
            this.tabView.Size = new System.Drawing.Size(943, 683);
            this.tabView.TabIndex = 0;
            // 
            // tabOverview
            // 
            this.tabOverview.BackColor = System.Drawing.SystemColors.Control;
            this.tabOverview.Controls.Add(this.graphControl1);
            this.tabOverview.Controls.Add(this.panel1);
            this.tabOverview.Location = new System.Drawing.Point(4, 34);
            this.tabOverview.Margin = new System.Windows.Forms.Padding(4);
            this.tabOverview.Name = "tabOverview";
            this.tabOverview.Padding = new System.Windows.Forms.Padding(4);
            this.tabOverview.Size = new System.Drawing.Size(935, 645);
            this.tabOverview.TabIndex = 0;
            this.tabOverview.Text = "Overview";
            // 
            // graphControl1
            // 
            this.graphControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.graphControl1.Location = new System.Drawing.Point(4, 4);
            this.graphControl1.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.graphControl1.Name = "graphControl1";
            this.graphControl1.Size = new System.Drawing.Size(927, 582);
            this.graphControl1.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnMoist);
            this.panel1.Controls.Add(this.btnTemp);
            this.panel1.Controls.Add(this.btnC);
            this.panel1.Controls.Add(this.btnCbis);
            this.panel1.Controls.Add(this.btnDF);
            this.panel1.Controls.Add(this.btnPF);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(4, 586);
            this.panel1.Margin = new System.Windows.Forms.Padding(4);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(4);
            this.panel1.Size = new System.Drawing.Size(927, 55);
            this.panel1.TabIndex = 1;
            // 
            // btnMoist
            // 
            this.btnMoist.AdjustColor = false;
            this.btnMoist.BorderColor = System.Drawing.Color.Black;
            this.btnMoist.BorderFlashColor = System.Drawing.Color.Empty;
            this.btnMoist.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnMoist.Font2 = null;
            this.btnMoist.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnMoist.ImageIndex = 5;
            this.btnMoist.ImageList = this.imageList;
            this.btnMoist.Location = new System.Drawing.Point(419, 4);
            this.btnMoist.Margin = new System.Windows.Forms.Padding(4);
            this.btnMoist.Name = "btnMoist";
            this.btnMoist.RoundCorners = Belrilio.Controls.Corners.All;
            this.btnMoist.Size = new System.Drawing.Size(84, 47);
            this.btnMoist.Split = false;
            this.btnMoist.SplitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btnMoist.SplitSize = 30;
            this.btnMoist.SplitText = null;
            this.btnMoist.TabIndex = 13;
            this.btnMoist.Text = "%M";
            this.btnMoist.Text2 = null;
            this.btnMoist.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnMoist.TextFlashColor = System.Drawing.Color.Empty;
            this.btnMoist.Toggle = true;
            this.btnMoist.Click += new System.EventHandler(this.OnOverviewModelClick);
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
            // btnTemp
            // 
            this.btnTemp.AdjustColor = false;
            this.btnTemp.BorderColor = System.Drawing.Color.Black;
            this.btnTemp.BorderFlashColor = System.Drawing.Color.Empty;
            this.btnTemp.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnTemp.Font2 = null;
            this.btnTemp.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnTemp.ImageIndex = 3;
            this.btnTemp.ImageList = this.imageList;
            this.btnTemp.Location = new System.Drawing.Point(503, 4);
            this.btnTemp.Margin = new System.Windows.Forms.Padding(4);
            this.btnTemp.Name = "btnTemp";
            this.btnTemp.RoundCorners = Belrilio.Controls.Corners.All;
            this.btnTemp.Size = new System.Drawing.Size(84, 47);
            this.btnTemp.Split = false;
            this.btnTemp.SplitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btnTemp.SplitSize = 30;
            this.btnTemp.SplitText = null;
            this.btnTemp.TabIndex = 12;
            this.btnTemp.Text = "°C";
            this.btnTemp.Text2 = null;
            this.btnTemp.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnTemp.TextFlashColor = System.Drawing.Color.Empty;
            this.btnTemp.Toggle = true;
            this.btnTemp.Click += new System.EventHandler(this.OnOverviewModelClick);
            // 
            // btnC
            // 
            this.btnC.AdjustColor = false;
            this.btnC.BorderColor = System.Drawing.Color.Black;
            this.btnC.BorderFlashColor = System.Drawing.Color.Empty;
            this.btnC.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnC.Font2 = null;
            this.btnC.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnC.ImageIndex = 1;
            this.btnC.ImageList = this.imageList;
            this.btnC.Location = new System.Drawing.Point(587, 4);
            this.btnC.Margin = new System.Windows.Forms.Padding(4);
            this.btnC.Name = "btnC";
            this.btnC.RoundCorners = Belrilio.Controls.Corners.All;
            this.btnC.Size = new System.Drawing.Size(84, 47);
            this.btnC.Split = false;
            this.btnC.SplitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btnC.SplitSize = 30;
            this.btnC.SplitText = null;
            this.btnC.TabIndex = 8;
            this.btnC.Text = "C";
            this.btnC.Text2 = null;
            this.btnC.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnC.TextFlashColor = System.Drawing.Color.Empty;
            this.btnC.Toggle = true;
            this.btnC.Click += new System.EventHandler(this.OnOverviewModelClick);
            // 
            // btnCbis
            // 
            this.btnCbis.AdjustColor = false;
            this.btnCbis.BorderColor = System.Drawing.Color.Black;
            this.btnCbis.BorderFlashColor = System.Drawing.Color.Empty;
            this.btnCbis.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnCbis.Font2 = null;
            this.btnCbis.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCbis.ImageIndex = 4;
            this.btnCbis.ImageList = this.imageList;
            this.btnCbis.Location = new System.Drawing.Point(671, 4);
            this.btnCbis.Margin = new System.Windows.Forms.Padding(4);
            this.btnCbis.Name = "btnCbis";
            this.btnCbis.RoundCorners = Belrilio.Controls.Corners.All;
            this.btnCbis.Size = new System.Drawing.Size(84, 47);
            this.btnCbis.Split = false;
            this.btnCbis.SplitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btnCbis.SplitSize = 30;
            this.btnCbis.SplitText = null;
            this.btnCbis.TabIndex = 9;
            this.btnCbis.Text = "C''";
            this.btnCbis.Text2 = null;
            this.btnCbis.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCbis.TextFlashColor = System.Drawing.Color.Empty;
            this.btnCbis.Toggle = true;
            this.btnCbis.Click += new System.EventHandler(this.OnOverviewModelClick);
            // 
            // btnDF
            // 
            this.btnDF.AdjustColor = false;
            this.btnDF.BorderColor = System.Drawing.Color.Black;
            this.btnDF.BorderFlashColor = System.Drawing.Color.Empty;
            this.btnDF.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnDF.Font2 = null;
            this.btnDF.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDF.ImageIndex = 0;
            this.btnDF.ImageList = this.imageList;
            this.btnDF.Location = new System.Drawing.Point(755, 4);
            this.btnDF.Margin = new System.Windows.Forms.Padding(4);
            this.btnDF.Name = "btnDF";
            this.btnDF.RoundCorners = Belrilio.Controls.Corners.All;
            this.btnDF.Size = new System.Drawing.Size(84, 47);
            this.btnDF.Split = false;
            this.btnDF.SplitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btnDF.SplitSize = 30;
            this.btnDF.SplitText = null;
            this.btnDF.TabIndex = 10;
            this.btnDF.Text = "%DF";
            this.btnDF.Text2 = null;
            this.btnDF.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDF.TextFlashColor = System.Drawing.Color.Empty;
            this.btnDF.Toggle = true;
            this.btnDF.Click += new System.EventHandler(this.OnOverviewModelClick);
            // 
            // btnPF
            // 
            this.btnPF.AdjustColor = false;
            this.btnPF.BorderColor = System.Drawing.Color.Black;
            this.btnPF.BorderFlashColor = System.Drawing.Color.Empty;
            this.btnPF.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnPF.Font2 = null;
            this.btnPF.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPF.ImageIndex = 2;
            this.btnPF.ImageList = this.imageList;
            this.btnPF.Location = new System.Drawing.Point(839, 4);
            this.btnPF.Margin = new System.Windows.Forms.Padding(4);
            this.btnPF.Name = "btnPF";
            this.btnPF.RoundCorners = Belrilio.Controls.Corners.All;
            this.btnPF.Size = new System.Drawing.Size(84, 47);
            this.btnPF.Split = false;
            this.btnPF.SplitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btnPF.SplitSize = 30;
            this.btnPF.SplitText = null;
            this.btnPF.TabIndex = 11;
            this.btnPF.Text = "%PF";
            this.btnPF.Text2 = null;
            this.btnPF.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnPF.TextFlashColor = System.Drawing.Color.Empty;
            this.btnPF.Toggle = true;
            this.btnPF.Click += new System.EventHandler(this.OnOverviewModelClick);
            // 
            // tabSweep
            // 
            this.tabSweep.BackColor = System.Drawing.SystemColors.Control;
            this.tabSweep.Controls.Add(this.splitContainer1);
            this.tabSweep.Location = new System.Drawing.Point(4, 34);
            this.tabSweep.Margin = new System.Windows.Forms.Padding(4);
            this.tabSweep.Name = "tabSweep";
            this.tabSweep.Padding = new System.Windows.Forms.Padding(4);
            this.tabSweep.Size = new System.Drawing.Size(935, 645);
            this.tabSweep.TabIndex = 1;
            this.tabSweep.Text = "Sweep";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Location = new System.Drawing.Point(4, 4);
            this.splitContainer1.Margin = new System.Windows.Forms.Padding(4);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.listView1);
            this.splitContainer1.Panel1.Controls.Add(this.panel3);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.graphControl2);
            this.splitContainer1.Panel2.Controls.Add(this.panel2);
            this.splitContainer1.Size = new System.Drawing.Size(927, 637);
            this.splitContainer1.SplitterDistance = 282;
            this.splitContainer1.SplitterWidth = 5;
            this.splitContainer1.TabIndex = 1;
            this.splitContainer1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.splitter_MouseDown);
            this.splitContainer1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.splitter_MouseMove);
            this.splitContainer1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.splitter_MouseUp);
            // 
            // listView1
            // 
            this.listView1.CheckBoxes = true;
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.listView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView1.GridLines = true;
            this.listView1.Location = new System.Drawing.Point(0, 0);
            this.listView1.Margin = new System.Windows.Forms.Padding(4);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(282, 582);
            this.listView1.TabIndex = 0;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.listView1_ItemChecked);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Sweep";
            this.columnHeader1.Width = 274;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.belrilioButtonSelectNone);
            this.panel3.Controls.Add(this.belrilioButtonSelectAll);
            this.panel3.Controls.Add(this.label2);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 582);
            this.panel3.Margin = new System.Windows.Forms.Padding(4);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(282, 55);
            this.panel3.TabIndex = 1;
            // 
            // belrilioButtonSelectNone
            // 
            this.belrilioButtonSelectNone.AdjustColor = false;
            this.belrilioButtonSelectNone.BorderColor = System.Drawing.Color.Black;
            this.belrilioButtonSelectNone.BorderFlashColor = System.Drawing.Color.Empty;
            this.belrilioButtonSelectNone.Dock = System.Windows.Forms.DockStyle.Right;
            this.belrilioButtonSelectNone.Font2 = null;
            this.belrilioButtonSelectNone.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.belrilioButtonSelectNone.ImageIndex = 1;
            this.belrilioButtonSelectNone.Location = new System.Drawing.Point(165, 20);
            this.belrilioButtonSelectNone.Margin = new System.Windows.Forms.Padding(4);
            this.belrilioButtonSelectNone.Name = "belrilioButtonSelectNone";
            this.belrilioButtonSelectNone.RoundCorners = Belrilio.Controls.Corners.All;
            this.belrilioButtonSelectNone.Size = new System.Drawing.Size(117, 35);
            this.belrilioButtonSelectNone.Split = false;
            this.belrilioButtonSelectNone.SplitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.belrilioButtonSelectNone.SplitSize = 30;
            this.belrilioButtonSelectNone.SplitText = null;
            this.belrilioButtonSelectNone.TabIndex = 11;
            this.belrilioButtonSelectNone.Text = "None";
            this.belrilioButtonSelectNone.Text2 = null;
            this.belrilioButtonSelectNone.TextFlashColor = System.Drawing.Color.Empty;
            this.belrilioButtonSelectNone.Click += new System.EventHandler(this.belrilioButtonSelectNone_Click);
            // 
            // belrilioButtonSelectAll
            // 
            this.belrilioButtonSelectAll.AdjustColor = false;
            this.belrilioButtonSelectAll.BorderColor = System.Drawing.Color.Black;
            this.belrilioButtonSelectAll.BorderFlashColor = System.Drawing.Color.Empty;
            this.belrilioButtonSelectAll.Dock = System.Windows.Forms.DockStyle.Left;
            this.belrilioButtonSelectAll.Font2 = null;
            this.belrilioButtonSelectAll.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.belrilioButtonSelectAll.ImageIndex = 1;
            this.belrilioButtonSelectAll.Location = new System.Drawing.Point(0, 20);
            this.belrilioButtonSelectAll.Margin = new System.Windows.Forms.Padding(4);
            this.belrilioButtonSelectAll.Name = "belrilioButtonSelectAll";
            this.belrilioButtonSelectAll.RoundCorners = Belrilio.Controls.Corners.All;
            this.belrilioButtonSelectAll.Size = new System.Drawing.Size(117, 35);
            this.belrilioButtonSelectAll.Split = false;
            this.belrilioButtonSelectAll.SplitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.belrilioButtonSelectAll.SplitSize = 30;
            this.belrilioButtonSelectAll.SplitText = null;
            this.belrilioButtonSelectAll.TabIndex = 10;
            this.belrilioButtonSelectAll.Text = "All";
            this.belrilioButtonSelectAll.Text2 = null;
            this.belrilioButtonSelectAll.TextFlashColor = System.Drawing.Color.Empty;
            this.belrilioButtonSelectAll.Click += new System.EventHandler(this.belrilioButtonSelectAll_Click);
            // 
            // label2
            // 
            this.label2.Dock = System.Windows.Forms.DockStyle.Top;
            this.label2.Location = new System.Drawing.Point(0, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(282, 20);
            this.label2.TabIndex = 12;
            this.label2.Text = "Selection";
            // 
            // graphControl2
            // 
            this.graphControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.graphControl2.Location = new System.Drawing.Point(0, 0);
            this.graphControl2.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.graphControl2.Name = "graphControl2";
            this.graphControl2.Size = new System.Drawing.Size(640, 582);
            this.graphControl2.TabIndex = 2;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnSweepC);
            this.panel2.Controls.Add(this.btnSweepCbis);
            this.panel2.Controls.Add(this.btnSweepDF);
            this.panel2.Controls.Add(this.btnSweepPF);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 582);
            this.panel2.Margin = new System.Windows.Forms.Padding(4);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new System.Windows.Forms.Padding(4);
            this.panel2.Size = new System.Drawing.Size(640, 55);
            this.panel2.TabIndex = 3;
            // 
            // btnSweepC
            // 
            this.btnSweepC.AdjustColor = false;
            this.btnSweepC.BorderColor = System.Drawing.Color.Black;
            this.btnSweepC.BorderFlashColor = System.Drawing.Color.Empty;
            this.btnSweepC.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnSweepC.Font2 = null;
            this.btnSweepC.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSweepC.ImageIndex = 1;
            this.btnSweepC.ImageList = this.imageList;
            this.btnSweepC.Location = new System.Drawing.Point(300, 4);
            this.btnSweepC.Margin = new System.Windows.Forms.Padding(4);
            this.btnSweepC.Name = "btnSweepC";
            this.btnSweepC.RoundCorners = Belrilio.Controls.Corners.All;
            this.btnSweepC.Size = new System.Drawing.Size(84, 47);
            this.btnSweepC.Split = false;
            this.btnSweepC.SplitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btnSweepC.SplitSize = 30;
            this.btnSweepC.SplitText = null;
            this.btnSweepC.TabIndex = 8;
            this.btnSweepC.Text = "C";
            this.btnSweepC.Text2 = null;
            this.btnSweepC.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSweepC.TextFlashColor = System.Drawing.Color.Empty;
            this.btnSweepC.Toggle = true;
            this.btnSweepC.Click += new System.EventHandler(this.OnSweepModelClick);
            // 
            // btnSweepCbis
            // 
            this.btnSweepCbis.AdjustColor = false;
            this.btnSweepCbis.BorderColor = System.Drawing.Color.Black;
            this.btnSweepCbis.BorderFlashColor = System.Drawing.Color.Empty;
            this.btnSweepCbis.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnSweepCbis.Font2 = null;
            this.btnSweepCbis.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSweepCbis.ImageIndex = 4;
            this.btnSweepCbis.ImageList = this.imageList;
            this.btnSweepCbis.Location = new System.Drawing.Point(384, 4);
            this.btnSweepCbis.Margin = new System.Windows.Forms.Padding(4);
            this.btnSweepCbis.Name = "btnSweepCbis";
            this.btnSweepCbis.RoundCorners = Belrilio.Controls.Corners.All;
            this.btnSweepCbis.Size = new System.Drawing.Size(84, 47);
            this.btnSweepCbis.Split = false;
            this.btnSweepCbis.SplitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btnSweepCbis.SplitSize = 30;
            this.btnSweepCbis.SplitText = null;
            this.btnSweepCbis.TabIndex = 9;
            this.btnSweepCbis.Text = "C''";
            this.btnSweepCbis.Text2 = null;
            this.btnSweepCbis.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSweepCbis.TextFlashColor = System.Drawing.Color.Empty;
            this.btnSweepCbis.Toggle = true;
            this.btnSweepCbis.Click += new System.EventHandler(this.OnSweepModelClick);
            // 
            // btnSweepDF
            // 
            this.btnSweepDF.AdjustColor = false;
            this.btnSweepDF.BorderColor = System.Drawing.Color.Black;
            this.btnSweepDF.BorderFlashColor = System.Drawing.Color.Empty;
            this.btnSweepDF.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnSweepDF.Font2 = null;
            this.btnSweepDF.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSweepDF.ImageIndex = 0;
            this.btnSweepDF.ImageList = this.imageList;
            this.btnSweepDF.Location = new System.Drawing.Point(468, 4);
            this.btnSweepDF.Margin = new System.Windows.Forms.Padding(4);
            this.btnSweepDF.Name = "btnSweepDF";
            this.btnSweepDF.RoundCorners = Belrilio.Controls.Corners.All;
            this.btnSweepDF.Size = new System.Drawing.Size(84, 47);
            this.btnSweepDF.Split = false;
            this.btnSweepDF.SplitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btnSweepDF.SplitSize = 30;
            this.btnSweepDF.SplitText = null;
            this.btnSweepDF.TabIndex = 10;
            this.btnSweepDF.Text = "%DF";
            this.btnSweepDF.Text2 = null;
            this.btnSweepDF.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSweepDF.TextFlashColor = System.Drawing.Color.Empty;
            this.btnSweepDF.Toggle = true;
            this.btnSweepDF.Click += new System.EventHandler(this.OnSweepModelClick);
            // 
            // btnSweepPF
            // 
            this.btnSweepPF.AdjustColor = false;
            this.btnSweepPF.BorderColor = System.Drawing.Color.Black;
            this.btnSweepPF.BorderFlashColor = System.Drawing.Color.Empty;
            this.btnSweepPF.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnSweepPF.Font2 = null;
            this.btnSweepPF.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSweepPF.ImageIndex = 2;
            this.btnSweepPF.ImageList = this.imageList;
            this.btnSweepPF.Location = new System.Drawing.Point(552, 4);
            this.btnSweepPF.Margin = new System.Windows.Forms.Padding(4);
            this.btnSweepPF.Name = "btnSweepPF";
            this.btnSweepPF.RoundCorners = Belrilio.Controls.Corners.All;
            this.btnSweepPF.Size = new System.Drawing.Size(84, 47);
            this.btnSweepPF.Split = false;
            this.btnSweepPF.SplitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btnSweepPF.SplitSize = 30;
            this.btnSweepPF.SplitText = null;
            this.btnSweepPF.TabIndex = 11;
            this.btnSweepPF.Text = "%PF";
            this.btnSweepPF.Text2 = null;
            this.btnSweepPF.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSweepPF.TextFlashColor = System.Drawing.Color.Empty;
            this.btnSweepPF.Toggle = true;
            this.btnSweepPF.Click += new System.EventHandler(this.OnSweepModelClick);
            // 
            // tabTemperature
            // 
            this.tabTemperature.BackColor = System.Drawing.SystemColors.Control;
            this.tabTemperature.Controls.Add(this.splitContainer2);
            this.tabTemperature.Location = new System.Drawing.Point(4, 34);
            this.tabTemperature.Margin = new System.Windows.Forms.Padding(4);
            this.tabTemperature.Name = "tabTemperature";
            this.tabTemperature.Padding = new System.Windows.Forms.Padding(4);
            this.tabTemperature.Size = new System.Drawing.Size(935, 645);
            this.tabTemperature.TabIndex = 2;
            this.tabTemperature.Text = "Temperature";
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer2.Location = new System.Drawing.Point(4, 4);
            this.splitContainer2.Margin = new System.Windows.Forms.Padding(4);
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.listView2);
            this.splitContainer2.Panel1.Controls.Add(this.belrilioLayoutPanel1);
            this.splitContainer2.Panel1.Controls.Add(this.panel4);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.graphControl3);
            this.splitContainer2.Panel2.Controls.Add(this.panel5);
            this.splitContainer2.Size = new System.Drawing.Size(927, 637);
            this.splitContainer2.SplitterDistance = 282;
            this.splitContainer2.SplitterWidth = 5;
            this.splitContainer2.TabIndex = 2;
            this.splitContainer2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.splitter_MouseDown);
            this.splitContainer2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.splitter_MouseMove);
            this.splitContainer2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.splitter_MouseUp);
            // 
            // listView2
            // 
            this.listView2.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader2,
            this.columnHeader3});
            this.listView2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView2.FullRowSelect = true;
            this.listView2.GridLines = true;
            this.listView2.HideSelection = false;
            this.listView2.Location = new System.Drawing.Point(0, 457);
            this.listView2.Margin = new System.Windows.Forms.Padding(4);
            this.listView2.Name = "listView2";
            this.listView2.Size = new System.Drawing.Size(282, 72);
            this.listView2.TabIndex = 2;
            this.listView2.UseCompatibleStateImageBehavior = false;
            this.listView2.View = System.Windows.Forms.View.Details;
            this.listView2.SelectedIndexChanged += new System.EventHandler(this.listView2_SelectedIndexChanged);
            this.listView2.DoubleClick += new System.EventHandler(this.listView2_DoubleClick);
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Date and Time";
            this.columnHeader2.Width = 155;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Temp. (°C)";
            this.columnHeader3.Width = 95;
            // 
            // belrilioLayoutPanel1
            // 
            this.belrilioLayoutPanel1.Controls.Add(this.squareDataSource);
            this.belrilioLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.belrilioLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.belrilioLayoutPanel1.Name = "belrilioLayoutPanel1";
            this.belrilioLayoutPanel1.Scrollable = false;
            this.belrilioLayoutPanel1.Size = new System.Drawing.Size(282, 457);
            this.belrilioLayoutPanel1.TabIndex = 5;
            // 
            // squareDataSource
            // 
            this.squareDataSource.BorderColor = System.Drawing.Color.Black;
            this.squareDataSource.Controls.Add(this.expanderContainer1);
            this.squareDataSource.Location = new System.Drawing.Point(3, 3);
            this.squareDataSource.Name = "squareDataSource";
            this.squareDataSource.Padding = new System.Windows.Forms.Padding(4);
            this.squareDataSource.RoundCorners = Belrilio.Controls.Corners.All;
            this.squareDataSource.Size = new System.Drawing.Size(276, 451);
            this.squareDataSource.TabIndex = 4;
            // 
            // expanderContainer1
            // 
            this.expanderContainer1.AutoSizeHeight = true;
            this.expanderContainer1.BorderColor = System.Drawing.Color.Black;
            // 
            // expanderContainer1.CollapsablePanel
            // 
            this.expanderContainer1.CollapsablePanel.AutoSize = true;
            this.expanderContainer1.CollapsablePanel.Controls.Add(this.belrilioLayoutPanel2);
            this.expanderContainer1.CollapsablePanel.Location = new System.Drawing.Point(0, 30);
            this.expanderContainer1.CollapsablePanel.Name = "CollapsablePanel";
            this.expanderContainer1.CollapsablePanel.Size = new System.Drawing.Size(268, 649);
            this.expanderContainer1.CollapsablePanel.TabIndex = 1;
            this.expanderContainer1.Dock = System.Windows.Forms.DockStyle.Top;
            // 
            // expanderContainer1.HeaderPanel
            // 
            this.expanderContainer1.HeaderPanel.Controls.Add(this.checkBox1);
            this.expanderContainer1.HeaderPanel.Location = new System.Drawing.Point(0, 0);
            this.expanderContainer1.HeaderPanel.Name = "HeaderPanel";
            this.expanderContainer1.HeaderPanel.Padding = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.expanderContainer1.HeaderPanel.Size = new System.Drawing.Size(268, 30);
            this.expanderContainer1.HeaderPanel.TabIndex = 0;
            this.expanderContainer1.Location = new System.Drawing.Point(4, 4);
            this.expanderContainer1.Name = "expanderContainer1";
            this.expanderContainer1.Size = new System.Drawing.Size(268, 679);
            this.expanderContainer1.TabIndex = 3;
            this.expanderContainer1.Text = "";
            this.expanderContainer1.Layout += new System.Windows.Forms.LayoutEventHandler(this.expanderContainer1_Layout);
            // 
            // belrilioLayoutPanel2
            // 
            this.belrilioLayoutPanel2.Controls.Add(this.panel6);
            this.belrilioLayoutPanel2.Controls.Add(this.temperatureFileControl1);
            this.belrilioLayoutPanel2.Controls.Add(this.querxPT100Control1);
            this.belrilioLayoutPanel2.Controls.Add(this.panel7);
            this.belrilioLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.belrilioLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.belrilioLayoutPanel2.Name = "belrilioLayoutPanel2";
            this.belrilioLayoutPanel2.Scrollable = false;
            this.belrilioLayoutPanel2.Size = new System.Drawing.Size(268, 649);
            this.belrilioLayoutPanel2.TabIndex = 2;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.comboBox1);
            this.panel6.Controls.Add(this.label1);
            this.panel6.Location = new System.Drawing.Point(3, 3);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(262, 35);
            this.panel6.TabIndex = 0;
            // 
            // comboBox1
            // 
            this.comboBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.Items.AddRange(new object[] {
            "Querx - PT100",
            "Logfile"});
            this.comboBox1.Location = new System.Drawing.Point(81, 0);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(181, 33);
            this.comboBox1.TabIndex = 0;
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Dock = System.Windows.Forms.DockStyle.Left;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Margin = new System.Windows.Forms.Padding(3);
            this.label1.Name = "label1";
            this.label1.Padding = new System.Windows.Forms.Padding(3);
            this.label1.Size = new System.Drawing.Size(81, 31);
            this.label1.TabIndex = 1;
            this.label1.Text = "Source";
            // 
            // temperatureFileControl1
            // 
            this.temperatureFileControl1.Location = new System.Drawing.Point(3, 47);
            this.temperatureFileControl1.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.temperatureFileControl1.Name = "temperatureFileControl1";
            this.temperatureFileControl1.Size = new System.Drawing.Size(262, 217);
            this.temperatureFileControl1.TabIndex = 8;
            // 
            // querxPT100Control1
            // 
            this.querxPT100Control1.Location = new System.Drawing.Point(3, 272);
            this.querxPT100Control1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.querxPT100Control1.Name = "querxPT100Control1";
            this.querxPT100Control1.Size = new System.Drawing.Size(262, 329);
            this.querxPT100Control1.TabIndex = 7;
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.dataSourceStartButton);
            this.panel7.Controls.Add(this.dataSourceStopButton);
            this.panel7.Location = new System.Drawing.Point(3, 606);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(262, 40);
            this.panel7.TabIndex = 6;
            // 
            // dataSourceStartButton
            // 
            this.dataSourceStartButton.AdjustColor = false;
            this.dataSourceStartButton.BorderColor = System.Drawing.Color.Black;
            this.dataSourceStartButton.BorderFlashColor = System.Drawing.Color.Empty;
            this.dataSourceStartButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataSourceStartButton.Font2 = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.dataSourceStartButton.Location = new System.Drawing.Point(0, 0);
            this.dataSourceStartButton.Name = "dataSourceStartButton";
            this.dataSourceStartButton.RoundCorners = Belrilio.Controls.Corners.All;
            this.dataSourceStartButton.Size = new System.Drawing.Size(262, 40);
            this.dataSourceStartButton.Split = false;
            this.dataSourceStartButton.SplitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.dataSourceStartButton.SplitSize = 30;
            this.dataSourceStartButton.SplitText = null;
            this.dataSourceStartButton.TabIndex = 1;
            this.dataSourceStartButton.Text = "Enable";
            this.dataSourceStartButton.Text2 = null;
            this.dataSourceStartButton.TextFlashColor = System.Drawing.Color.Empty;
            this.dataSourceStartButton.Click += new System.EventHandler(this.dataSourceStartButton_Click);
            // 
            // dataSourceStopButton
            // 
            this.dataSourceStopButton.AdjustColor = false;
            this.dataSourceStopButton.BorderColor = System.Drawing.Color.Black;
            this.dataSourceStopButton.BorderFlashColor = System.Drawing.Color.Empty;
            this.dataSourceStopButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataSourceStopButton.Font2 = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.dataSourceStopButton.Location = new System.Drawing.Point(0, 0);
            this.dataSourceStopButton.Name = "dataSourceStopButton";
            this.dataSourceStopButton.RoundCorners = Belrilio.Controls.Corners.All;
            this.dataSourceStopButton.Size = new System.Drawing.Size(262, 40);
            this.dataSourceStopButton.Split = false;
            this.dataSourceStopButton.SplitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.dataSourceStopButton.SplitSize = 30;
            this.dataSourceStopButton.SplitText = null;
            this.dataSourceStopButton.TabIndex = 0;
            this.dataSourceStopButton.Text = "Disable";
            this.dataSourceStopButton.Text2 = null;
            this.dataSourceStopButton.TextFlashColor = System.Drawing.Color.Empty;
            this.dataSourceStopButton.Click += new System.EventHandler(this.dataSourceStopButton_Click);
            // 
            // checkBox1
            // 
            this.checkBox1.AutoCheck = false;
            this.checkBox1.AutoSize = true;
            this.checkBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBox1.Location = new System.Drawing.Point(4, 0);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(260, 30);
            this.checkBox1.TabIndex = 0;
            this.checkBox1.Text = "Temperature Data Source";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.Click += new System.EventHandler(this.checkBox1_Click);
            this.checkBox1.Layout += new System.Windows.Forms.LayoutEventHandler(this.checkBox1_Layout);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.belrilioButton4);
            this.panel4.Controls.Add(this.belrilioButton3);
            this.panel4.Controls.Add(this.belrilioButton2);
            this.panel4.Controls.Add(this.belrilioButton1);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel4.Location = new System.Drawing.Point(0, 529);
            this.panel4.Margin = new System.Windows.Forms.Padding(4);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(282, 108);
            this.panel4.TabIndex = 1;
            // 
            // belrilioButton4
            // 
            this.belrilioButton4.AdjustColor = false;
            this.belrilioButton4.BorderColor = System.Drawing.Color.Black;
            this.belrilioButton4.BorderFlashColor = System.Drawing.Color.Empty;
            this.belrilioButton4.Font2 = null;
            this.belrilioButton4.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.belrilioButton4.ImageIndex = 1;
            this.belrilioButton4.Location = new System.Drawing.Point(4, 57);
            this.belrilioButton4.Margin = new System.Windows.Forms.Padding(4);
            this.belrilioButton4.Name = "belrilioButton4";
            this.belrilioButton4.RoundCorners = Belrilio.Controls.Corners.All;
            this.belrilioButton4.Size = new System.Drawing.Size(117, 48);
            this.belrilioButton4.Split = false;
            this.belrilioButton4.SplitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.belrilioButton4.SplitSize = 30;
            this.belrilioButton4.SplitText = null;
            this.belrilioButton4.TabIndex = 12;
            this.belrilioButton4.Text = "Load...";
            this.belrilioButton4.Text2 = null;
            this.belrilioButton4.TextFlashColor = System.Drawing.Color.Empty;
            this.belrilioButton4.Click += new System.EventHandler(this.belrilioButton4_Click);
            // 
            // belrilioButton3
            // 
            this.belrilioButton3.AdjustColor = false;
            this.belrilioButton3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.belrilioButton3.BorderColor = System.Drawing.Color.Black;
            this.belrilioButton3.BorderFlashColor = System.Drawing.Color.Empty;
            this.belrilioButton3.Font2 = null;
            this.belrilioButton3.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.belrilioButton3.ImageIndex = 1;
            this.belrilioButton3.Location = new System.Drawing.Point(161, 57);
            this.belrilioButton3.Margin = new System.Windows.Forms.Padding(4);
            this.belrilioButton3.Name = "belrilioButton3";
            this.belrilioButton3.RoundCorners = Belrilio.Controls.Corners.All;
            this.belrilioButton3.Size = new System.Drawing.Size(117, 48);
            this.belrilioButton3.Split = false;
            this.belrilioButton3.SplitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.belrilioButton3.SplitSize = 30;
            this.belrilioButton3.SplitText = null;
            this.belrilioButton3.TabIndex = 11;
            this.belrilioButton3.Text = "Clear";
            this.belrilioButton3.Text2 = null;
            this.belrilioButton3.TextFlashColor = System.Drawing.Color.Empty;
            this.belrilioButton3.Click += new System.EventHandler(this.belrilioButton3_Click);
            // 
            // belrilioButton2
            // 
            this.belrilioButton2.AdjustColor = false;
            this.belrilioButton2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.belrilioButton2.BorderColor = System.Drawing.Color.Black;
            this.belrilioButton2.BorderFlashColor = System.Drawing.Color.Empty;
            this.belrilioButton2.Font2 = null;
            this.belrilioButton2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.belrilioButton2.ImageIndex = 1;
            this.belrilioButton2.Location = new System.Drawing.Point(161, 4);
            this.belrilioButton2.Margin = new System.Windows.Forms.Padding(4);
            this.belrilioButton2.Name = "belrilioButton2";
            this.belrilioButton2.RoundCorners = Belrilio.Controls.Corners.All;
            this.belrilioButton2.Size = new System.Drawing.Size(117, 48);
            this.belrilioButton2.Split = false;
            this.belrilioButton2.SplitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.belrilioButton2.SplitSize = 30;
            this.belrilioButton2.SplitText = null;
            this.belrilioButton2.TabIndex = 10;
            this.belrilioButton2.Text = "Del";
            this.belrilioButton2.Text2 = null;
            this.belrilioButton2.TextFlashColor = System.Drawing.Color.Empty;
            this.belrilioButton2.Click += new System.EventHandler(this.belrilioButton2_Click);
            // 
            // belrilioButton1
            // 
            this.belrilioButton1.AdjustColor = false;
            this.belrilioButton1.BorderColor = System.Drawing.Color.Black;
            this.belrilioButton1.BorderFlashColor = System.Drawing.Color.Empty;
            this.belrilioButton1.Font2 = null;
            this.belrilioButton1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.belrilioButton1.ImageIndex = 1;
            this.belrilioButton1.Location = new System.Drawing.Point(4, 4);
            this.belrilioButton1.Margin = new System.Windows.Forms.Padding(4);
            this.belrilioButton1.Name = "belrilioButton1";
            this.belrilioButton1.RoundCorners = Belrilio.Controls.Corners.All;
            this.belrilioButton1.Size = new System.Drawing.Size(117, 48);
            this.belrilioButton1.Split = false;
            this.belrilioButton1.SplitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.belrilioButton1.SplitSize = 30;
            this.belrilioButton1.SplitText = null;
            this.belrilioButton1.TabIndex = 9;
            this.belrilioButton1.Text = "Add";
            this.belrilioButton1.Text2 = null;
            this.belrilioButton1.TextFlashColor = System.Drawing.Color.Empty;
            this.belrilioButton1.Click += new System.EventHandler(this.belrilioButton1_Click_1);
            // 
            // graphControl3
            // 
            this.graphControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.graphControl3.Location = new System.Drawing.Point(0, 0);
            this.graphControl3.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.graphControl3.Name = "graphControl3";
            this.graphControl3.Size = new System.Drawing.Size(640, 582);
            this.graphControl3.TabIndex = 2;
            // 
            // panel5
            // 
            this.panel5.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel5.Location = new System.Drawing.Point(0, 582);
            this.panel5.Margin = new System.Windows.Forms.Padding(4);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(640, 55);
            this.panel5.TabIndex = 3;
            // 
            // MonitorControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabView);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "MonitorControl";
            this.Size = new System.Drawing.Size(943, 683);
            this.tabView.ResumeLayout(false);
            this.tabOverview.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.tabSweep.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.tabTemperature.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.belrilioLayoutPanel1.ResumeLayout(false);
            this.squareDataSource.ResumeLayout(false);
            this.expanderContainer1.CollapsablePanel.ResumeLayout(false);
            this.expanderContainer1.HeaderPanel.ResumeLayout(false);
            this.expanderContainer1.HeaderPanel.PerformLayout();
            this.expanderContainer1.ResumeLayout(false);
            this.expanderContainer1.PerformLayout();
            this.belrilioLayoutPanel2.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabView;
        private System.Windows.Forms.TabPage tabOverview;
        private System.Windows.Forms.TabPage tabSweep;
        private GraphClr.GraphControl graphControl1;
        private System.Windows.Forms.ImageList imageList;
        private System.Windows.Forms.Panel panel1;
        private Belrilio.Controls.BelrilioButton btnC;
        private Belrilio.Controls.BelrilioButton btnCbis;
        private Belrilio.Controls.BelrilioButton btnDF;
        private Belrilio.Controls.BelrilioButton btnPF;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.ListView listView1;
        private GraphClr.GraphControl graphControl2;
        private System.Windows.Forms.Panel panel2;
        private Belrilio.Controls.BelrilioButton btnSweepC;
        private Belrilio.Controls.BelrilioButton btnSweepCbis;
        private Belrilio.Controls.BelrilioButton btnSweepDF;
        private Belrilio.Controls.BelrilioButton btnSweepPF;
        private System.Windows.Forms.TabPage tabTemperature;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.Panel panel3;
        private Belrilio.Controls.BelrilioButton btnTemp;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.Panel panel4;
        private GraphClr.GraphControl graphControl3;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.ListView listView2;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private Belrilio.Controls.BelrilioButton belrilioButton2;
        private Belrilio.Controls.BelrilioButton belrilioButton1;
        private Belrilio.Controls.BelrilioButton belrilioButton4;
        private Belrilio.Controls.BelrilioButton belrilioButton3;
        private Belrilio.Controls.BelrilioButton btnMoist;
        private Belrilio.Controls.ExpanderContainer expanderContainer1;
        private System.Windows.Forms.CheckBox checkBox1;
        private Belrilio.Controls.BelrilioLayoutPanel belrilioLayoutPanel1;
        private Belrilio.Controls.BelrilioSquare squareDataSource;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox comboBox1;
        private Belrilio.Controls.BelrilioLayoutPanel belrilioLayoutPanel2;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Panel panel7;
        private Belrilio.Controls.BelrilioButton dataSourceStartButton;
        private Belrilio.Controls.BelrilioButton dataSourceStopButton;
        private Belrilio.ManualControl.ControlSkins.TemperatureDataSources.QuerxPT100Control querxPT100Control1;
        private Belrilio.ManualControl.ControlSkins.TemperatureDataSources.TemperatureFileControl temperatureFileControl1;
        private Belrilio.Controls.BelrilioButton belrilioButtonSelectNone;
        private Belrilio.Controls.BelrilioButton belrilioButtonSelectAll;
        private System.Windows.Forms.Label label2;
    }
}
