/*
 * Builds the main window and performs the program's start-up in its constructor. The constructor
 * stops early if the .NET 4 Full registry key is missing, registers nameplate skins and sweep
 * extensions, loads settings and builds the controls, and adds an ITC1 graph tab. It then
 * subscribes the form to events from the shared AppCore objects, copies default data files into
 * the work and documents folders, and registers one sweep creator per measurement type. It loads
 * the data tables from the work folder, warning on each one that fails, loads the material files,
 * opens help and starts two polling timers. Order matters: settings load before the controls are
 * built, files are copied before they are loaded, and Materials.xml is read before the material
 * files it lists.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Jalrera.Settings;
using Belrilio.ManualControl.TestBrowser;
using System.Linq;
using Belrilio.ManualControl.Settings;
using SoltaVia;
using Microsoft.Win32;
using Belrilio.ManualControl.FileConvert;
using System.Xml.Serialization;
using System.IO;
using Belrilio.ManualControl.NewSweep;
using Belrilio.ManualControl.NewSweep.Factory;
using Belrilio.ManualControl.NewSweep.Factory.Creators;
using System.Threading;
using Belrilio300.DataTypes;
using Belrilio.Oscilloscope;
using Belrilio.ManualControl.BuildId;
using Belrilio.ManualControl.Nameplate.Extenstions;
using Belrilio.ManualControl.Nameplate.SubNameplateSkins;
using Belrilio.ManualControl.Nameplate;
using Belrilio.ManualControl.Nameplate.Dirana;
namespace Belrilio.ManualControl
{
		/// <summary>
		/// Main form with all controls.
		/// </summary>
	public partial class MainForm : Form
	{
		#region var

		/// <summary>
		/// Created as a field, so it exists before the constructor body runs. The splash shown at
		/// start-up comes from SplashScreen.ShowSplashScreen on its own thread.
		/// </summary>
		private SplashForm splashForm = new SplashForm();

		/// <summary>
		/// Starts empty and holds the "time left" text for the running measurement.
		/// </summary>
		string measTime = ""; // time left of measurement.
		/// <summary>
		/// Starts at -1, which is outside any real measurement point.
		/// </summary>
		double measPoint = -1; // point at which show "time left of measurement".
		string measInfoLabel = "";
		string measInfoText = "";

		/// <summary>timers</summary>
		System.Windows.Forms.Timer startBtnTimer = new System.Windows.Forms.Timer();
		System.Windows.Forms.Timer remainingTimer = new System.Windows.Forms.Timer();
		
		/// <summary>
		/// Field initializers run before the constructor body, so this text is translated and
		/// formatted with the build version before Settings.Settings.Load and before the .NET
		/// check. The constructor later copies it into the window title.
		/// </summary>
		string caption = Translate.T("BELRILIO v{0} by Dalleno Sweden AB", BuildId.BuildId.BuildVersion);
        MeasInfo.MeasInfoController measInfo = new MeasInfo.MeasInfoController();
        Belrilio.ManualControl.TestBrowser.NodeController measNode; // node getting this measurements data
        /// <summary>
        /// Counter used to clear the "Time left" display. It starts at 0.
        /// </summary>
        int remainingMeasurementDone; // counter to clear "Time left"..

        bool mConnected;
        /// <summary>
        /// Starts true.
        /// </summary>
        bool b_validated = true;

        /// <summary>
        /// Neither the tab nor its diagram is among the designer-built controls. The constructor
        /// creates both after InitializeComponent and places the tab just before the Settings tab.
        /// </summary>
        private System.Windows.Forms.TabPage tabITC1Graph;
        private ITC1DiagramControl ITC1diagramControl1;
        private int orginal_index;

		#endregion

		#region controls

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.SplitContainer splitContainer1;
		private System.Windows.Forms.TabControl tabViews;
		private System.Windows.Forms.TabPage tabControl;
		private System.Windows.Forms.TabPage tabGraph;
		private Belrilio.Controls.MultiPanel multiPanel1;
		private Belrilio.Controls.MultiPanelPage pageStandard;
		/// <summary>
		/// Each state of the start button has its own page, each with its own button: disabled,
		/// startable, stoppable, stopping and measured with btnStartRemake. The constructor selects
		/// pageStartDisabled first.
		/// </summary>
		private Belrilio.Controls.MultiPanel panelStartBtn;
		private Belrilio.Controls.MultiPanelPage pageStartDisabled;
		private Belrilio.Controls.BelrilioButton btnStartDisabled;
		private Belrilio.Controls.MultiPanelPage pageStartStartable;
		private Belrilio.Controls.BelrilioButton btnStartStartable;
		private Belrilio.Controls.MultiPanelPage pageStartStoppable;
		private Belrilio.Controls.BelrilioButton btnStartStoppable;
		private Belrilio.Controls.MultiPanelPage pageStartStopping;
		private Belrilio.Controls.BelrilioButton btnStartStopping;
		private System.Windows.Forms.TabPage tabSettings;
		private Belrilio.ManualControl.Settings.SettingsControl settingsControl2;
		private BrowserControl browserControl1;
		private DiagramControl diagramControl1;
		/// <summary>
		/// Holds one page per measurement skin. The constructor selects pageMoisture as the
		/// starting page.
		/// </summary>
		private Belrilio.Controls.MultiPanel controlSkinsPanel;
		private Belrilio.Controls.MultiPanelPage pageMoisture;
		private Belrilio.Controls.MultiPanelPage pageITC1;
		private Belrilio.Controls.BelrilioButton btnNewFile;
		private Belrilio.Controls.BelrilioButton measInfoButton;
		private Belrilio.Controls.BelrilioButton btnNewSweep;
		/// <summary>
		/// Switches between a Connect page and a Disconnect page, each with its own button.
		/// </summary>
		private Belrilio.Controls.MultiPanel panelConnect;
		private Belrilio.Controls.MultiPanelPage pageConnect;
		private Belrilio.Controls.BelrilioButton btnConnect;
		private Belrilio.Controls.MultiPanelPage pageDisconnect;
		private Belrilio.Controls.BelrilioButton btnDisconnect;
		private Belrilio.Controls.MultiPanelPage pageFreqSweep;
		private Belrilio.Controls.MultiPanelPage pageTipUp;
		private Belrilio.Controls.MultiPanelPage pageDFPF;
		private Belrilio.Controls.MultiPanelPage pageDC;
		private Belrilio.Controls.MultiPanelPage pageDCMoisture;
		private Belrilio.Controls.MultiPanelPage pageDCITC1;
		private Belrilio.Controls.MultiPanelPage pageManual;
		private Belrilio.Controls.MultiPanelPage pageExcitation;
		private Belrilio.Controls.MultiPanelPage pageMonitor;
		private Belrilio.ManualControl.ControlSkins.FreqSweepControl freqSweepControl1;
		private Belrilio.ManualControl.ControlSkins.TipupControl tipupControl1;
		private Belrilio.ManualControl.ControlSkins.DFPFControl dfpfControl1;
		private Belrilio.ManualControl.ControlSkins.DCControl dcControl1;
		private Belrilio.ManualControl.ControlSkins.ExcitationControl excitationControl1;
		private Belrilio.ManualControl.ControlSkins.ManualControl manualControl1;
		private Belrilio.ManualControl.ControlSkins.MonitorControl monitorControl1;
		private Belrilio.ManualControl.ControlSkins.DCMoistureControl dcMoistureControl1;
		private Belrilio.ManualControl.ControlSkins.DCITC1Control dcITC1Control1;
		private Belrilio.Controls.BelrilioButton btnExport;
		private Belrilio.Controls.MultiPanelPage pageBELRILIOControl;
		private Belrilio.ManualControl.ControlSkins.OldBELRILIOControl oldBELRILIOControl1;
		private Belrilio.Controls.BelrilioButton btnMODS;
		private System.Windows.Forms.TabPage tabNameplate;
		private Belrilio.ManualControl.Nameplate.ObjectDataControl objectDataControl1;
		private Belrilio.Controls.BelrilioButton btnNameplate;
		private Belrilio.Controls.MultiPanelPage pageStandAlone;
		private Belrilio.Controls.BelrilioButton btnStandAlone;
		private Belrilio.Controls.BelrilioLayoutPanel belrilioLayoutPanel1;
		private Belrilio.Oscilloscope.Scope scopeControl1;
		private Belrilio.Controls.BelrilioSquare belrilioSquare3;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label labelTime;
		private Belrilio.Controls.BelrilioLabel labelFreq;
		private Belrilio.Controls.BelrilioLabel labelFreqs;
		private Belrilio.Controls.BelrilioLayoutPanel belrilioLayoutPanel2;
		private Belrilio.Controls.BelrilioLayoutPanel settingsHostPanel;
		private Belrilio.Controls.BelrilioLayoutPanel belrilioLayoutPanel3;
		private Belrilio.Controls.MultiPanelPage pageStartMeasured;
		private Belrilio.Controls.BelrilioButton btnStartRemake;
		private System.Windows.Forms.TabPage tabHelp;
		private HtmlHelpViewer.HtmlHelpViewer htmlHelpViewer1;
		private System.Windows.Forms.TabPage tabPageHookUp;
		private System.Windows.Forms.PictureBox pictureHookup;
		private Belrilio.Controls.BelrilioButton btnReport;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private Belrilio.Controls.BelrilioLabel labelHookup;
		private Belrilio.Controls.BelrilioLabel labelNoSense;
		private Belrilio.Controls.BelrilioSquare belrilioSquare1;
		private System.Windows.Forms.ImageList imageList;
		private Belrilio.ManualControl.ControlSkins.MoistureControl moistureControl1;
		private Belrilio.ManualControl.ControlSkins.ITC1Control ITC1Control1;

		#endregion

		#region construct and destruct

        /// <summary> Main form constructor, inits components and all other stuff not taken care of in designer
        /// </summary>
        public MainForm()
        {
            // Exits the process before any UI is built when the .NET 4 Full registry key is
            // absent. Environment.Exit ends the process, so the return is never reached, and
            // nothing after this point runs on such a machine.
            // Mono has no such key and needs none.
            if (Type.GetType("Mono.Runtime") == null && Registry.LocalMachine.OpenSubKey("SOFTWARE\\Microsoft\\NET Framework Setup\\NDP\\v4\\Full") == null)
            {
                MessageBox.Show(".NET 4.0 Full not installed.\nPlease install it and try again.", ".NET not installed");
                System.Environment.Exit(0);
                return;
            }
            // AppCore.application gets its MainForm reference before any other start-up step runs.
            // The form is then hidden while the splash runs and start-up continues.
            AppCore.application.MainForm = this;
            this.Hide();
            // IsBackground lets the process end even if the splash thread is still running when
            // the main thread finishes.
            Thread SplashThread = new Thread(new ThreadStart(SplashScreen.ShowSplashScreen));
            SplashThread.IsBackground = true;
            // Under Mono the X11 Windows Forms of a second UI thread takes the main thread's X events and
            // hangs it, so there is no splash there.
            if (Type.GetType("Mono.Runtime") == null)
                SplashThread.Start();
            // register sub nameplates 
            AppCore.application.RegisterSubNameplateSkin("Bushings", typeof(BushingSkin));
            // Skin keys map to skin types, and several keys share one type. PaperCable and
            // PolymerCable both use CableSkin, and the six transformer and reactor kinds all use
            // TransformerSkin.
            AppCore.application.RegisterSubNameplateSkin("PaperCable", typeof(CableSkin));
            AppCore.application.RegisterSubNameplateSkin("PolymerCable", typeof(CableSkin));
            AppCore.application.RegisterSubNameplateSkin("DiranaSubNameplate", typeof(DiranaImportSkin));
            AppCore.application.RegisterSubNameplateSkin("GeneralSpecimen", typeof(GeneralSpecimenSkin));
            AppCore.application.RegisterSubNameplateSkin("CurrentTransformer", typeof(InstrumentTransformerSkin));
            AppCore.application.RegisterSubNameplateSkin("CurrentTransformerWithTap", typeof(InstrumentTransformerSkin));
            AppCore.application.RegisterSubNameplateSkin("RotatingMachine", typeof(RotatingMachineSkin));
            AppCore.application.RegisterSubNameplateSkin("TwoWindingTransformer", typeof(TransformerSkin));
            AppCore.application.RegisterSubNameplateSkin("ThreeWindingTransformer", typeof(TransformerSkin));
            AppCore.application.RegisterSubNameplateSkin("AutoTransformerWithTertiary", typeof(TransformerSkin));
            AppCore.application.RegisterSubNameplateSkin("AutoTransformerWithoutTertiary", typeof(TransformerSkin));
            AppCore.application.RegisterSubNameplateSkin("VoltageTransformer", typeof(TransformerSkin));
            AppCore.application.RegisterSubNameplateSkin("Reactor", typeof(TransformerSkin));
            // The sweep extension table has its own keys, separate from the skin keys. For
            // example, "Bushing" is the key here while "Bushings" is the skin key, and keys such
            // as "General", "TestConditions" and "FixedAnalysis" appear only in this table.
            AppCore.application.RegisterSweepExtention("Bushing", typeof(BushingExtention));
            AppCore.application.RegisterSweepExtention("PaperCable", typeof(CableExtention));
            AppCore.application.RegisterSweepExtention("PolymerCable", typeof(CableExtention));
            AppCore.application.RegisterSweepExtention("General", typeof(GeneralExtention));
            AppCore.application.RegisterSweepExtention("GeneralSpecimen", typeof(GeneralSpecimenExtention));
            AppCore.application.RegisterSweepExtention("CurrentTransformer", typeof(InstrumentTransformerExtention));
            AppCore.application.RegisterSweepExtention("CurrentTransformerWithTap", typeof(InstrumentTransformerExtention));
            AppCore.application.RegisterSweepExtention("RotatingMachine", typeof(RotatingMachineExtention));
            AppCore.application.RegisterSweepExtention("TestConditions", typeof(TestConditionsExtention));
            AppCore.application.RegisterSweepExtention("TwoWindingTransformer", typeof(TransformerExtention));
            AppCore.application.RegisterSweepExtention("ThreeWindingTransformer", typeof(TransformerExtention));
            AppCore.application.RegisterSweepExtention("AutoTransformerWithTertiary", typeof(TransformerExtention));
            AppCore.application.RegisterSweepExtention("AutoTransformerWithoutTertiary", typeof(TransformerExtention));
            AppCore.application.RegisterSweepExtention("VoltageTransformer", typeof(TransformerExtention));
            AppCore.application.RegisterSweepExtention("Reactor", typeof(TransformerExtention));
            AppCore.application.RegisterSweepExtention("FixedAnalysis", typeof(FixedAnalysisExtention));

            // Settings load before InitializeComponent builds the controls. Later steps in this
            // constructor read them: the bushing standard, the oscilloscope visibility and the
            // level properties.
            Settings.Settings.Load();
            InitializeComponent();

            // The ITC1 graph tab and its diagram are built by hand with fixed size, margin and
            // font. The diagram fills the tab.
            tabITC1Graph = new TabPage();
            ITC1diagramControl1 = new ITC1DiagramControl();

            ITC1diagramControl1.Dock = DockStyle.Fill;
            ITC1diagramControl1.Location = new System.Drawing.Point(0, 0);
            ITC1diagramControl1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            ITC1diagramControl1.Name = "ITC1diagramControl1";
            ITC1diagramControl1.Size = new System.Drawing.Size(527, 624);
            ITC1diagramControl1.TabIndex = 0;

            tabITC1Graph.BackColor = System.Drawing.SystemColors.AppWorkspace;
            tabITC1Graph.Controls.Add(this.ITC1diagramControl1);
            tabITC1Graph.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            tabITC1Graph.Location = new System.Drawing.Point(4, 34);
            tabITC1Graph.Margin = new System.Windows.Forms.Padding(4);
            tabITC1Graph.Name = "tabITC1Graph";
            tabITC1Graph.Size = new System.Drawing.Size(783, 777);
            tabITC1Graph.TabIndex = 3;
            tabITC1Graph.Text = "ITC1Graph";
            tabITC1Graph.Controls.Add(ITC1diagramControl1);

            // Removing Settings, adding the ITC1 graph tab and then adding Settings back places
            // the new tab before Settings. A plain Add would put it after Settings, which would no
            // longer be the last tab.
            tabViews.Controls.Remove(tabSettings);
            tabViews.Controls.Add(tabITC1Graph);
            tabViews.Controls.Add(tabSettings);
            // The temperature box inside the ITC1 settings skin drives a graph reload through
            // textTemperature_TextChanged.
            ITC1Control1.mSettingsSkin.textTemperature.TextChanged += new System.EventHandler(this.textTemperature_TextChanged);

            // Runs after the ITC1 graph tab has been added, so that tab is already part of the
            // form passed in.
            Translate.TranslateControls(this);

			// Windows Forms installs its synchronization context when the first control is
			// created. Capturing it after InitializeComponent, on the thread building the form,
			// gives the UI thread's context.
			AppCore.application.SynchronizationContext = SynchronizationContext.Current;

			// The router is initialized with the connection handler before the form subscribes to
			// its measurement events further down.
			AppCore.measureEventRouter.Initialize(AppCore.application.ConnectionHandler);

			AppCore.application.LoadTestObjects();

			// register known types
			KnownTypes.Types.Add(typeof(SweepChildren));
			// Each type is appended in turn to KnownTypes.Types. This covers sweep and settings
			// classes, complex numbers, and every nameplate class, from bushings and cables to
			// transformers and the Dirana sub nameplate.
			KnownTypes.Types.Add(typeof(DFPFSettings));
			KnownTypes.Types.Add(typeof(DFRSettings));
			KnownTypes.Types.Add(typeof(MonitorSettings));
			KnownTypes.Types.Add(typeof(MatchSettings));
			KnownTypes.Types.Add(typeof(Belrilio.Math.Complex));
			KnownTypes.Types.Add(typeof(Bushings));
			KnownTypes.Types.Add(typeof(Bushing1s));
			KnownTypes.Types.Add(typeof(Cable));
			KnownTypes.Types.Add(typeof(PaperCable));
			KnownTypes.Types.Add(typeof(PolymerCable));
			KnownTypes.Types.Add(typeof(GeneralSpecimen));
			KnownTypes.Types.Add(typeof(InstrumentTransformer));
			KnownTypes.Types.Add(typeof(CurrentTransformer));
			KnownTypes.Types.Add(typeof(CurrentTransformerWithTap));
			KnownTypes.Types.Add(typeof(RotatingMachine));
			KnownTypes.Types.Add(typeof(Transformer));
			KnownTypes.Types.Add(typeof(TwoWindingTransformer));
			KnownTypes.Types.Add(typeof(ThreeWindingTransformer));
			KnownTypes.Types.Add(typeof(AutoTransformerWithTertiary));
			KnownTypes.Types.Add(typeof(AutoTransformerWithoutTertiary));
			KnownTypes.Types.Add(typeof(VoltageTransformer));
			KnownTypes.Types.Add(typeof(Reactor));
			KnownTypes.Types.Add(typeof(DiranaSubNameplate));

			// The form opens on the control tab, with the start button on its disabled page until
			// the update timer changes it.
			tabViews.SelectedTab = tabControl;

			Text = caption;
			panelStartBtn.SelectedPage = pageStartDisabled;

			// Writes also fail on measurement and match threads; the dialogs belong on this one.
			BelrilioFile.WriteFailed += (file, filename) => AppCore.application.ExecuteOnUIThread(() => OnFileWriteFailed(file, filename));

			// DFR and DC sweep children both take the application's match routine as their
			// default.
			DFRSweepChild.DefaultRoutine = AppCore.Application.MatchRoutine;
			DCSweepChild.DefaultRoutine = AppCore.Application.MatchRoutine;

			// The browser controller wraps the browser control's test container. It is assigned
			// before the test browser's sweep-selected event is subscribed.
			AppCore.testBrowser.browserController = new BrowserController(browserControl1.testContainer);
			AppCore.testBrowser.SweepSelectedEvent += OnSweepSelectedEvent;
			AppCore.file.FileClosedEvent += file_FileClosedEvent;
			AppCore.file.SweepUpdatedEvent += file_SweepUpdatedEvent;

			// Measurement start, finish, failure, method and info events all arrive through the
			// one router initialized above.
			AppCore.measureEventRouter.MeasStartedEvent += OnMeasStartedEvent;
			AppCore.measureEventRouter.MeasFinishedEvent += OnMeasFinishedEvent;
			AppCore.measureEventRouter.MeasFailedEvent += OnMeasFailedEvent;
			AppCore.measureEventRouter.MeasMethodEvent += OnMeasMethodEvent;
			AppCore.measureEventRouter.MeasInfoEvent += OnMeasInfoEvent;
			AppCore.application.ServiceModeChanged += OnServiceModeChanged;
			AppCore.application.DevelopmentModeChanged += OnDevelopmentModeChanged;

			// The state machine router asks the form whether starting or remaking is allowed
			// through these two handlers.
			AppCore.stateMachineRouter.Startable += OnCheckStartable;
			AppCore.stateMachineRouter.Remakeable += OnCheckRemakeable;

			Settings.Settings.OscilloscopeChanged += new EventHandler<BoolEventArgs>(Settings_OscilloscopeChanged);
			Settings.Settings.BushingStandardChanged += new EventHandler<StringEventArgs>(Settings_BushingStandardChanged);
			// A change saved in settings and an edit made in the settings control both reach the
			// same bushing standard handler.
			SettingsControl.BushingStandardEdited += new EventHandler<StringEventArgs>(Settings_BushingStandardChanged);
			AppCore.application.ConnectionHandler.OfflineMeasurementEvent += new EventHandler<OfflineMeasurementArgs>(OnOfflineMeasurementEvent);

			AppCore.application.ConnectionHandler.ConnectionChangedEvent += new EventHandler<ConnectionChangedArgs>(ConnectionHandler_ConnectionChangedEvent);

			pictureHookup.Layout += new LayoutEventHandler(Hookup_Layout);

			// Selecting is a cancelable event, so tabViews_Selecting can stop a tab change before
			// it happens.
			tabViews.Selecting += new TabControlCancelEventHandler(tabViews_Selecting);

			controlSkinsPanel.SelectedPage = pageMoisture;

			// Copy base files from base dir to working files dir to get default work directory files
			String baseDir = System.IO.Path.GetDirectoryName(Application.ExecutablePath);
			// The loads further down read the same file names from this work folder, which is why
			// the copies have to come first.
			String workDir = Helpers.GetAppDataPath();
			String docsDir = Helpers.GetMyDocumentsPath();
			AppCore.Application.CopyFiles(baseDir, workDir, "TestLeads.xml", false);
			AppCore.Application.CopyFiles(baseDir, workDir, "Coolants.xml", false);
			AppCore.Application.CopyFiles(baseDir, workDir, "Coolant1s.xml", false);
			AppCore.Application.CopyFiles(baseDir, workDir, "Materials.xml", false);
			AppCore.Application.CopyFiles(baseDir, workDir, "Geometrics.xml", false);
			AppCore.Application.CopyFiles(baseDir, workDir, "Standards.xml", false);
			AppCore.Application.CopyFiles(baseDir, workDir, "ExtensionLayouts.xml", false);
			AppCore.Application.CopyFiles(baseDir, workDir, "TemplateSelection.xml", false);
			AppCore.Application.CopyFiles(baseDir, workDir, "ConvertRules.xml", false);
			AppCore.Application.CopyFiles(baseDir, workDir, "MoistureTables.xml", false);
			AppCore.Application.CopyFiles(baseDir, workDir, "*.mpf", false);

			// Each report template subfolder is copied by its own call, from the program folder
			// into the documents folder.
			AppCore.Application.CopyDirectory(System.IO.Path.Combine(baseDir, "ReportTemplates"), System.IO.Path.Combine(docsDir, "ReportTemplates"), false);
			AppCore.Application.CopyDirectory(System.IO.Path.Combine(baseDir, "ReportTemplates\\en-Letter"), System.IO.Path.Combine(docsDir, "ReportTemplates\\en-Letter"), false);
			AppCore.Application.CopyDirectory(System.IO.Path.Combine(baseDir, "ReportTemplates\\de"), System.IO.Path.Combine(docsDir, "ReportTemplates\\de"), false);
			AppCore.Application.CopyDirectory(System.IO.Path.Combine(baseDir, "ReportTemplates\\es"), System.IO.Path.Combine(docsDir, "ReportTemplates\\es"), false);
			AppCore.Application.CopyDirectory(System.IO.Path.Combine(baseDir, "ReportTemplates\\es-Letter"), System.IO.Path.Combine(docsDir, "ReportTemplates\\es-Letter"), false);
			AppCore.Application.CopyDirectory(System.IO.Path.Combine(baseDir, "ReportTemplates\\ru"), System.IO.Path.Combine(docsDir, "ReportTemplates\\ru"), false);
			AppCore.Application.CopyDirectory(System.IO.Path.Combine(baseDir, "ReportTemplates\\sv"), System.IO.Path.Combine(docsDir, "ReportTemplates\\sv"), false);

            // Ten measurement types each get their own creator, so SweepFactory can build a sweep
            // for any of them.
            SweepFactory.AddCreator(MeasurementType.DFR, new DFRSweepCreator());
            SweepFactory.AddCreator(MeasurementType.Moisture, new MoistureSweepCreator());
            SweepFactory.AddCreator(MeasurementType.ITC1, new ITC1SweepCreator());
            SweepFactory.AddCreator(MeasurementType.DFPF, new DFPFSweepCreator());
			SweepFactory.AddCreator(MeasurementType.DC, new DCSweepCreator());
            SweepFactory.AddCreator(MeasurementType.TipUp, new TipUpSweepCreator());
			SweepFactory.AddCreator(MeasurementType.Excitation, new ExcitationSweepCreator());
			SweepFactory.AddCreator(MeasurementType.Monitor, new MonitorSweepCreator());
			SweepFactory.AddCreator(MeasurementType.DCMoisture, new DCMoistureSweepCreator());
			SweepFactory.AddCreator(MeasurementType.DCITC1, new DCITC1SweepCreator());

			// Each loader returns false when its file fails to load. The user then sees a warning
			// naming the file, and start-up carries on with the next table.
			if (!Standards.LoadStandards(Helpers.GetAppDataPath() + "\\Standards.xml"))
			{
				MissingOrCorruptWarning("Standards.xml");
			}

			if (!ExtensionLayout.LoadLayout(Helpers.GetAppDataPath() + "\\ExtensionLayouts.xml"))
			{
				MissingOrCorruptWarning("ExtensionLayouts.xml");
			}				

			if (!TestLeads.LoadTestLeads(Helpers.GetAppDataPath() + "\\TestLeads.xml"))
			{
				MissingOrCorruptWarning("TestLeads.xml");
			}

			if (!Geometrics.LoadGeometrics(Helpers.GetAppDataPath() + "\\Geometrics.xml"))
			{
				MissingOrCorruptWarning("Geometrics.xml");
			}

			if (!Coolants.LoadCoolants(Helpers.GetAppDataPath() + "\\Coolants.xml"))
			{
				MissingOrCorruptWarning("Coolants.xml");
			}

			if (!Coolant1s.LoadCoolant1s(Helpers.GetAppDataPath() + "\\Coolant1s.xml"))
			{
				MissingOrCorruptWarning("Coolant1s.xml");
			}
			
			if (!MaterialRouter.LoadMaterials(Helpers.GetAppDataPath() + "\\Materials.xml"))
			{
				MissingOrCorruptWarning("Materials.xml");
			}

			if (!ConvertionTable.LoadTable(Helpers.GetAppDataPath() + "\\ConvertRules.xml"))
			{
				MissingOrCorruptWarning("ConvertRules.xml");
			}

			if (!MoistureTables.LoadMoistureTables(Helpers.GetAppDataPath() + "\\MoistureTables.xml"))
			{
				MissingOrCorruptWarning("MoistureTables.xml");
			}


			// Material slot 0 is unloaded before the files listed in Materials.xml are loaded.
			// That list comes from the MaterialRouter load above, so it has to stay after that
			// step.
			AppCore.Application.MODS.UnloadMaterial1(0);

			// Each listed material file is looked for in the work folder. A missing file, or
			// LoadMaterial1 returning -1, gives a warning with the full path instead of only the
			// file name.
			foreach (MaterialDatabase item in MaterialRouter.Items)
			{
				string fn = Helpers.GetAppDataPath() + "\\" + item.FileName;
				if (!System.IO.File.Exists(fn))
				{
					MissingOrCorruptWarning(fn);
				}
				else if (AppCore.Application.MODS.LoadMaterial1(fn) == -1)
				{
					MissingOrCorruptWarning(fn);
				}
			}

			// List.Find returns null when no standard's name equals the saved BushingStandard. In
			// that case no names are added to Bushings.BushingNames; otherwise the standard's
			// names are appended to whatever the list already holds.
			BushingNameStandard bns = Settings.Standards.Bushings.Find(delegate(BushingNameStandard b) { return b.Name == Settings.Settings.BushingStandard; });
			
			if (bns != null)
			{
				Bushings.BushingNames.AddRange(bns.Names);
			}
			
			int i = AppCore.application.SubNameplateSkins.Count();

			// The settings control gets the same connection handler that the measurement router
			// was initialized with.
			settingsControl2.SetConnectionHandler(AppCore.application.ConnectionHandler);
			 
			// The help file name uses the two-letter code of the current UI culture, for example
			// belrilio5_de.chm for German. It falls back to belrilio5_en.chm, and if that is missing too,
			// no help file is opened and the help viewer stays empty.
			string helpFile = System.IO.Path.GetDirectoryName(Application.ExecutablePath) + String.Format("\\Help\\belrilio5_{0}.chm", Translate.Culture.TwoLetterISOLanguageName);
			if (!File.Exists(helpFile)) // No file in current language, open generic language
			{
			    // Falls back to the English file.
			    helpFile = System.IO.Path.GetDirectoryName(Application.ExecutablePath) + "\\Help\\belrilio5_en.chm";
			}

			// This check is needed because the English file may be missing too. In that case
			// OpenFile is never called.
			if (File.Exists(helpFile))
			{
                htmlHelpViewer1.OpenFile(helpFile);
			}

			// The oscilloscope starts visible only if the saved setting says so. Later changes
			// arrive through the OscilloscopeChanged handler subscribed above.
			scopeControl1.Visible = Settings.Settings.Oscilloscope;

			objectDataControl1.SortSubNameplates();

			// Window placement is saved and restored under the key "MainForm".
			SettingsManager.AutoSaveLoadPlacement("MainForm", this, null);

			// Assigning the property to itself runs its setter once with the value just loaded.
			// Whatever the setter does therefore happens at start-up as well.
			Settings.Settings.OilCondLevel = Settings.Settings.OilCondLevel;

			// Both timers tick every 100 ms. A Windows Forms timer raises Tick on the UI thread,
			// so the tick handlers can update controls directly.
			startBtnTimer.Interval = 100;
            startBtnTimer.Tick += OnUpdateTick;
            startBtnTimer.Start();
            remainingTimer.Interval = 100;
            remainingTimer.Tick += OnRemainTick;
            remainingTimer.Start();
            // Same self-assignment as above, for each level property, so every setter runs once
            // with its loaded value.
            Settings.Settings.MoistureLevel = Settings.Settings.MoistureLevel;
            Settings.Settings.TanDLevel = Settings.Settings.TanDLevel;
            Settings.Settings.MonitorLevel = Settings.Settings.MonitorLevel;
            Settings.Settings.OilCondLevel = Settings.Settings.OilCondLevel;

			// Features are loaded as the last start-up step, after all controls, handlers and data
			// tables are in place.
			AppCore.application.LoadFeatures();
		}

		/// <summary>
		/// Shows a modal error box with the name put into the translated message, and blocks until
		/// the user clicks OK. The data tables pass just a file name, while the material files pass
		/// the full path.
		/// </summary>
		public void MissingOrCorruptWarning(string filename)
		{
			MessageBox.Show(Translate.T("The file {0} is missing or corrupt.\nPlease reinstall your BELRILIO software.", filename), Translate.T("File load error"),
				MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		#endregion

		private void textTemperature_TextChanged(object sender, System.EventArgs e)
		{
			// The entered temperature is read and parsed with Helpers.ParseDouble.
			String temperature = ITC1Control1.mSettingsSkin.textTemperature.Text;
			double temp = Helpers.ParseDouble(temperature);
			// TabPage.ToString gives "TabPage: {" plus the tab text plus "}". The graph therefore
			// reloads only while the selected tab's text is exactly "ITC1Graph"; on any other tab,
			// a temperature edit does not touch the graph.
			if (tabViews.SelectedTab.ToString() == "TabPage: {ITC1Graph}")
				ITC1diagramControl1.LoadGraph();
		}
	}
}
