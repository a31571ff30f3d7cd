/*
 * A control that lets the user pick one of ten sweep types from a strip of toggle buttons and
 * shows the matching NewSweepControl editor page. Each button, page, measurement type and editor
 * are bundled in a QuickTest entry, and the click handler walks that list to push one button,
 * switch the page and raise QuickTestClicked. The constructor restores the last type and the test
 * object type from user settings, and CreateSweep saves the type back before handing sweep
 * creation to the selected editor.
 */
using System;
using System.Collections.Generic;
using Belrilio.Controls;
using Jalrera.Settings;
using System.Windows.Forms;
using Belrilio300.DataTypes;
using System.Drawing;

namespace Belrilio.ManualControl.NewSweep
{
	public class SweepTypeControl : UserControl
	{
        /// <summary>
        /// Being a struct, foreach hands out copies, but every field is a reference, so setting
        /// q.radio.Pushed on a copy still changes the shared button.
        /// </summary>
        private struct QuickTest
        {
            public BelrilioButton radio;
            public MultiPanelPage page;
            public MeasurementType type;
            public NewSweepControl control;
        }

        public class QuickTestClickedEventArgs : EventArgs
        {
            public MeasurementType value;

            public QuickTestClickedEventArgs(MeasurementType v)
            {
                value = v;
            }
        }

        /// <summary>
        /// Filled once in the constructor. List order decides which entry the SelectedSweepType
        /// getter reports if more than one button is pushed.
        /// </summary>
        private List<QuickTest> quickTestRadioGroup = new List<QuickTest>();

        private Sequence parentSequence;

        #region properties
        [System.ComponentModel.Browsable(true)]
        public event System.EventHandler<QuickTestClickedEventArgs> QuickTestClicked;

        [System.ComponentModel.Browsable(false)]
        public Sequence ParentSequence
        {
            get { return this.parentSequence; }
            // The editors start with a null ParentSequence from InitializeComponent and only get a
            // real one when this setter runs.
            set
            {
                this.parentSequence = value;

                this.newSweepMoisture.ParentSequence = this.parentSequence;
                this.newSweepITC1.ParentSequence = this.parentSequence;
                this.newSweepDC.ParentSequence = this.parentSequence;
                this.newSweepDFPF.ParentSequence = this.parentSequence;
                this.newSweepFreqSweep.ParentSequence = this.parentSequence;
                this.newSweepExcitation.ParentSequence = this.parentSequence;
                this.newSweepTipUp.ParentSequence = this.parentSequence;
                this.newSweepMonitor.ParentSequence = this.parentSequence;
                this.newSweepDCMoisture.ParentSequence = this.parentSequence;
                this.newSweepDCITC1.ParentSequence = this.parentSequence;
            }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DefaultValue(MeasurementType.Moisture)]
        public MeasurementType SelectedSweepType
        {
            // Returns the type of the first pushed button in list order. If none is pushed, it
            // falls back to Moisture, which is in the list, so the Find calls in CreateSweep and
            // GetExtentionExports always match an entry.
            get
            {
                foreach (QuickTest q in quickTestRadioGroup)
                    if (q.radio.Pushed)
                        return q.type;
                return MeasurementType.Moisture;
            }
            // Acts only by simulating a click on an unpushed button of that type. A value with no
            // entry, or one already pushed, changes nothing. QuickTestClick assigns this property
            // again, but by then the button is pushed, so it does not recurse.
            set
            {
                foreach (QuickTest q in quickTestRadioGroup)
                    if (q.type == value)
                        if (!q.radio.Pushed)
                            QuickTestClick(q.radio, EventArgs.Empty);
            }
        }

        #endregion

        #region Constructor & Dispose

		/// <summary>
		/// InitializeComponent must run before the list is built, because the entries copy its
		/// fields. The list must be filled before SelectedSweepType is set, or the setter finds
		/// nothing to click. A stored type name that is not a MeasurementType member makes
		/// Enum.Parse throw.
		/// </summary>
		public SweepTypeControl()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			Translate.TranslateControls(this);

			quickTestRadioGroup.Add(new QuickTest { radio = radioMoisture, page = pageMoisture, type = MeasurementType.Moisture, control = newSweepMoisture });
			quickTestRadioGroup.Add(new QuickTest { radio = radioITC1, page = pageITC1, type = MeasurementType.ITC1, control = newSweepITC1 });
			quickTestRadioGroup.Add(new QuickTest { radio = radioFreqSweep, page = pageFreqSweep, type = MeasurementType.Frequency, control = newSweepFreqSweep });
			quickTestRadioGroup.Add(new QuickTest { radio = radioDC, page = pageDC, type = MeasurementType.DC, control = newSweepDC });
			quickTestRadioGroup.Add(new QuickTest { radio = radioExcitation, page = pageExcitation, type = MeasurementType.Excitation, control = newSweepExcitation });
			quickTestRadioGroup.Add(new QuickTest { radio = radioDFPF, page = pageDFPF, type = MeasurementType.DFPF, control = newSweepDFPF });
			quickTestRadioGroup.Add(new QuickTest { radio = radioTipUp, page = pageTipUp, type = MeasurementType.TipUp, control = newSweepTipUp });
			quickTestRadioGroup.Add(new QuickTest { radio = radioMonitor, page = pageMonitor, type = MeasurementType.Monitor, control = newSweepMonitor });
			quickTestRadioGroup.Add(new QuickTest { radio = radioDCMoisture, page = pageDCMoisture, type = MeasurementType.DCMoisture, control = newSweepDCMoisture });
			quickTestRadioGroup.Add(new QuickTest { radio = radioDCITC1, page = pageDCITC1, type = MeasurementType.DCITC1, control = newSweepDCITC1 });

