namespace Belrilio.ManualControl
{
	public partial class MainForm
	{
		#region Windows Form Designer generated code

		/// <summary>
		/// Creates, lays out and wires the controls of the main window: the toolbar across the top,
		/// the test browser left of the splitter and the tabs right of it. The control tab holds
		/// the skin settings on top, the measurement skins below them and, on the right, the
		/// status box with the start button and the oscilloscope.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.imageList = new System.Windows.Forms.ImageList(this.components);
			this.belrilioSquare1 = new Belrilio.Controls.BelrilioSquare();
			this.belrilioLayoutPanel1 = new Belrilio.Controls.BelrilioLayoutPanel();
			this.panelConnect = new Belrilio.Controls.MultiPanel();
			this.pageConnect = new Belrilio.Controls.MultiPanelPage();
			this.btnConnect = new Belrilio.Controls.BelrilioButton();
			this.pageDisconnect = new Belrilio.Controls.MultiPanelPage();
			this.btnDisconnect = new Belrilio.Controls.BelrilioButton();
			this.pageStandAlone = new Belrilio.Controls.MultiPanelPage();
			this.btnStandAlone = new Belrilio.Controls.BelrilioButton();
			this.btnNewFile = new Belrilio.Controls.BelrilioButton();
			this.btnNewSweep = new Belrilio.Controls.BelrilioButton();
			this.btnNameplate = new Belrilio.Controls.BelrilioButton();
			this.btnMODS = new Belrilio.Controls.BelrilioButton();
			this.btnExport = new Belrilio.Controls.BelrilioButton();
			this.btnReport = new Belrilio.Controls.BelrilioButton();
			this.measInfoButton = new Belrilio.Controls.BelrilioButton();
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.browserControl1 = new Belrilio.ManualControl.BrowserControl();
			this.tabViews = new System.Windows.Forms.TabControl();
			this.tabControl = new System.Windows.Forms.TabPage();
			this.multiPanel1 = new Belrilio.Controls.MultiPanel();
			this.pageStandard = new Belrilio.Controls.MultiPanelPage();
			this.controlSkinsPanel = new Belrilio.Controls.MultiPanel();
			this.pageMoisture = new Belrilio.Controls.MultiPanelPage();
			this.moistureControl1 = new Belrilio.ManualControl.ControlSkins.MoistureControl();
			this.pageITC1 = new Belrilio.Controls.MultiPanelPage();
			this.ITC1Control1 = new Belrilio.ManualControl.ControlSkins.ITC1Control();
			this.pageFreqSweep = new Belrilio.Controls.MultiPanelPage();
			this.freqSweepControl1 = new Belrilio.ManualControl.ControlSkins.FreqSweepControl();
			this.pageDFPF = new Belrilio.Controls.MultiPanelPage();
			this.dfpfControl1 = new Belrilio.ManualControl.ControlSkins.DFPFControl();
			this.pageExcitation = new Belrilio.Controls.MultiPanelPage();
			this.excitationControl1 = new Belrilio.ManualControl.ControlSkins.ExcitationControl();
			this.pageManual = new Belrilio.Controls.MultiPanelPage();
			this.manualControl1 = new Belrilio.ManualControl.ControlSkins.ManualControl();
			this.pageTipUp = new Belrilio.Controls.MultiPanelPage();
			this.tipupControl1 = new Belrilio.ManualControl.ControlSkins.TipupControl();
			this.pageDC = new Belrilio.Controls.MultiPanelPage();
			this.dcControl1 = new Belrilio.ManualControl.ControlSkins.DCControl();
			this.pageMonitor = new Belrilio.Controls.MultiPanelPage();
			this.monitorControl1 = new Belrilio.ManualControl.ControlSkins.MonitorControl();
			this.pageBELRILIOControl = new Belrilio.Controls.MultiPanelPage();
			this.oldBELRILIOControl1 = new Belrilio.ManualControl.ControlSkins.OldBELRILIOControl();
			this.pageDCMoisture = new Belrilio.Controls.MultiPanelPage();
			this.dcMoistureControl1 = new Belrilio.ManualControl.ControlSkins.DCMoistureControl();
			this.pageDCITC1 = new Belrilio.Controls.MultiPanelPage();
			this.dcITC1Control1 = new Belrilio.ManualControl.ControlSkins.DCITC1Control();
			this.settingsHostPanel = new Belrilio.Controls.BelrilioLayoutPanel();
			this.belrilioLayoutPanel2 = new Belrilio.Controls.BelrilioLayoutPanel();
			this.belrilioSquare3 = new Belrilio.Controls.BelrilioSquare();
			this.belrilioLayoutPanel3 = new Belrilio.Controls.BelrilioLayoutPanel();
			this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
			this.labelFreq = new Belrilio.Controls.BelrilioLabel();
			this.labelFreqs = new Belrilio.Controls.BelrilioLabel();
			this.label7 = new System.Windows.Forms.Label();
			this.labelTime = new System.Windows.Forms.Label();
			this.panelStartBtn = new Belrilio.Controls.MultiPanel();
			this.pageStartDisabled = new Belrilio.Controls.MultiPanelPage();
			this.btnStartDisabled = new Belrilio.Controls.BelrilioButton();
			this.pageStartStartable = new Belrilio.Controls.MultiPanelPage();
			this.btnStartStartable = new Belrilio.Controls.BelrilioButton();
			this.pageStartStoppable = new Belrilio.Controls.MultiPanelPage();
			this.btnStartStoppable = new Belrilio.Controls.BelrilioButton();
			this.pageStartStopping = new Belrilio.Controls.MultiPanelPage();
			this.btnStartStopping = new Belrilio.Controls.BelrilioButton();
			this.pageStartMeasured = new Belrilio.Controls.MultiPanelPage();
			this.btnStartRemake = new Belrilio.Controls.BelrilioButton();
			this.scopeControl1 = new Belrilio.Oscilloscope.Scope(this.components);
			this.tabGraph = new System.Windows.Forms.TabPage();
			this.diagramControl1 = new Belrilio.ManualControl.DiagramControl();
			this.tabNameplate = new System.Windows.Forms.TabPage();
			this.objectDataControl1 = new Belrilio.ManualControl.Nameplate.ObjectDataControl();
			this.tabPageHookUp = new System.Windows.Forms.TabPage();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.labelHookup = new Belrilio.Controls.BelrilioLabel();
			this.pictureHookup = new System.Windows.Forms.PictureBox();
			this.labelNoSense = new Belrilio.Controls.BelrilioLabel();
			this.tabHelp = new System.Windows.Forms.TabPage();
			this.htmlHelpViewer1 = new HtmlHelpViewer.HtmlHelpViewer();
			this.tabSettings = new System.Windows.Forms.TabPage();
			this.settingsControl2 = new Belrilio.ManualControl.Settings.SettingsControl();
			this.SuspendLayout();
			// 
			// imageList: image 0 marks the remake button of a locked (converted) sweep.
			// 
			this.imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.imageList.ImageSize = new System.Drawing.Size(16, 16);
			this.imageList.Images.Add(new System.Drawing.Bitmap(16, 16));
			// 
			// belrilioSquare1: the toolbar box across the top of the window
			// 
			this.belrilioSquare1.Controls.Add(this.belrilioLayoutPanel1);
			this.belrilioSquare1.Dock = System.Windows.Forms.DockStyle.Top;
			this.belrilioSquare1.Name = "belrilioSquare1";
			this.belrilioSquare1.Padding = new System.Windows.Forms.Padding(6);
			this.belrilioSquare1.Size = new System.Drawing.Size(1280, 64);
			// 
			// belrilioLayoutPanel1: the toolbar buttons, left to right
			// 
			this.belrilioLayoutPanel1.Controls.Add(this.panelConnect);
			this.belrilioLayoutPanel1.Controls.Add(this.btnNewFile);
			this.belrilioLayoutPanel1.Controls.Add(this.btnNewSweep);
			this.belrilioLayoutPanel1.Controls.Add(this.btnNameplate);
			this.belrilioLayoutPanel1.Controls.Add(this.btnMODS);
			this.belrilioLayoutPanel1.Controls.Add(this.btnExport);
			this.belrilioLayoutPanel1.Controls.Add(this.btnReport);
			this.belrilioLayoutPanel1.Controls.Add(this.measInfoButton);
			this.belrilioLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.belrilioLayoutPanel1.LayoutOrientation = System.Windows.Forms.Orientation.Horizontal;
			this.belrilioLayoutPanel1.Name = "belrilioLayoutPanel1";
			// 
			// panelConnect: connect, disconnect or stand-alone, as OnUpdateTick selects
			// 
			this.panelConnect.Controls.Add(this.pageConnect);
			this.panelConnect.Controls.Add(this.pageDisconnect);
			this.panelConnect.Controls.Add(this.pageStandAlone);
			this.panelConnect.Margin = new System.Windows.Forms.Padding(2);
			this.panelConnect.Name = "panelConnect";
			this.panelConnect.Size = new System.Drawing.Size(120, 52);
			this.panelConnect.SelectedPage = this.pageConnect;
			this.pageConnect.Controls.Add(this.btnConnect);
			this.pageConnect.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pageConnect.Name = "pageConnect";
			this.pageDisconnect.Controls.Add(this.btnDisconnect);
			this.pageDisconnect.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pageDisconnect.Name = "pageDisconnect";
			this.pageStandAlone.Controls.Add(this.btnStandAlone);
			this.pageStandAlone.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pageStandAlone.Name = "pageStandAlone";
			this.btnConnect.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btnConnect.Name = "btnConnect";
			this.btnConnect.Text = "Connect";
			this.btnConnect.Click += new System.EventHandler(this.connectToolStripMenuItem_Click);
			this.btnDisconnect.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btnDisconnect.Name = "btnDisconnect";
			this.btnDisconnect.Text = "Disconnect";
			this.btnDisconnect.Click += new System.EventHandler(this.disconnectToolStripMenuItem_Click);
			this.btnStandAlone.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btnStandAlone.Name = "btnStandAlone";
			this.btnStandAlone.Text = "Stand-alone";
			this.btnStandAlone.Click += new System.EventHandler(this.btnStandAlone_Click);
			// 
			// toolbar buttons
			// 
			this.btnNewFile.Margin = new System.Windows.Forms.Padding(2);
			this.btnNewFile.Name = "btnNewFile";
			this.btnNewFile.Size = new System.Drawing.Size(100, 52);
			this.btnNewFile.Text = "New file";
			this.btnNewFile.Click += new System.EventHandler(this.btnNewFile_Click);
			this.btnNewSweep.Margin = new System.Windows.Forms.Padding(2);
			this.btnNewSweep.Name = "btnNewSweep";
			this.btnNewSweep.Size = new System.Drawing.Size(100, 52);
			this.btnNewSweep.Text = "New test";
			this.btnNewSweep.Click += new System.EventHandler(this.btnNewSweep_Click);
			this.btnNameplate.Margin = new System.Windows.Forms.Padding(2);
			this.btnNameplate.Name = "btnNameplate";
			this.btnNameplate.Size = new System.Drawing.Size(100, 52);
			this.btnNameplate.Text = "Nameplate";
			this.btnNameplate.Click += new System.EventHandler(this.btnNameplate_Click);
			this.btnMODS.Margin = new System.Windows.Forms.Padding(2);
			this.btnMODS.Name = "btnMODS";
			this.btnMODS.Size = new System.Drawing.Size(100, 52);
			this.btnMODS.Text = "MODS";
			this.btnMODS.Click += new System.EventHandler(this.btnMODS_Click);
			this.btnExport.Margin = new System.Windows.Forms.Padding(2);
			this.btnExport.Name = "btnExport";
			this.btnExport.Size = new System.Drawing.Size(100, 52);
			this.btnExport.Text = "Export";
			this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
			this.btnReport.Margin = new System.Windows.Forms.Padding(2);
			this.btnReport.Name = "btnReport";
			this.btnReport.Size = new System.Drawing.Size(100, 52);
			this.btnReport.Text = "Report";
			this.btnReport.Click += new System.EventHandler(this.btnReport_Click);
			// The measurement info button shows once service or development mode is switched.
			this.measInfoButton.Margin = new System.Windows.Forms.Padding(2);
			this.measInfoButton.Name = "measInfoButton";
			this.measInfoButton.Size = new System.Drawing.Size(100, 52);
			this.measInfoButton.Text = "Meas info";
			this.measInfoButton.Visible = false;
			this.measInfoButton.Click += new System.EventHandler(this.measInfoButton_Click);
			// 
			// splitContainer1: the test browser on the left, the tabs on the right
			// 
			this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer1.Name = "splitContainer1";
			this.splitContainer1.Panel1.Controls.Add(this.browserControl1);
			this.splitContainer1.Panel2.Controls.Add(this.tabViews);
			this.splitContainer1.Size = new System.Drawing.Size(1280, 796);
			this.splitContainer1.SplitterDistance = 300;
			this.splitContainer1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.splitter_MouseDown);
			this.splitContainer1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.splitter_MouseMove);
			this.splitContainer1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.splitter_MouseUp);
			this.browserControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.browserControl1.Name = "browserControl1";
			// 
			// tabViews: Settings is the last tab (the constructor adds ITC1Graph before it)
			// 
			this.tabViews.Controls.Add(this.tabControl);
			this.tabViews.Controls.Add(this.tabGraph);
			this.tabViews.Controls.Add(this.tabNameplate);
			this.tabViews.Controls.Add(this.tabPageHookUp);
			this.tabViews.Controls.Add(this.tabHelp);
			this.tabViews.Controls.Add(this.tabSettings);
			this.tabViews.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabViews.Name = "tabViews";
			this.tabViews.SelectedIndexChanged += new System.EventHandler(this.tabViews_SelectedIndexChanged);
			// 
			// tabControl: its text follows the caption of the selected skin
			// 
			this.tabControl.Controls.Add(this.multiPanel1);
			this.tabControl.Name = "tabControl";
			this.tabControl.Text = "Control";
			this.tabControl.Leave += new System.EventHandler(this.tabPage1_Leave);
			this.multiPanel1.Controls.Add(this.pageStandard);
			this.multiPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.multiPanel1.Name = "multiPanel1";
			this.multiPanel1.SelectedPage = this.pageStandard;
			this.pageStandard.Controls.Add(this.controlSkinsPanel);
			this.pageStandard.Controls.Add(this.settingsHostPanel);
			this.pageStandard.Controls.Add(this.belrilioLayoutPanel2);
			this.pageStandard.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pageStandard.Name = "pageStandard";
			// 
			// controlSkinsPanel: one page per measurement type, each holding its skin
			// 
			this.controlSkinsPanel.Controls.Add(this.pageMoisture);
			this.controlSkinsPanel.Controls.Add(this.pageITC1);
			this.controlSkinsPanel.Controls.Add(this.pageFreqSweep);
			this.controlSkinsPanel.Controls.Add(this.pageDFPF);
			this.controlSkinsPanel.Controls.Add(this.pageExcitation);
			this.controlSkinsPanel.Controls.Add(this.pageManual);
			this.controlSkinsPanel.Controls.Add(this.pageTipUp);
			this.controlSkinsPanel.Controls.Add(this.pageDC);
			this.controlSkinsPanel.Controls.Add(this.pageMonitor);
			this.controlSkinsPanel.Controls.Add(this.pageBELRILIOControl);
			this.controlSkinsPanel.Controls.Add(this.pageDCMoisture);
			this.controlSkinsPanel.Controls.Add(this.pageDCITC1);
			this.controlSkinsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.controlSkinsPanel.Name = "controlSkinsPanel";
			this.controlSkinsPanel.SelectedPage = this.pageMoisture;
			this.pageMoisture.Controls.Add(this.moistureControl1);
			this.pageMoisture.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pageMoisture.Name = "pageMoisture";
			this.moistureControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.moistureControl1.Name = "moistureControl1";
			this.pageITC1.Controls.Add(this.ITC1Control1);
			this.pageITC1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pageITC1.Name = "pageITC1";
			this.ITC1Control1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ITC1Control1.Name = "ITC1Control1";
			this.pageFreqSweep.Controls.Add(this.freqSweepControl1);
			this.pageFreqSweep.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pageFreqSweep.Name = "pageFreqSweep";
			this.freqSweepControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.freqSweepControl1.Name = "freqSweepControl1";
			this.pageDFPF.Controls.Add(this.dfpfControl1);
			this.pageDFPF.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pageDFPF.Name = "pageDFPF";
			this.dfpfControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dfpfControl1.Name = "dfpfControl1";
			this.pageExcitation.Controls.Add(this.excitationControl1);
			this.pageExcitation.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pageExcitation.Name = "pageExcitation";
			this.excitationControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.excitationControl1.Name = "excitationControl1";
			this.pageManual.Controls.Add(this.manualControl1);
			this.pageManual.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pageManual.Name = "pageManual";
			this.manualControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.manualControl1.Name = "manualControl1";
			this.pageTipUp.Controls.Add(this.tipupControl1);
			this.pageTipUp.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pageTipUp.Name = "pageTipUp";
			this.tipupControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tipupControl1.Name = "tipupControl1";
			this.pageDC.Controls.Add(this.dcControl1);
			this.pageDC.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pageDC.Name = "pageDC";
			this.dcControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dcControl1.Name = "dcControl1";
			this.pageMonitor.Controls.Add(this.monitorControl1);
			this.pageMonitor.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pageMonitor.Name = "pageMonitor";
			this.monitorControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.monitorControl1.Name = "monitorControl1";
			this.pageBELRILIOControl.Controls.Add(this.oldBELRILIOControl1);
			this.pageBELRILIOControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pageBELRILIOControl.Name = "pageBELRILIOControl";
			this.oldBELRILIOControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.oldBELRILIOControl1.Name = "oldBELRILIOControl1";
			this.pageDCMoisture.Controls.Add(this.dcMoistureControl1);
			this.pageDCMoisture.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pageDCMoisture.Name = "pageDCMoisture";
			this.dcMoistureControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dcMoistureControl1.Name = "dcMoistureControl1";
			this.pageDCITC1.Controls.Add(this.dcITC1Control1);
			this.pageDCITC1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pageDCITC1.Name = "pageDCITC1";
			this.dcITC1Control1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dcITC1Control1.Name = "dcITC1Control1";
			// 
			// settingsHostPanel: takes the settings control of the selected skin, sized to it
			// 
			this.settingsHostPanel.AutoSize = true;
			this.settingsHostPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.settingsHostPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.settingsHostPanel.Name = "settingsHostPanel";
			this.settingsHostPanel.Size = new System.Drawing.Size(720, 0);
			// 
			// belrilioLayoutPanel2: the right column with the status box and the oscilloscope
			// 
			this.belrilioLayoutPanel2.Controls.Add(this.belrilioSquare3);
			this.belrilioLayoutPanel2.Controls.Add(this.scopeControl1);
			this.belrilioLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Right;
			this.belrilioLayoutPanel2.Name = "belrilioLayoutPanel2";
			this.belrilioLayoutPanel2.Size = new System.Drawing.Size(240, 700);
			// 
			// belrilioSquare3: the status box, as high as belrilioLayoutPanel3 inside it
			// 
			this.belrilioSquare3.Controls.Add(this.belrilioLayoutPanel3);
			this.belrilioSquare3.Name = "belrilioSquare3";
			this.belrilioSquare3.Size = new System.Drawing.Size(232, 156);
			// 
			// belrilioLayoutPanel3: measurement labels above the start button
			// 
			this.belrilioLayoutPanel3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.belrilioLayoutPanel3.Controls.Add(this.tableLayoutPanel3);
			this.belrilioLayoutPanel3.Controls.Add(this.panelStartBtn);
			this.belrilioLayoutPanel3.Location = new System.Drawing.Point(8, 8);
			this.belrilioLayoutPanel3.Name = "belrilioLayoutPanel3";
			this.belrilioLayoutPanel3.Size = new System.Drawing.Size(216, 140);
			this.belrilioLayoutPanel3.Resize += new System.EventHandler(this.belrilioLayoutPanel3_Resize);
			// 
			// tableLayoutPanel3: what is measured and the time left or estimated
			// 
			this.tableLayoutPanel3.ColumnCount = 2;
			this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel3.Controls.Add(this.labelFreq, 0, 0);
			this.tableLayoutPanel3.Controls.Add(this.labelFreqs, 1, 0);
			this.tableLayoutPanel3.Controls.Add(this.label7, 0, 1);
			this.tableLayoutPanel3.Controls.Add(this.labelTime, 1, 1);
			this.tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(0, 0, 0, 4);
			this.tableLayoutPanel3.Name = "tableLayoutPanel3";
			this.tableLayoutPanel3.RowCount = 2;
			this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel3.Size = new System.Drawing.Size(216, 60);
			this.labelFreq.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelFreq.Name = "labelFreq";
			this.labelFreq.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.labelFreqs.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelFreqs.Name = "labelFreqs";
			this.labelFreqs.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label7.Dock = System.Windows.Forms.DockStyle.Fill;
			this.label7.Name = "label7";
			this.label7.Text = "Estimated Time";
			this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label7.Paint += new System.Windows.Forms.PaintEventHandler(this.label7_Paint);
			this.labelTime.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelTime.Name = "labelTime";
			this.labelTime.Text = "00:00:00";
			this.labelTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panelStartBtn: one page per start button state, as OnUpdateTick selects
			// 
			this.panelStartBtn.Controls.Add(this.pageStartDisabled);
			this.panelStartBtn.Controls.Add(this.pageStartStartable);
			this.panelStartBtn.Controls.Add(this.pageStartStoppable);
			this.panelStartBtn.Controls.Add(this.pageStartStopping);
			this.panelStartBtn.Controls.Add(this.pageStartMeasured);
			this.panelStartBtn.Margin = new System.Windows.Forms.Padding(0);
			this.panelStartBtn.Name = "panelStartBtn";
			this.panelStartBtn.Size = new System.Drawing.Size(216, 76);
			this.panelStartBtn.SelectedPage = this.pageStartDisabled;
			this.pageStartDisabled.Controls.Add(this.btnStartDisabled);
			this.pageStartDisabled.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pageStartDisabled.Name = "pageStartDisabled";
			this.pageStartStartable.Controls.Add(this.btnStartStartable);
			this.pageStartStartable.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pageStartStartable.Name = "pageStartStartable";
			this.pageStartStoppable.Controls.Add(this.btnStartStoppable);
			this.pageStartStoppable.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pageStartStoppable.Name = "pageStartStoppable";
			this.pageStartStopping.Controls.Add(this.btnStartStopping);
			this.pageStartStopping.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pageStartStopping.Name = "pageStartStopping";
			this.pageStartMeasured.Controls.Add(this.btnStartRemake);
			this.pageStartMeasured.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pageStartMeasured.Name = "pageStartMeasured";
			this.btnStartDisabled.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btnStartDisabled.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold);
			this.btnStartDisabled.ForeColor = System.Drawing.SystemColors.GrayText;
			this.btnStartDisabled.Name = "btnStartDisabled";
			this.btnStartDisabled.Text = "Start";
			this.btnStartDisabled.Click += new System.EventHandler(this.btnStartDisabled_Click);
			this.btnStartStartable.BackColor = System.Drawing.Color.LightGreen;
			this.btnStartStartable.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btnStartStartable.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold);
			this.btnStartStartable.Name = "btnStartStartable";
			this.btnStartStartable.Text = "Start";
			this.btnStartStartable.Click += new System.EventHandler(this.btnStartStartable_Click);
			this.btnStartStoppable.BackColor = System.Drawing.Color.LightCoral;
			this.btnStartStoppable.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btnStartStoppable.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold);
			this.btnStartStoppable.Name = "btnStartStoppable";
			this.btnStartStoppable.Text = "Stop";
			this.btnStartStoppable.Click += new System.EventHandler(this.btnStartStoppable_Click);
			this.btnStartStopping.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btnStartStopping.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold);
			this.btnStartStopping.Name = "btnStartStopping";
			this.btnStartStopping.Text = "Stopping";
			this.btnStartStopping.Click += new System.EventHandler(this.btnStartStopping_Click);
			this.btnStartRemake.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btnStartRemake.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold);
			this.btnStartRemake.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnStartRemake.ImageList = this.imageList;
			this.btnStartRemake.Name = "btnStartRemake";
			this.btnStartRemake.Text = "Remake";
			this.btnStartRemake.Click += new System.EventHandler(this.btnStartRemake_Click);
			// 
			// scopeControl1: shown when the oscilloscope setting is on; a click opens the
			// measurement info window
			// 
			this.scopeControl1.Margin = new System.Windows.Forms.Padding(3);
			this.scopeControl1.Name = "scopeControl1";
			this.scopeControl1.Size = new System.Drawing.Size(232, 160);
			this.scopeControl1.Click += new System.EventHandler(this.ShowOscilloscopeClicked);
			// 
			// tabGraph
			// 
			this.tabGraph.Controls.Add(this.diagramControl1);
			this.tabGraph.Name = "tabGraph";
			this.tabGraph.Text = "Graph";
			this.diagramControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.diagramControl1.Name = "diagramControl1";
			// 
			// tabNameplate
			// 
			this.tabNameplate.Controls.Add(this.objectDataControl1);
			this.tabNameplate.Name = "tabNameplate";
			this.tabNameplate.Text = "Nameplate";
			this.objectDataControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.objectDataControl1.Name = "objectDataControl1";
			this.objectDataControl1.ReadOnly = true;
			// 
			// tabPageHookUp: the hook-up of the selected test, its picture and the sense lead note
			// 
			this.tabPageHookUp.Controls.Add(this.tableLayoutPanel1);
			this.tabPageHookUp.Name = "tabPageHookUp";
			this.tabPageHookUp.Text = "Hook-up";
			this.tableLayoutPanel1.ColumnCount = 1;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.Controls.Add(this.labelHookup, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.pictureHookup, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.labelNoSense, 0, 2);
			this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 3;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
			this.labelHookup.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelHookup.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
			this.labelHookup.Name = "labelHookup";
			this.labelHookup.Text = "No test selected";
			this.labelHookup.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.pictureHookup.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pictureHookup.Name = "pictureHookup";
			this.pictureHookup.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pictureHookup.TabStop = false;
			this.labelNoSense.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelNoSense.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
			this.labelNoSense.ForeColor = System.Drawing.Color.Red;
			this.labelNoSense.Name = "labelNoSense";
			this.labelNoSense.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// tabHelp
			// 
			this.tabHelp.Controls.Add(this.htmlHelpViewer1);
			this.tabHelp.Name = "tabHelp";
			this.tabHelp.Text = "Help";
			this.htmlHelpViewer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.htmlHelpViewer1.Name = "htmlHelpViewer1";
			// 
			// tabSettings
			// 
			this.tabSettings.Controls.Add(this.settingsControl2);
			this.tabSettings.Name = "tabSettings";
			this.tabSettings.Text = "Settings";
			this.settingsControl2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.settingsControl2.Name = "settingsControl2";
			// 
			// MainForm
			// 
			this.AllowDrop = true;
			this.ClientSize = new System.Drawing.Size(1280, 860);
			this.Controls.Add(this.splitContainer1);
			this.Controls.Add(this.belrilioSquare1);
			this.MinimumSize = new System.Drawing.Size(1024, 700);
			this.Name = "MainForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "BELRILIO";
			this.Load += new System.EventHandler(this.MainForm_Load);
			this.Shown += new System.EventHandler(this.MainForm_Shown);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
			this.DragEnter += new System.Windows.Forms.DragEventHandler(this.MainForm_DragEnter);
			this.DragDrop += new System.Windows.Forms.DragEventHandler(this.MainForm_DragDrop);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