			//Retrieve last used Sweep type.
            // Default is "Moisture"
            SelectedSweepType = (MeasurementType)Enum.Parse(typeof(MeasurementType),
                SettingsManager.UserSettings.Get("SweepType", "Selected", Enum.GetName(typeof(MeasurementType), MeasurementType.Moisture)));

            if (SelectedSweepType == MeasurementType.Monitor && !AppCore.application.MonitoringEnabled)
                SelectedSweepType = MeasurementType.Moisture;

            // The same test object type string goes to every editor, not only the selected one.
            string testObj = SettingsManager.UserSettings.Get("SweepObjectType", "Type", "TwoWindingTransformer");

            foreach (QuickTest q in this.quickTestRadioGroup)
                q.control.TestObjectType = testObj;

            radioMonitor.Visible = AppCore.application.MonitoringEnabled;
		}

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

		#endregion

        /// <summary>
        /// Only the editor whose button is pushed gets focus.
        /// </summary>
        public void FocusFirstControl()
        {
            foreach (QuickTest q in this.quickTestRadioGroup)
                if (q.radio.Pushed)
                    q.control.FocusFirstControl();
        }

        /// <summary>
        /// If sender is not a BelrilioButton, b is null. Every button is then released, the page
        /// stays as it was, and no event is raised.
        /// </summary>
        private void QuickTestClick(object sender, EventArgs e)
        {
            BelrilioButton b = sender as BelrilioButton;
            foreach (QuickTest q in this.quickTestRadioGroup)
            {
                // Pushes the clicked button and releases all others, so the toggle buttons behave
                // as one radio group.
                q.radio.Pushed = q.radio == b;
                q.radio.BackColor = q.radio.Pushed ? SystemColors.AppWorkspace : SystemColors.Control;
                if (q.radio.Pushed)
                {
                    panelQuickTest.SelectedPage = q.page;
                    SelectedSweepType = q.type;
                    q.control.FocusFirstControl();
                    // Raised with a null sender. The argument value is read back through the
                    // getter, which now reports q.type.
                    if (this.QuickTestClicked != null)
                        this.QuickTestClicked(null, new QuickTestClickedEventArgs(SelectedSweepType));
                }
            }
        }

        /// <summary>
        /// Persists the type name before creating the sweep, so the next constructor run restores
        /// it.
        /// </summary>
        public Sweep CreateSweep()
        {
            //Save used value
            SettingsManager.UserSettings.Set("SweepType", "Selected",
                Enum.GetName(typeof(MeasurementType), SelectedSweepType));

            // Find always matches, because the getter only yields listed types; see
            // SelectedSweepType.
            return quickTestRadioGroup.Find(q => q.type == SelectedSweepType).control.CreateSweep();
        }

        public ExtentionExport[] GetExtentionExports()
        {
            return quickTestRadioGroup.Find(q => q.type == SelectedSweepType).control.GetExtentionExports();
        }

        /// <summary>
        /// Forces a layout pass once the control is loaded.
        /// </summary>
        private void SweepTypeControl_Load(object sender, EventArgs e)
        {
            PerformLayout();
        }

        private void newSweepMonitor_Load(object sender, EventArgs e)
        {

        }

        #region Component Designer generated code

        /// <summary>
        /// Container for designer components; Dispose releases it when disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private BelrilioSquare belrilioSquare1;
        private MultiPanel panelQuickTest;
        private MultiPanelPage pageMoisture;
        private MultiPanelPage pageITC1;
        private MultiPanelPage pageFreqSweep;
        private MultiPanelPage pageDC;
        private MultiPanelPage pageDCMoisture;
        private MultiPanelPage pageDCITC1;
        private MultiPanelPage pageExcitation;
        private BelrilioButton radioExcitation;
        private BelrilioButton radioFreqSweep;
        private BelrilioButton radioMoisture;
        private BelrilioButton radioITC1;
        private BelrilioButton radioDCMoisture;
        private Panel panelSweepType;
        private ImageList imageList1;
        private BelrilioButton radioDFPF;
        private BelrilioButton radioTipUp;
        private MultiPanelPage pageDFPF;
        private MultiPanelPage pageTipUp;
        private NewSweepControl newSweepMoisture;
        private NewSweepControl newSweepITC1;
        private NewSweepControl newSweepExcitation;
        private NewSweepControl newSweepTipUp;
        private NewSweepControl newSweepFreqSweep;
        private NewSweepControl newSweepDC;
        private NewSweepControl newSweepDCMoisture;
        private NewSweepControl newSweepDCITC1;
        private NewSweepControl newSweepDFPF;
        private BelrilioButton radioMonitor;
        private MultiPanelPage pageMonitor;
        private NewSweepControl newSweepMonitor;
        private BelrilioButton radioDCITC1;
        private BelrilioButton radioDC;

        /// <summary>
        /// Builds a top-docked 50-pixel button strip with left-docked buttons, and a fill area
        /// holding one page per type, each with an editor whose SweepType matches its QuickTest
        /// entry. Every button's Click goes to QuickTestClick. radioTipUp and radioExcitation are
        /// created hidden, and panelQuickTest starts on pageMoisture.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SweepTypeControl));
            this.panelSweepType = new System.Windows.Forms.Panel();
            this.radioDC = new Belrilio.Controls.BelrilioButton();
            this.radioDCITC1 = new Belrilio.Controls.BelrilioButton();
            this.radioDCMoisture = new Belrilio.Controls.BelrilioButton();
            this.radioMonitor = new Belrilio.Controls.BelrilioButton();
            this.radioTipUp = new Belrilio.Controls.BelrilioButton();
            this.radioExcitation = new Belrilio.Controls.BelrilioButton();
            this.radioDFPF = new Belrilio.Controls.BelrilioButton();
            this.radioFreqSweep = new Belrilio.Controls.BelrilioButton();
            this.radioITC1 = new Belrilio.Controls.BelrilioButton();
            this.radioMoisture = new Belrilio.Controls.BelrilioButton();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.belrilioSquare1 = new Belrilio.Controls.BelrilioSquare(this.components);
            this.panelQuickTest = new Belrilio.Controls.MultiPanel();
            this.pageMoisture = new Belrilio.Controls.MultiPanelPage();
            this.newSweepMoisture = new Belrilio.ManualControl.NewSweep.NewSweepControl();
            this.pageITC1 = new Belrilio.Controls.MultiPanelPage();
            this.newSweepITC1 = new Belrilio.ManualControl.NewSweep.NewSweepControl();
            this.pageExcitation = new Belrilio.Controls.MultiPanelPage();
            this.newSweepExcitation = new Belrilio.ManualControl.NewSweep.NewSweepControl();
            this.pageTipUp = new Belrilio.Controls.MultiPanelPage();
            this.newSweepTipUp = new Belrilio.ManualControl.NewSweep.NewSweepControl();
            this.pageFreqSweep = new Belrilio.Controls.MultiPanelPage();
            this.newSweepFreqSweep = new Belrilio.ManualControl.NewSweep.NewSweepControl();
            this.pageDCMoisture = new Belrilio.Controls.MultiPanelPage();
            this.newSweepDCMoisture = new Belrilio.ManualControl.NewSweep.NewSweepControl();
            this.pageDC = new Belrilio.Controls.MultiPanelPage();
            this.newSweepDC = new Belrilio.ManualControl.NewSweep.NewSweepControl();
            this.pageDCITC1 = new Belrilio.Controls.MultiPanelPage();
            this.newSweepDCITC1 = new Belrilio.ManualControl.NewSweep.NewSweepControl();
            this.pageDFPF = new Belrilio.Controls.MultiPanelPage();
            this.newSweepDFPF = new Belrilio.ManualControl.NewSweep.NewSweepControl();
            this.pageMonitor = new Belrilio.Controls.MultiPanelPage();
            this.newSweepMonitor = new Belrilio.ManualControl.NewSweep.NewSweepControl();
            this.panelSweepType.SuspendLayout();
            this.belrilioSquare1.SuspendLayout();
            this.panelQuickTest.SuspendLayout();
            this.pageMoisture.SuspendLayout();
            this.pageITC1.SuspendLayout();
            this.pageExcitation.SuspendLayout();
            this.pageTipUp.SuspendLayout();
            this.pageFreqSweep.SuspendLayout();
            this.pageDCMoisture.SuspendLayout();
            this.pageDC.SuspendLayout();
            this.pageDCITC1.SuspendLayout();
            this.pageDFPF.SuspendLayout();
            this.pageMonitor.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelSweepType
            // 
            this.panelSweepType.Controls.Add(this.radioDC);
            this.panelSweepType.Controls.Add(this.radioDCITC1);
            this.panelSweepType.Controls.Add(this.radioDCMoisture);
            this.panelSweepType.Controls.Add(this.radioMonitor);
            this.panelSweepType.Controls.Add(this.radioTipUp);
            this.panelSweepType.Controls.Add(this.radioExcitation);
            this.panelSweepType.Controls.Add(this.radioDFPF);
            this.panelSweepType.Controls.Add(this.radioFreqSweep);
            this.panelSweepType.Controls.Add(this.radioITC1);
            this.panelSweepType.Controls.Add(this.radioMoisture);
            this.panelSweepType.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelSweepType.Location = new System.Drawing.Point(0, 0);
            this.panelSweepType.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panelSweepType.Name = "panelSweepType";
            this.panelSweepType.Size = new System.Drawing.Size(984, 50);
            this.panelSweepType.TabIndex = 11;
            // 
            // radioDC
            // 
            this.radioDC.AdjustColor = false;
            this.radioDC.BorderColor = System.Drawing.Color.Black;
            this.radioDC.BorderFlashColor = System.Drawing.Color.Empty;
            this.radioDC.Dock = System.Windows.Forms.DockStyle.Left;
            this.radioDC.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.radioDC.Font2 = null;
            this.radioDC.Location = new System.Drawing.Point(1023, 0);
            this.radioDC.Margin = new System.Windows.Forms.Padding(4);
            this.radioDC.Name = "radioDC";
            this.radioDC.RoundCorners = Belrilio.Controls.Corners.All;
            this.radioDC.Size = new System.Drawing.Size(111, 50);
            this.radioDC.Split = false;
            this.radioDC.SplitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.radioDC.SplitSize = 30;
            this.radioDC.SplitText = null;
            this.radioDC.TabIndex = 11;
            this.radioDC.Text = "PDC";
            this.radioDC.Text2 = null;
            this.radioDC.TextFlashColor = System.Drawing.Color.Empty;
            this.radioDC.Toggle = true;
            this.radioDC.Click += new System.EventHandler(this.QuickTestClick);
            // 
            // radioDCITC1
            // 
            this.radioDCITC1.AdjustColor = false;
            this.radioDCITC1.BorderColor = System.Drawing.Color.Black;
            this.radioDCITC1.BorderFlashColor = System.Drawing.Color.Empty;
            this.radioDCITC1.Dock = System.Windows.Forms.DockStyle.Left;
            this.radioDCITC1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.radioDCITC1.Font2 = null;
            this.radioDCITC1.Location = new System.Drawing.Point(906, 0);
            this.radioDCITC1.Margin = new System.Windows.Forms.Padding(4);
            this.radioDCITC1.Name = "radioDCITC1";
            this.radioDCITC1.RoundCorners = Belrilio.Controls.Corners.All;
            this.radioDCITC1.Size = new System.Drawing.Size(117, 50);
            this.radioDCITC1.Split = false;
            this.radioDCITC1.SplitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.radioDCITC1.SplitSize = 30;
            this.radioDCITC1.SplitText = null;
            this.radioDCITC1.TabIndex = 10;
            this.radioDCITC1.Text = "PDC-ITC1";
            this.radioDCITC1.Text2 = null;
            this.radioDCITC1.TextFlashColor = System.Drawing.Color.Empty;
            this.radioDCITC1.Toggle = true;
            this.radioDCITC1.Click += new System.EventHandler(this.QuickTestClick);
            // 
            // radioDCMoisture
            // 
            this.radioDCMoisture.AdjustColor = false;
            this.radioDCMoisture.BorderColor = System.Drawing.Color.Black;
            this.radioDCMoisture.BorderFlashColor = System.Drawing.Color.Empty;
            this.radioDCMoisture.Dock = System.Windows.Forms.DockStyle.Left;
            this.radioDCMoisture.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.radioDCMoisture.Font2 = null;
            this.radioDCMoisture.Location = new System.Drawing.Point(789, 0);
            this.radioDCMoisture.Margin = new System.Windows.Forms.Padding(4);
            this.radioDCMoisture.Name = "radioDCMoisture";
            this.radioDCMoisture.RoundCorners = Belrilio.Controls.Corners.All;
            this.radioDCMoisture.Size = new System.Drawing.Size(117, 50);
            this.radioDCMoisture.Split = false;
            this.radioDCMoisture.SplitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.radioDCMoisture.SplitSize = 30;
            this.radioDCMoisture.SplitText = null;
            this.radioDCMoisture.TabIndex = 8;
            this.radioDCMoisture.Text = "PDC-Moist.";
            this.radioDCMoisture.Text2 = null;
            this.radioDCMoisture.TextFlashColor = System.Drawing.Color.Empty;
            this.radioDCMoisture.Toggle = true;
            this.radioDCMoisture.Click += new System.EventHandler(this.QuickTestClick);
            // 
            // radioMonitor
            // 
            this.radioMonitor.AdjustColor = false;
            this.radioMonitor.BorderColor = System.Drawing.Color.Black;
            this.radioMonitor.BorderFlashColor = System.Drawing.Color.Empty;
            this.radioMonitor.Dock = System.Windows.Forms.DockStyle.Left;
            this.radioMonitor.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.radioMonitor.Font2 = null;
            this.radioMonitor.Location = new System.Drawing.Point(678, 0);
            this.radioMonitor.Margin = new System.Windows.Forms.Padding(4);
            this.radioMonitor.Name = "radioMonitor";
            this.radioMonitor.RoundCorners = Belrilio.Controls.Corners.All;
            this.radioMonitor.Size = new System.Drawing.Size(111, 50);
            this.radioMonitor.Split = false;
            this.radioMonitor.SplitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.radioMonitor.SplitSize = 30;
            this.radioMonitor.SplitText = null;
            this.radioMonitor.TabIndex = 6;
            this.radioMonitor.Text = "Monitor";
            this.radioMonitor.Text2 = null;
            this.radioMonitor.TextFlashColor = System.Drawing.Color.Empty;
            this.radioMonitor.Toggle = true;
            this.radioMonitor.Click += new System.EventHandler(this.QuickTestClick);
            // 
            // radioTipUp
            // 
            this.radioTipUp.AdjustColor = false;
            this.radioTipUp.BorderColor = System.Drawing.Color.Black;
            this.radioTipUp.BorderFlashColor = System.Drawing.Color.Empty;
            this.radioTipUp.Dock = System.Windows.Forms.DockStyle.Left;
            this.radioTipUp.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.radioTipUp.Font2 = null;
            this.radioTipUp.Location = new System.Drawing.Point(567, 0);
            this.radioTipUp.Margin = new System.Windows.Forms.Padding(4);
            this.radioTipUp.Name = "radioTipUp";
            this.radioTipUp.RoundCorners = Belrilio.Controls.Corners.All;
            this.radioTipUp.Size = new System.Drawing.Size(111, 50);
            this.radioTipUp.Split = false;
            this.radioTipUp.SplitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.radioTipUp.SplitSize = 30;
            this.radioTipUp.SplitText = null;
            this.radioTipUp.TabIndex = 4;
            this.radioTipUp.Text = "Tip-up";
            this.radioTipUp.Text2 = null;
            this.radioTipUp.TextFlashColor = System.Drawing.Color.Empty;
            this.radioTipUp.Toggle = true;
            this.radioTipUp.Visible = false;
            this.radioTipUp.Click += new System.EventHandler(this.QuickTestClick);
            // 
            // radioExcitation
            // 
            this.radioExcitation.AdjustColor = false;
            this.radioExcitation.BorderColor = System.Drawing.Color.Black;
            this.radioExcitation.BorderFlashColor = System.Drawing.Color.Empty;
            this.radioExcitation.Dock = System.Windows.Forms.DockStyle.Left;
            this.radioExcitation.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.radioExcitation.Font2 = null;
            this.radioExcitation.Location = new System.Drawing.Point(456, 0);
            this.radioExcitation.Margin = new System.Windows.Forms.Padding(4);
            this.radioExcitation.Name = "radioExcitation";
            this.radioExcitation.RoundCorners = Belrilio.Controls.Corners.All;
            this.radioExcitation.Size = new System.Drawing.Size(111, 50);
            this.radioExcitation.Split = false;
            this.radioExcitation.SplitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.radioExcitation.SplitSize = 30;
            this.radioExcitation.SplitText = null;
            this.radioExcitation.TabIndex = 3;
            this.radioExcitation.Text = "Excitation";
            this.radioExcitation.Text2 = null;
            this.radioExcitation.TextFlashColor = System.Drawing.Color.Empty;
            this.radioExcitation.Toggle = true;
            this.radioExcitation.Visible = false;
            this.radioExcitation.Click += new System.EventHandler(this.QuickTestClick);
            // 
            // radioDFPF
            // 
            this.radioDFPF.AdjustColor = false;
            this.radioDFPF.BorderColor = System.Drawing.Color.Black;
            this.radioDFPF.BorderFlashColor = System.Drawing.Color.Empty;
            this.radioDFPF.Dock = System.Windows.Forms.DockStyle.Left;
            this.radioDFPF.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.radioDFPF.Font2 = null;
            this.radioDFPF.Location = new System.Drawing.Point(338, 0);
            this.radioDFPF.Margin = new System.Windows.Forms.Padding(4);
            this.radioDFPF.Name = "radioDFPF";
            this.radioDFPF.RoundCorners = Belrilio.Controls.Corners.All;
            this.radioDFPF.Size = new System.Drawing.Size(118, 50);
            this.radioDFPF.Split = false;
            this.radioDFPF.SplitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.radioDFPF.SplitSize = 30;
            this.radioDFPF.SplitText = null;
            this.radioDFPF.TabIndex = 2;
            this.radioDFPF.Text = "PF/DF, Exc.";
            this.radioDFPF.Text2 = null;
            this.radioDFPF.TextFlashColor = System.Drawing.Color.Empty;
            this.radioDFPF.Toggle = true;
            this.radioDFPF.Click += new System.EventHandler(this.QuickTestClick);
            // 
            // radioFreqSweep
            // 
            this.radioFreqSweep.AdjustColor = false;
            this.radioFreqSweep.BorderColor = System.Drawing.Color.Black;
            this.radioFreqSweep.BorderFlashColor = System.Drawing.Color.Empty;
            this.radioFreqSweep.Dock = System.Windows.Forms.DockStyle.Left;
            this.radioFreqSweep.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.radioFreqSweep.Font2 = null;
            this.radioFreqSweep.Location = new System.Drawing.Point(227, 0);
            this.radioFreqSweep.Margin = new System.Windows.Forms.Padding(4);
            this.radioFreqSweep.Name = "radioFreqSweep";
            this.radioFreqSweep.RoundCorners = Belrilio.Controls.Corners.All;
            this.radioFreqSweep.Size = new System.Drawing.Size(111, 50);
            this.radioFreqSweep.Split = false;
            this.radioFreqSweep.SplitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.radioFreqSweep.SplitSize = 30;
            this.radioFreqSweep.SplitText = null;
            this.radioFreqSweep.TabIndex = 1;
            this.radioFreqSweep.Text = "DFR";
            this.radioFreqSweep.Text2 = null;
            this.radioFreqSweep.TextFlashColor = System.Drawing.Color.Empty;
            this.radioFreqSweep.Toggle = true;
            this.radioFreqSweep.Click += new System.EventHandler(this.QuickTestClick);
            // 
            // radioITC1
            // 
            this.radioITC1.AdjustColor = false;
            this.radioITC1.BackColor = System.Drawing.SystemColors.Control;
            this.radioITC1.BorderColor = System.Drawing.Color.Black;
            this.radioITC1.BorderFlashColor = System.Drawing.Color.Empty;
            this.radioITC1.Dock = System.Windows.Forms.DockStyle.Left;
            this.radioITC1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.radioITC1.Font2 = null;
            this.radioITC1.Location = new System.Drawing.Point(116, 0);
            this.radioITC1.Margin = new System.Windows.Forms.Padding(4);
            this.radioITC1.Name = "radioITC1";
            this.radioITC1.RoundCorners = Belrilio.Controls.Corners.All;
            this.radioITC1.Size = new System.Drawing.Size(111, 50);
            this.radioITC1.Split = false;
            this.radioITC1.SplitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.radioITC1.SplitSize = 30;
            this.radioITC1.SplitText = null;
            this.radioITC1.TabIndex = 7;
            this.radioITC1.Text = "DFR-ITC1";
            this.radioITC1.Text2 = null;
            this.radioITC1.TextFlashColor = System.Drawing.Color.Empty;
            this.radioITC1.Toggle = true;
            this.radioITC1.Click += new System.EventHandler(this.QuickTestClick);
            // 
            // radioMoisture
            // 
            this.radioMoisture.AdjustColor = false;
            this.radioMoisture.BackColor = System.Drawing.SystemColors.Control;
            this.radioMoisture.BorderColor = System.Drawing.Color.Black;
            this.radioMoisture.BorderFlashColor = System.Drawing.Color.Empty;
            this.radioMoisture.Dock = System.Windows.Forms.DockStyle.Left;
            this.radioMoisture.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.radioMoisture.Font2 = null;
            this.radioMoisture.Location = new System.Drawing.Point(0, 0);
            this.radioMoisture.Margin = new System.Windows.Forms.Padding(4);
            this.radioMoisture.Name = "radioMoisture";
            this.radioMoisture.RoundCorners = Belrilio.Controls.Corners.All;
            this.radioMoisture.Size = new System.Drawing.Size(116, 50);
            this.radioMoisture.Split = false;
            this.radioMoisture.SplitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.radioMoisture.SplitSize = 30;
            this.radioMoisture.SplitText = null;
            this.radioMoisture.TabIndex = 0;
            this.radioMoisture.Text = "DFR-Moist.";
            this.radioMoisture.Text2 = null;
            this.radioMoisture.TextFlashColor = System.Drawing.Color.Empty;
            this.radioMoisture.Toggle = true;
            this.radioMoisture.Click += new System.EventHandler(this.QuickTestClick);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "Copy.png");
            // 
            // belrilioSquare1
            // 
            this.belrilioSquare1.BorderColor = System.Drawing.Color.Black;
            this.belrilioSquare1.Controls.Add(this.panelQuickTest);
            this.belrilioSquare1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.belrilioSquare1.Location = new System.Drawing.Point(0, 50);
            this.belrilioSquare1.Margin = new System.Windows.Forms.Padding(4);
            this.belrilioSquare1.Name = "belrilioSquare1";
            this.belrilioSquare1.RoundCorners = Belrilio.Controls.Corners.All;
            this.belrilioSquare1.Size = new System.Drawing.Size(984, 622);
            this.belrilioSquare1.TabIndex = 10;
            // 
            // panelQuickTest
            // 
            this.panelQuickTest.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelQuickTest.Controls.Add(this.pageMoisture);
            this.panelQuickTest.Controls.Add(this.pageITC1);
            this.panelQuickTest.Controls.Add(this.pageExcitation);
            this.panelQuickTest.Controls.Add(this.pageTipUp);
            this.panelQuickTest.Controls.Add(this.pageFreqSweep);
            this.panelQuickTest.Controls.Add(this.pageDCMoisture);
            this.panelQuickTest.Controls.Add(this.pageDC);
            this.panelQuickTest.Controls.Add(this.pageDCITC1);
            this.panelQuickTest.Controls.Add(this.pageDFPF);
            this.panelQuickTest.Controls.Add(this.pageMonitor);
            this.panelQuickTest.Location = new System.Drawing.Point(4, 4);
            this.panelQuickTest.Margin = new System.Windows.Forms.Padding(4);
            this.panelQuickTest.Name = "panelQuickTest";
            this.panelQuickTest.SelectedPage = this.pageMoisture;
            this.panelQuickTest.Size = new System.Drawing.Size(976, 614);
            this.panelQuickTest.TabIndex = 4;
            // 
            // pageMoisture
            // 
            this.pageMoisture.Controls.Add(this.newSweepMoisture);
            this.pageMoisture.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pageMoisture.Location = new System.Drawing.Point(0, 0);
            this.pageMoisture.Margin = new System.Windows.Forms.Padding(4);
            this.pageMoisture.Name = "pageMoisture";
            this.pageMoisture.Size = new System.Drawing.Size(976, 614);
            this.pageMoisture.TabIndex = 0;
            this.pageMoisture.Text = "Moisture";
            // 
            // newSweepMoisture
            // 
            this.newSweepMoisture.Dock = System.Windows.Forms.DockStyle.Fill;
            this.newSweepMoisture.Location = new System.Drawing.Point(0, 0);
            this.newSweepMoisture.Margin = new System.Windows.Forms.Padding(5);
            this.newSweepMoisture.Name = "newSweepMoisture";
            this.newSweepMoisture.ParentSequence = null;
            this.newSweepMoisture.Size = new System.Drawing.Size(976, 614);
            this.newSweepMoisture.SweepType = Belrilio300.DataTypes.MeasurementType.Moisture;
            this.newSweepMoisture.TabIndex = 0;
            this.newSweepMoisture.TestMode = null;
            this.newSweepMoisture.TestObject = null;
            // 
            // pageITC1
            // 
            this.pageITC1.Controls.Add(this.newSweepITC1);
            this.pageITC1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pageITC1.Location = new System.Drawing.Point(0, 0);
            this.pageITC1.Margin = new System.Windows.Forms.Padding(4);
            this.pageITC1.Name = "pageITC1";
            this.pageITC1.Size = new System.Drawing.Size(976, 614);
            this.pageITC1.TabIndex = 1;
            this.pageITC1.Text = "ITC1";
            // 
            // newSweepITC1
            // 
            this.newSweepITC1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.newSweepITC1.Location = new System.Drawing.Point(0, 0);
            this.newSweepITC1.Margin = new System.Windows.Forms.Padding(5);
            this.newSweepITC1.Name = "newSweepITC1";
            this.newSweepITC1.ParentSequence = null;
            this.newSweepITC1.Size = new System.Drawing.Size(976, 614);
            this.newSweepITC1.SweepType = Belrilio300.DataTypes.MeasurementType.ITC1;
            this.newSweepITC1.TabIndex = 0;
            this.newSweepITC1.TestMode = null;
            this.newSweepITC1.TestObject = null;
            // 
            // pageExcitation
            // 
            this.pageExcitation.Controls.Add(this.newSweepExcitation);
            this.pageExcitation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pageExcitation.Location = new System.Drawing.Point(0, 0);
            this.pageExcitation.Margin = new System.Windows.Forms.Padding(4);
            this.pageExcitation.Name = "pageExcitation";
            this.pageExcitation.Size = new System.Drawing.Size(976, 614);
            this.pageExcitation.TabIndex = 3;
            this.pageExcitation.Text = "Excitation";
            // 
            // newSweepExcitation
            // 
            this.newSweepExcitation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.newSweepExcitation.Location = new System.Drawing.Point(0, 0);
            this.newSweepExcitation.Margin = new System.Windows.Forms.Padding(5);
            this.newSweepExcitation.Name = "newSweepExcitation";
            this.newSweepExcitation.ParentSequence = null;
            this.newSweepExcitation.Size = new System.Drawing.Size(976, 614);
            this.newSweepExcitation.SweepType = Belrilio300.DataTypes.MeasurementType.Excitation;
            this.newSweepExcitation.TabIndex = 0;
            this.newSweepExcitation.TestMode = null;
            this.newSweepExcitation.TestObject = null;
            // 
            // pageTipUp
            // 
            this.pageTipUp.Controls.Add(this.newSweepTipUp);
            this.pageTipUp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pageTipUp.Location = new System.Drawing.Point(0, 0);
            this.pageTipUp.Margin = new System.Windows.Forms.Padding(4);
            this.pageTipUp.Name = "pageTipUp";
            this.pageTipUp.Size = new System.Drawing.Size(976, 614);
            this.pageTipUp.TabIndex = 6;
            this.pageTipUp.Text = "";
            // 
            // newSweepTipUp
            // 
            this.newSweepTipUp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.newSweepTipUp.Location = new System.Drawing.Point(0, 0);
            this.newSweepTipUp.Margin = new System.Windows.Forms.Padding(5);
            this.newSweepTipUp.Name = "newSweepTipUp";
            this.newSweepTipUp.ParentSequence = null;
            this.newSweepTipUp.Size = new System.Drawing.Size(976, 614);
            this.newSweepTipUp.SweepType = Belrilio300.DataTypes.MeasurementType.TipUp;
            this.newSweepTipUp.TabIndex = 0;
            this.newSweepTipUp.TestMode = null;
            this.newSweepTipUp.TestObject = null;
            // 
            // pageFreqSweep
            // 
            this.pageFreqSweep.Controls.Add(this.newSweepFreqSweep);
            this.pageFreqSweep.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pageFreqSweep.Location = new System.Drawing.Point(0, 0);
            this.pageFreqSweep.Margin = new System.Windows.Forms.Padding(4);
            this.pageFreqSweep.Name = "pageFreqSweep";
            this.pageFreqSweep.Size = new System.Drawing.Size(976, 614);
            this.pageFreqSweep.TabIndex = 1;
            this.pageFreqSweep.Text = "General";
            // 
            // newSweepFreqSweep
            // 
            this.newSweepFreqSweep.Dock = System.Windows.Forms.DockStyle.Fill;
            this.newSweepFreqSweep.Location = new System.Drawing.Point(0, 0);
            this.newSweepFreqSweep.Margin = new System.Windows.Forms.Padding(5);
            this.newSweepFreqSweep.Name = "newSweepFreqSweep";
            this.newSweepFreqSweep.ParentSequence = null;
            this.newSweepFreqSweep.Size = new System.Drawing.Size(976, 614);
            this.newSweepFreqSweep.SweepType = Belrilio300.DataTypes.MeasurementType.Frequency;
            this.newSweepFreqSweep.TabIndex = 0;
            this.newSweepFreqSweep.TestMode = null;
            this.newSweepFreqSweep.TestObject = null;
            // 
            // pageDCMoisture
            // 
            this.pageDCMoisture.Controls.Add(this.newSweepDCMoisture);
            this.pageDCMoisture.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pageDCMoisture.Location = new System.Drawing.Point(0, 0);
            this.pageDCMoisture.Margin = new System.Windows.Forms.Padding(4);
            this.pageDCMoisture.Name = "pageDCMoisture";
            this.pageDCMoisture.Size = new System.Drawing.Size(976, 614);
            this.pageDCMoisture.TabIndex = 8;
            this.pageDCMoisture.Text = "PDC Moist.";
            // 
            // newSweepDCMoisture
            // 
            this.newSweepDCMoisture.Dock = System.Windows.Forms.DockStyle.Fill;
            this.newSweepDCMoisture.Location = new System.Drawing.Point(0, 0);
            this.newSweepDCMoisture.Margin = new System.Windows.Forms.Padding(5);
            this.newSweepDCMoisture.Name = "newSweepDCMoisture";
            this.newSweepDCMoisture.ParentSequence = null;
            this.newSweepDCMoisture.Size = new System.Drawing.Size(976, 614);
            this.newSweepDCMoisture.SweepType = Belrilio300.DataTypes.MeasurementType.DCMoisture;
            this.newSweepDCMoisture.TabIndex = 0;
            this.newSweepDCMoisture.TestMode = null;
            this.newSweepDCMoisture.TestObject = null;
            // 
            // pageDC
            // 
            this.pageDC.Controls.Add(this.newSweepDC);
            this.pageDC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pageDC.Location = new System.Drawing.Point(0, 0);
            this.pageDC.Margin = new System.Windows.Forms.Padding(4);
            this.pageDC.Name = "pageDC";
            this.pageDC.Size = new System.Drawing.Size(976, 614);
            this.pageDC.TabIndex = 2;
            this.pageDC.Text = "DC";
            // 
            // newSweepDC
            // 
            this.newSweepDC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.newSweepDC.Location = new System.Drawing.Point(0, 0);
            this.newSweepDC.Margin = new System.Windows.Forms.Padding(5);
            this.newSweepDC.Name = "newSweepDC";
            this.newSweepDC.ParentSequence = null;
            this.newSweepDC.Size = new System.Drawing.Size(976, 614);
            this.newSweepDC.SweepType = Belrilio300.DataTypes.MeasurementType.DC;
            this.newSweepDC.TabIndex = 0;
            this.newSweepDC.TestMode = null;
            this.newSweepDC.TestObject = null;
            // 
            // pageDCITC1
            // 
            this.pageDCITC1.Controls.Add(this.newSweepDCITC1);
            this.pageDCITC1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pageDCITC1.Location = new System.Drawing.Point(0, 0);
            this.pageDCITC1.Margin = new System.Windows.Forms.Padding(4);
            this.pageDCITC1.Name = "pageDCITC1";
            this.pageDCITC1.Size = new System.Drawing.Size(976, 614);
            this.pageDCITC1.TabIndex = 8;
            this.pageDCITC1.Text = "PDC ITC1";
            // 
            // newSweepDCITC1
            // 
            this.newSweepDCITC1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.newSweepDCITC1.Location = new System.Drawing.Point(0, 0);
            this.newSweepDCITC1.Margin = new System.Windows.Forms.Padding(5);
            this.newSweepDCITC1.Name = "newSweepDCITC1";
            this.newSweepDCITC1.ParentSequence = null;
            this.newSweepDCITC1.Size = new System.Drawing.Size(976, 614);
            this.newSweepDCITC1.SweepType = Belrilio300.DataTypes.MeasurementType.DCITC1;
            this.newSweepDCITC1.TabIndex = 0;
            this.newSweepDCITC1.TestMode = null;
            this.newSweepDCITC1.TestObject = null;
            // 
            // pageDFPF
            // 
            this.pageDFPF.Controls.Add(this.newSweepDFPF);
            this.pageDFPF.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pageDFPF.Location = new System.Drawing.Point(0, 0);
            this.pageDFPF.Margin = new System.Windows.Forms.Padding(4);
            this.pageDFPF.Name = "pageDFPF";
            this.pageDFPF.Size = new System.Drawing.Size(976, 614);
            this.pageDFPF.TabIndex = 5;
            this.pageDFPF.Text = "DF/PF";
            // 
            // newSweepDFPF
            // 
            this.newSweepDFPF.Dock = System.Windows.Forms.DockStyle.Fill;
            this.newSweepDFPF.Location = new System.Drawing.Point(0, 0);
            this.newSweepDFPF.Margin = new System.Windows.Forms.Padding(5);
            this.newSweepDFPF.Name = "newSweepDFPF";
            this.newSweepDFPF.ParentSequence = null;
            this.newSweepDFPF.Size = new System.Drawing.Size(976, 614);
            this.newSweepDFPF.SweepType = Belrilio300.DataTypes.MeasurementType.DFPF;
            this.newSweepDFPF.TabIndex = 0;
            this.newSweepDFPF.TestMode = null;
            this.newSweepDFPF.TestObject = null;
            // 
            // pageMonitor
            // 
            this.pageMonitor.Controls.Add(this.newSweepMonitor);
            this.pageMonitor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pageMonitor.Location = new System.Drawing.Point(0, 0);
            this.pageMonitor.Margin = new System.Windows.Forms.Padding(4);
            this.pageMonitor.Name = "pageMonitor";
            this.pageMonitor.Size = new System.Drawing.Size(976, 614);
            this.pageMonitor.TabIndex = 7;
            this.pageMonitor.Text = "";
            // 
            // newSweepMonitor
            // 
            this.newSweepMonitor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.newSweepMonitor.Location = new System.Drawing.Point(0, 0);
            this.newSweepMonitor.Margin = new System.Windows.Forms.Padding(5);
            this.newSweepMonitor.Name = "newSweepMonitor";
            this.newSweepMonitor.ParentSequence = null;
            this.newSweepMonitor.Size = new System.Drawing.Size(976, 614);
            this.newSweepMonitor.SweepType = Belrilio300.DataTypes.MeasurementType.Monitor;
            this.newSweepMonitor.TabIndex = 0;
            this.newSweepMonitor.TestMode = null;
            this.newSweepMonitor.TestObject = null;
            this.newSweepMonitor.Load += new System.EventHandler(this.newSweepMonitor_Load);
            // 
            // SweepTypeControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.belrilioSquare1);
            this.Controls.Add(this.panelSweepType);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MinimumSize = new System.Drawing.Size(467, 369);
            this.Name = "SweepTypeControl";
            this.Size = new System.Drawing.Size(984, 672);
            this.Load += new System.EventHandler(this.SweepTypeControl_Load);
            this.panelSweepType.ResumeLayout(false);
            this.belrilioSquare1.ResumeLayout(false);
            this.panelQuickTest.ResumeLayout(false);
            this.pageMoisture.ResumeLayout(false);
            this.pageITC1.ResumeLayout(false);
            this.pageExcitation.ResumeLayout(false);
            this.pageTipUp.ResumeLayout(false);
            this.pageFreqSweep.ResumeLayout(false);
            this.pageDCMoisture.ResumeLayout(false);
            this.pageDC.ResumeLayout(false);
            this.pageDCITC1.ResumeLayout(false);
            this.pageDFPF.ResumeLayout(false);
            this.pageMonitor.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
	}
}
