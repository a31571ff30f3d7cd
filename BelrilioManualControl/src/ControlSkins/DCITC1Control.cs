/*
 * Shows one DC sweep child as polarisation, depolarisation and resistance curves on a shared time
 * axis, each drawn twice: once as measured and once rescaled by a temperature compensation factor
 * to a reference temperature of 20. It also edits the settings for the next measurement. The
 * constructor builds a default three-part MeasureSettings and wires the settings-skin inputs to
 * handlers that update both that default and the selected sweep's own settings. Setting
 * SelectedChild stores the child and its sweep, then RefreshSelected syncs colours, combos and the
 * channel panel and redraws. RegisterEvents must be called before measurement start, finish and
 * sweep-update notifications reach this control. Many handlers dereference mSelectedSweep or
 * mSelectedChild, so they expect a child to have been selected first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GraphClr;
using Belrilio.Controls;
using Belrilio.Math;
using Belrilio.ManualControl.Settings;
using Belrilio300.DataTypes;
using SoltaVia;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace Belrilio.ManualControl.ControlSkins
{
    /// <summary>
    /// Implements IControlSkin. The settings inputs live in mSettingsSkin, and the graph and
    /// channel panel are built by InitializeComponent.
    /// </summary>
    class DCITC1Control: UserControl, IControlSkin {
        /// <summary>
        /// Wraps a stop time in seconds for the stop-time combo. ToString appends "s", so 600 is
        /// shown as "600s".
        /// </summary>
        class StopTime {
            public double Time { get; set; }
            public StopTime(double time) {
                Time = time;
            }
            public override string ToString() {
                return Time.ToString() + "s";
            }
        }
        /// <summary>
        /// Stop-frequency combo entry. A setting whose Frequency is NaN shows the translated "None"
        /// instead of a number.
        /// </summary>
        class StopFreqItem{
            public Belrilio300.DataTypes.MeasureSettings.FrequencySetting setting;
            public override String ToString() {
                if (Number.CheckIfNaN(setting.Frequency))
                    return Translate.T("None");
                return setting.Frequency.ToString();
            }
        }

        /// <summary>
        /// Owned settings panel, exposed through SettingsSkin. Its controls are wired to this
        /// class's handlers in the constructor.
        /// </summary>
        private DCSettingsControl mSettingsSkin = new DCSettingsControl();
        /// <summary>
        /// Fixed stop-time choices. RefreshSelected selects from this array by exact equality with
        /// the sweep's stored StopTime.
        /// </summary>
        private StopTime[] mStopTimes;
        /// <summary>
        /// The first three curves hold raw data. The ITC1 curves below hold the same points with
        /// time and current rescaled by the temperature factor.
        /// </summary>
        private GraphCurve mCurve;
        private GraphCurve mDepolCurve;
        private GraphCurve mRCurve;
        private GraphCurve mCurveITC1;
        private GraphCurve mDepolCurveITC1;
        private GraphCurve mRCurveITC1;
        ToolTipEx tooltip = new ToolTipEx();

        /// <summary>
        /// Right-hand resistance axis. It starts hidden and is shown only while checkBoxR is
        /// checked.
        /// </summary>
        private GraphAxis yRAxis;
        private GraphAxis yAxis;
        /// <summary>
        /// Always derived from mSelectedChild in the SelectedChild setter, so the two are null
        /// together.
        /// </summary>
        private Sweep mSelectedSweep;
        private DCSweepChild mSelectedChild;

        private IContainer components;
        private GraphControl graphControl2;
        private BelrilioSquare belrilioSquare1;
        private BelrilioSquare belrilioSquare2;
        private DCITC1ChannelControl dcITC1ChannelControl1;
        private BelrilioCheckBox checkBoxR;
        private BelrilioCheckBox checkBoxPDC;
        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel tableLayoutPanelGraph;
        private BelrilioCheckBox checkBoxIpol;

        /// <summary>
        /// The input controls are enabled only when this is false. It starts true, so they stay
        /// disabled until Measured is set to false.
        /// </summary>
        private bool mMeasured = true;
        /// <summary>
        /// Default settings, used when no sweep is selected. The voltage, stop-time and frequency
        /// handlers write here and also copy into the selected sweep's settings.
        /// </summary>
        private Belrilio300.DataTypes.MeasureSettings mMeasureSettings = AppCore.application.GetMeasureSettings(140, true);

        public DCITC1Control()
        {
            InitializeComponent();

            // Runs after InitializeComponent so that the child controls exist and can be
            // translated.
            Translate.TranslateControls(this);

            // Attaches numeric entry popups to the two free-text numeric fields.
            PopupInjector.InjectNumpad(mSettingsSkin.textTemperature, "", ContentAlignment.MiddleRight);
            PopupInjector.InjectNumpad(mSettingsSkin.textVoltage, "", ContentAlignment.MiddleRight);

            mStopTimes = new StopTime[]
            {
                new StopTime(10),
                new StopTime(60),
                new StopTime(100),
                new StopTime(600),
                new StopTime(1000),
                new StopTime(2000),
                new StopTime(5000),
                new StopTime(10000)
            };
            // The combo shows each item through StopTime.ToString.
            mSettingsSkin.comboStopTime.Items.AddRange(mStopTimes);

            
            // Skipped inside the Windows Forms designer, so the graph setup and the
            // application-wide subscriptions exist only at runtime.
            if (LicenseManager.UsageMode != LicenseUsageMode.Designtime)
            {
                SetupGraph(graphControl2.Graph, out mCurve, out mDepolCurve, out mRCurve, out mCurveITC1, out mDepolCurveITC1, out mRCurveITC1, out yAxis, out yRAxis );

                AppCore.application.DevelopmentModeChanged +=
                    OnDevelopmentModeChanged;
                AppCore.application.ExtendedDCEnabledChanged +=
                    OnExtendedDCEnabledChanged;
            }

            mSettingsSkin.comboMode.Click += OnModeClick;
            mSettingsSkin.comboStopTime.SelectedIndexChanged += OnSelectedIndexChanged;
            mSettingsSkin.comboStopFreq.SelectedIndexChanged += comboStopFreq_SelectedIndexChanged;
            mSettingsSkin.textTemperature.TextChanged += textTemperature_TextChanged;
            mSettingsSkin.textVoltage.TextChanged += textVoltage_TextChanged;
            mSettingsSkin.color.ColorChanged += color_ColorChanged;
            mSettingsSkin.comboAnalysisView.SelectedIndexChanged += comboAnalysisView_SelectedIndexChanged;

            Settings.Settings.FrequencyListChanged += OnFrequencyListChanged;
            Settings.Settings.MultiToneFreqsChanged += OnFrequencyListChanged;
            Settings.Settings.MultiToneChanged += OnMultiToneChanged;

            try { throw new Exception("Please ignore, resetting FPU"); }
            catch (Exception) { };

            // PopulateStopFrequency must run first. When extended DC is enabled, GetFrequencyList
            // reads comboStopFreq.SelectedItem, and that item exists only once the combo has been
            // filled.
            PopulateStopFrequency();
            // Three parts: an initial impedance part, a frequency sweep at the entered voltage,
            // and a standalone DC part. The handlers later reach the DC part through MeasureTail
            // and the sweep part as Measurements[1].
            mMeasureSettings.Measurements = new Belrilio300.DataTypes.MeasureSettings.MeasurePart[] {
                Belrilio300.DataTypes.MeasureSettings.MeasurePart.CreateInitMeasureZPart(930, Helpers.ParseDouble(mSettingsSkin.textVoltage.Text)),
                new Belrilio300.DataTypes.MeasureSettings.MeasurePart() {
                    Method = Belrilio300.DataTypes.MeasureSettings.MeasureMethod.SWEEP,
                    Amplitude = Helpers.ParseDouble(mSettingsSkin.textVoltage.Text),
                    FrequencyList = GetFrequencyList(Settings.Settings.NetFreq),
                    Repeat = 1
                },
                new Belrilio300.DataTypes.MeasureSettings.MeasurePart() {
                    Method = Belrilio300.DataTypes.MeasureSettings.MeasureMethod.DC,
                    Standalone = true
                }
            };
            // Keeps the mode tooltip open and centred.
            tooltip.EnableAutoClose = false;
            tooltip.CenteredText = true;
        }

        /// <summary>
        /// Static so that the live graph and DrawExportGraphStat build identical graphs. It creates
        /// a bottom time axis (1 to 1000), a left current axis (1E-9 to 1E-3) and a right
        /// resistance axis (1E3 to 1E9), then fetches the axes back by position. Only the two
        /// polarisation curves start enabled. The depolarisation and resistance curves, and the
        /// right axis, stay off until their checkboxes switch them on.
        /// </summary>
        private static void SetupGraph(GraphCtrl graphCtrl, out GraphCurve curve, out GraphCurve curveDepol, out GraphCurve curveR, out GraphCurve curveITC1, out GraphCurve curveDepolITC1, out GraphCurve curveRITC1, out GraphAxis yAxis, out GraphAxis yRAxis)
        {
            graphCtrl.AddAxis(
                GraphAxis.TypeEnum.LINEAR, GraphAxis.PositionEnum.BOTTOM,
                1, 1000, true);
            graphCtrl.AddAxis(
                GraphAxis.TypeEnum.LINEAR, GraphAxis.PositionEnum.LEFT,
                1E-9, 1E-3, true);
            graphCtrl.AddAxis(
                GraphAxis.TypeEnum.LINEAR, GraphAxis.PositionEnum.RIGHT,
                1E3, 1E9, true);
            graphCtrl.CursorLockEnabled = true;

            GraphAxis xAxis = graphCtrl.GetAxis(GraphAxis.PositionEnum.BOTTOM);
            yAxis = graphCtrl.GetAxis(GraphAxis.PositionEnum.LEFT);
            yRAxis = graphCtrl.GetAxis(GraphAxis.PositionEnum.RIGHT);
            xAxis.ValueUnit = Translate.T("s");
            xAxis.ValueFormat = GraphAxis.ValueEnum.EXPONENTIAL;
            xAxis.ValuePrecision = 6;
            yAxis.Label = Translate.T("Current");
            yAxis.ValueUnit = Translate.T("A");
            yAxis.ValueFormat = GraphAxis.ValueEnum.ENGINEERING;
            yRAxis.Label = Translate.T("Resistance");
            yRAxis.ValueUnit = Translate.T("Ω");
            yRAxis.ValueFormat = GraphAxis.ValueEnum.ENGINEERING;
            // Shown by checkBoxR_Click, or forced on for export.
            yRAxis.Visible = false;

            curve = graphCtrl.CreateCurve(GraphAxis.PositionEnum.BOTTOM,
                GraphAxis.PositionEnum.LEFT, Color.Red);
            curve.Shape = GraphCurve.ShapeEnum.LINE;

            // Depolarisation uses a lighter shade of the polarisation colour, drawn dotted, and
            // starts disabled until checkBoxPDC is checked.
            curveDepol = graphCtrl.CreateCurve(GraphAxis.PositionEnum.BOTTOM, GraphAxis.PositionEnum.LEFT, MakeDepolColor(Color.Red));
            curveDepol.Shape = GraphCurve.ShapeEnum.DOTTED;
            curveDepol.Enabled = false;
           

            curveR = graphCtrl.CreateCurve(GraphAxis.PositionEnum.BOTTOM,
              GraphAxis.PositionEnum.RIGHT, Color.Blue);
            curveR.Shape = GraphCurve.ShapeEnum.LINE;
            curveR.Enabled = false;

            // The ITC1 counterparts share each raw curve's axes but use marker shapes, so the two
            // sets can be told apart.
            curveITC1 = graphCtrl.CreateCurve(GraphAxis.PositionEnum.BOTTOM,
             GraphAxis.PositionEnum.LEFT, Color.Red);
            curveITC1.Shape = GraphCurve.ShapeEnum.SQUARE;

            curveDepolITC1 = graphCtrl.CreateCurve(GraphAxis.PositionEnum.BOTTOM, GraphAxis.PositionEnum.LEFT, MakeDepolColor(Color.Red));
            curveDepolITC1.Shape = GraphCurve.ShapeEnum.CIRCLE;
            curveDepolITC1.Enabled = false;


            curveRITC1 = graphCtrl.CreateCurve(GraphAxis.PositionEnum.BOTTOM,
          GraphAxis.PositionEnum.RIGHT, ColorHandler.LightenColor(Color.Blue, 40));
            curveRITC1.Shape = GraphCurve.ShapeEnum.SQUARE;
            curveRITC1.Enabled = false;

            // These translated names label the curves.
            curve.Name = Translate.T("I pol");
            curveDepol.Name = Translate.T("I depol");
            curveR.Name = Translate.T("IR");
            curveITC1.Name = Translate.T("I pol, ITC1");
            curveDepolITC1.Name = Translate.T("I depol, ITC1");
            curveRITC1.Name = Translate.T("IR, ITC1");
        }

        /// <summary>
        /// Uses the same three-part rule as the Measured setter: the stop-frequency combo is
        /// editable only when unmeasured, with extended DC enabled and in development mode. The
        /// label follows extended DC alone.
        /// </summary>
        void OnExtendedDCEnabledChanged(object sender, EventArgs e)
        {
            mSettingsSkin.comboStopFreq.Enabled = !mMeasured && AppCore.application.ExtendedDCEnabled && AppCore.application.DevelopmentMode;
            mSettingsSkin.labelFreq.Enabled = AppCore.application.ExtendedDCEnabled;
        }

        void OnDevelopmentModeChanged(object sender, EventArgs e)
        {
            // The copy-data dropdown on the graph is offered only in development mode.
            graphControl2.Graph.DropdownCopyDataEnabled = AppCore.application.DevelopmentMode;            
        }

        /// <summary>
        /// Parses the voltage into the default DC part and mirrors it into the selected sweep.
        /// Nothing is written to the file here.
        /// </summary>
        void textVoltage_TextChanged(object sender, EventArgs e)
        {
            mMeasureSettings.MeasureTail.Amplitude = Helpers.ParseDouble(mSettingsSkin.textVoltage.Text);
            if (mSelectedSweep != null) {
                mSelectedSweep.MeasureSettings.MeasureTail.Amplitude = mMeasureSettings.MeasureTail.Amplitude;
            }
        }

        /// <summary>
        /// Shared by every depolarisation curve so each is consistently 40 lighter than its
        /// polarisation curve.
        /// </summary>
        private static Color MakeDepolColor(Color color)
        {
            return ColorHandler.LightenColor(color, 40);
        }

        /// <summary>
        /// Requires a selected sweep and child. It stores the new colour on the child, recolours
        /// the raw polarisation and depolarisation curves, redraws, persists the file and notifies
        /// listeners. The ITC1 curves take the new colour on the next RefreshSelected(bool).
        /// </summary>
        void color_ColorChanged(object sender, EventArgs e)
        {
            BelrilioFile file = mSelectedSweep.Sequence.TestObject.File;

            mSelectedChild.Color = mSettingsSkin.color.Color;
            mCurve.Color = mSelectedChild.Color;
            mDepolCurve.Color = MakeDepolColor( mSelectedChild.Color);

            graphControl2.Graph.RedrawGraph();

            file.Write();
            AppCore.file.NotifyUpdatedSweep(file, mSelectedSweep);
        }

        MatchSettings getMatchSettings()
        {
            // Returns the child's "MODS" entry, or a new MatchSettings when there is none. A new
            // instance is kept only if the caller stores it back into Generic.
            MatchSettings settings;
            settings = mSelectedChild.GetGeneric("MODS") as MatchSettings;
            if (settings == null)
            {
                settings = new MatchSettings();
                
            }
            return settings;
        }
        
        void RefreshSelected()
        {
            // Only redraws the curves. RefreshSelected(bool) does the full sync of colours, combos
            // and the channel panel.
            GenerateMeasureCurve();
        }

        void textTemperature_TextChanged(object sender, EventArgs e)
        {
            // Empty text stores NaN. Storing the settings back under "MODS" persists a newly
            // created instance, and the redraw applies the new temperature factor to the ITC1
            // curves.
            MatchSettings settings = getMatchSettings();
            settings.Temperature =
                mSettingsSkin.textTemperature.Text == "" ? double.NaN :
                Helpers.ParseDouble(mSettingsSkin.textTemperature.Text);
            mSelectedChild.Generic["MODS"] = settings;

            mSelectedSweep.Sequence.TestObject.File.Write();
            RefreshSelected();
        }

        void OnSelectedIndexChanged(object sender, EventArgs e)
        {
            // The DC stop frequency is 1.08 divided by the stop time, so 10 s gives 0.108 and 1000
            // s gives 0.00108. Invariant culture keeps the decimal separator a period in any
            // locale. No item is selected for a stop time that is not offered.
            if (mSettingsSkin.comboStopTime.SelectedItem == null)
                return;
            mMeasureSettings.MeasureTail.FrequencyList = (1.08 / (mSettingsSkin.comboStopTime.SelectedItem as StopTime).Time).ToString(CultureInfo.InvariantCulture);
            // The stop time is also saved in the sweep's DCSettings, so RefreshSelected can select
            // it again later.
            if (mSelectedSweep != null)
            {
                ((DCSettings)mSelectedSweep.Settings).StopTime =
                    (mSettingsSkin.comboStopTime.SelectedItem as StopTime).Time;
                mSelectedSweep.MeasureSettings.MeasureTail.FrequencyList = mMeasureSettings.MeasureTail.FrequencyList;
            }
        }
        void OnModeClick(object sender, EventArgs e) {            
            // The dialog opens on the mode held in comboMode.Tag, which RefreshSettings sets.
            // Cancelling leaves the sweep unchanged.
            TestObjectModeDialog dialog = new TestObjectModeDialog(MeasurementObject.ObjectFromId(mSelectedSweep.ObjectTypeId),
                                                                   (MeasurementObject.TestMode)mSettingsSkin.comboMode.Tag);
            if (dialog.ShowDialog() != DialogResult.OK)
                return;

            BelrilioFile file = mSelectedSweep.Sequence.TestObject.File;

            mSettingsSkin.comboMode.Tag = dialog.TestMode;
            // A single "&" in WinForms control text marks a mnemonic, so it is doubled for
            // display. The tooltip title shows the raw name.
            mSettingsSkin.comboMode.Text = dialog.TestMode.name.Replace("&", "&&");
            tooltip.SetToolTipTitle(mSettingsSkin.comboMode, dialog.TestMode.name);
            tooltip.SetToolTip(mSettingsSkin.comboMode, MeasureSettings.ConfigToNiceString(dialog.TestMode.config));

            mSelectedSweep.Settings.TestModeId = dialog.TestMode.id;
            mSelectedSweep.MeasureSettings.Config = dialog.TestMode.config;

            // The data processor is told after the new config is stored, so it sees the updated
            // settings.
            mSelectedSweep.MeasureData.DataProcessor.SettingsChanged();

            // Renames the channel children after the mode. The second child is touched only when
            // the settings report more than one channel, and it receives the first child's "MODS"
            // entry when one exists.
            mSelectedSweep.MeasureData.Children[0].Name = dialog.TestMode.channel1;
            if (mSelectedSweep.MeasureSettings.Channels > 1)
            {
                mSelectedSweep.MeasureData.Children[1].Name = dialog.TestMode.channel2;
                if (mSelectedSweep.MeasureData.Children[1] is DCSweepChild && mSelectedSweep.MeasureData.Children[0].Generic.ContainsKey("MODS"))
                    (mSelectedSweep.MeasureData.Children[1] as DCSweepChild).Generic["MODS"] = (mSelectedSweep.MeasureData.Children[0] as DCSweepChild).Generic["MODS"];
            }          

            // Persists, redraws and notifies, then runs the full refresh so colours and panels
            // match the new mode.
            file.Write();

            graphControl2.Graph.RedrawGraph();
            AppCore.file.NotifyUpdatedSweep(file, mSelectedSweep);
            RefreshSelected(true);
        }

        /// <summary>
        /// Full sync from the selected child. It copies the child's colour to all four current
        /// curves and the colour picker, reselects the stored stop time and stop frequency, points
        /// the channel panel at the child, and redraws.
        /// </summary>
        private void RefreshSelected(bool channelsChanged) {            
            DCSettings settings = (DCSettings)mSelectedSweep.Settings;

            mCurve.Color = mSelectedChild.Color;
            mDepolCurve.Color = MakeDepolColor(mSelectedChild.Color);
            mSettingsSkin.color.Color = mSelectedChild.Color;
            mCurveITC1.Color = mSelectedChild.Color;
            mDepolCurveITC1.Color = MakeDepolColor(mSelectedChild.Color);

            // Exact double comparison against the fixed list. Array.Find yields null when nothing
            // matches.
            mSettingsSkin.comboStopTime.SelectedItem = Array.Find(mStopTimes,
                                                                  st => st.Time == settings.StopTime);

            foreach(StopFreqItem item in mSettingsSkin.comboStopFreq.Items) {
                // NaN never equals NaN, so a stored "None" stop frequency is matched by this
                // explicit NaN check rather than by the equality below.
                if (Number.CheckIfNaN(settings.StopFrequency) && Number.CheckIfNaN(item.setting.Frequency)) {
                    mSettingsSkin.comboStopFreq.SelectedItem = item;
                    break;
                } else if (item.setting.Frequency == settings.StopFrequency) {
                    mSettingsSkin.comboStopFreq.SelectedItem = item;
                    break;
                }
            }

            // The panel must receive the child before Recalculate, which works on that child.
            dcITC1ChannelControl1.SweepChild = mSelectedChild;
            dcITC1ChannelControl1.Recalculate();

            // Redraw
            GenerateMeasureCurve();
        }

        void OnSweepUpdatedEvent(object sender, SweepUpdatedEventArgs e)
        {
            // Updates to other sweeps are ignored, because only the selected sweep is drawn.
            if (e.Sweep != mSelectedSweep)
                return;

            dcITC1ChannelControl1.Recalculate();
            GenerateMeasureCurve();
        }

        void OnMeasFinishedEvent(object sender, MeasFinishedEventArgs e)
        {
            // Re-enables the four inputs only if mMeasured is false. Each change goes through
            // UIThread on the control it touches.
            mSettingsSkin.comboMode.UIThread(delegate { mSettingsSkin.comboMode.Enabled = !mMeasured; });
            mSettingsSkin.textVoltage.UIThread(delegate { mSettingsSkin.textVoltage.Enabled = !mMeasured; });
            mSettingsSkin.comboStopTime.UIThread(delegate { mSettingsSkin.comboStopTime.Enabled = !mMeasured; });
            mSettingsSkin.comboStopFreq.UIThread(delegate { mSettingsSkin.comboStopFreq.Enabled = !mMeasured; });
        }

        void OnMeasStartedEvent(object sender, MeasStartedEventArgs e)
        {
            // Clears only the current curves. The resistance curves keep their points until the
            // next GenerateMeasureCurve.
            mCurve.RemoveAll();
            mDepolCurve.RemoveAll();
            mCurveITC1.RemoveAll();
            mDepolCurveITC1.RemoveAll();
            mSettingsSkin.comboMode.UIThread(delegate { mSettingsSkin.comboMode.Enabled = false; });
            mSettingsSkin.textVoltage.UIThread(delegate { mSettingsSkin.textVoltage.Enabled = false; });
            mSettingsSkin.comboStopTime.UIThread(delegate { mSettingsSkin.comboStopTime.Enabled = false; });
            mSettingsSkin.comboStopFreq.UIThread(delegate { mSettingsSkin.comboStopFreq.Enabled = false; });
            graphControl2.Graph.RedrawGraph();
        }
        /// <summary>
        /// Rebuilds all six curves from the child's points, leaving them empty when the child is
        /// null. The temperature comes from the child's "MODS" entry or a default MatchSettings.
        /// Time is divided and current multiplied by the compensation factor for the ITC1 curves,
        /// and p.Time * 0.001 is placed on the seconds axis. Example with factor 2: a point at Time
        /// 5000 and Current 1E-6 gives (5, 1E-6) raw and (2.5, 2E-6) ITC1, while its resistance is
        /// Voltage / 1E-6 raw and Voltage / 2E-6 ITC1.
        /// </summary>
        private static void GenerateMeasureCurve(ref DCSweepChild child,
            ref GraphCurve curve, ref GraphCurve curveDepol, ref GraphCurve curveR, ref GraphCurve curveITC1, ref GraphCurve curveDepolITC1, ref GraphCurve curveRITC1, bool displayPol, bool displayDepol)
        {
            curve.RemoveAll();
            curveDepol.RemoveAll();
            curveR.RemoveAll();
            curveITC1.RemoveAll();
            curveDepolITC1.RemoveAll();
            curveRITC1.RemoveAll();
            if (child == null)
                return;

            // ITC1
            double temperature = (child.GetGeneric("MODS", new MatchSettings()) as MatchSettings).Temperature;

            bool depol = false;
            double lastTime = 0;
            // All ITC1 values are compensated to this reference temperature.
            double refTemperature = 20;
            double tempFactor = ITC1DiagramControl.GetTemperatureCompensationFactor(temperature, refTemperature);
            double fac = 1d/tempFactor;

            foreach (DCChannelPoint p in child.Points)
            {
                // The first point whose time is lower than the previous one starts the
                // depolarisation phase. The flag is never cleared, so every later point counts as
                // depolarisation.
                if (p.Time < lastTime)
                    depol = true;
                lastTime = p.Time;

                double ttime = ((double)p.Time) * fac;
                double current = p.Current * tempFactor;

                if (depol)
                {
                    if (displayDepol) {
                        // Depolarisation current is negated before plotting on the same current
                        // axis.
                        curveDepol.AddXY(
                            p.Time * 0.001,
                            -p.Current);
                        curveDepolITC1.AddXY(
                            ttime * 0.001,
                            -current);
                    }
                }
                else
                {
                    if (displayPol) {
                        curve.AddXY(
                        p.Time * 0.001,
                        p.Current);
                        curveITC1.AddXY(
                             ttime * 0.001,
                             current);
                    }
                    // Resistance is filled only during polarisation and ignores the display flags,
                    // since its visibility is controlled through Enabled. A zero current gives an
                    // infinite or NaN value under double division.
                    curveR.AddXY(
                         p.Time * 0.001,
                      p.Voltage / p.Current);
                    curveRITC1.AddXY(
                        ttime * 0.001,
                        p.Voltage / (current));
                }
            }
        }

        private void GenerateMeasureCurve()
        {
            // The live graph always fills both phases. The checkboxes hide curves through Enabled
            // instead of skipping data.
            GenerateMeasureCurve(ref mSelectedChild, ref mCurve, ref mDepolCurve, ref mRCurve, ref mCurveITC1,
                ref mDepolCurveITC1, ref mRCurveITC1, true, true);
            graphControl2.Graph.RedrawGraph();
        }

        public IControlSettingsSkin SettingsSkin
        {
            get { return mSettingsSkin; }
        }

        public String Caption
        {
            get { return Translate.T("PDC-ITC1"); }
        }

        /// <summary>
        /// The setter also enables or disables the inputs. The stop-frequency combo additionally
        /// needs extended DC and development mode, as in OnExtendedDCEnabledChanged.
        /// </summary>
        public Boolean Measured
        {
            get { return mMeasured; }
            set
            {
                mMeasured = value;
                mSettingsSkin.comboMode.UIThread(delegate { mSettingsSkin.comboMode.Enabled = !mMeasured; });
                mSettingsSkin.textVoltage.UIThread(delegate { mSettingsSkin.textVoltage.Enabled = !mMeasured; });
                mSettingsSkin.comboStopTime.UIThread(delegate { mSettingsSkin.comboStopTime.Enabled = !mMeasured; });
                mSettingsSkin.comboStopFreq.UIThread(delegate { mSettingsSkin.comboStopFreq.Enabled = !mMeasured && AppCore.application.ExtendedDCEnabled && AppCore.application.DevelopmentMode; });
            }
        }

        public SweepChild SelectedChild
        {
            set
            {
                // A child that is not a DCSweepChild becomes null. Clearing the selection does not
                // clear the curves, because the refresh runs only for a non-null child.
                mSelectedChild = value as DCSweepChild;
                mSelectedSweep = mSelectedChild != null ? mSelectedChild.SweepData.Sweep : null;
                if (mSelectedChild != null) RefreshSelected(true);
            }
        }

        public SweepChild MeasuringChild
        {
            // Assignments are ignored. Live data arrives through the sweep-update and measurement
            // events instead.
            set { }
        }

        public MeasureSettings MeasureSettings
        {
            get { return mMeasureSettings; }
        }

        /// <summary>
        /// Adds nothing unless a sweep is selected and Measured is true. When it runs, it renders
        /// the live graph as a picture and then appends the channel panel's report.
        /// </summary>
        public void ExportReport(ReportGenerator.Generator generator) {
            if (mSelectedSweep == null)
                return;

            if (!Measured)
                return;

            generator.AddPicture("SelectedSweep.DCITC1.Graph", 0xE6, delegate(Graphics graphics, int width, int height, int index) {
                // The device context is released right after drawing, because GDI+ calls on the
                // Graphics object fail while its HDC is held.
                IntPtr hdc = graphics.GetHdc();
                graphControl2.Graph.Draw(hdc, width, height);
                graphics.ReleaseHdc(hdc);
            });

            dcITC1ChannelControl1.ExportReport(generator);
        }

        public void DrawExportGraph(Graphics graphics, SweepChild child, int width, int height, int index) {
            DrawExportGraphStat(graphics, child, width, height, index);
        }

        /// <summary>
        /// Builds a new, off-screen graph with the same setup for any child. Resistance and its
        /// axis are forced visible here, so exports always show them regardless of the on-screen
        /// checkboxes.
        /// </summary>
        public static void DrawExportGraphStat(Graphics graphics, SweepChild child, int width, int height, int index)
        {
            IntPtr hdc = graphics.GetHdc();

            GraphControl graph = new GraphControl();
            GraphCurve curve, curveDepol, curveR, curveITC1, curveDepolITC1, curveRITC1;
            GraphAxis yAxis, yRAxis;

            SetupGraph(graph.Graph, out curve, out curveDepol, out curveR, out curveITC1, out curveDepolITC1, out curveRITC1, out yAxis, out yRAxis);
            curveR.Enabled = true;
            yRAxis.Visible = true;

            DCSweepChild dcChild = child as DCSweepChild;
            GenerateMeasureCurve(ref dcChild, ref curve, ref curveDepol, ref curveR, ref curveITC1, ref curveDepolITC1, ref curveRITC1, true, true);
            graph.Graph.RedrawGraph();

            graph.Graph.Draw(hdc, width, height);

            graphics.ReleaseHdc(hdc);
        }

        public void VerifyStartable(SweepChild child)
        {
        }

        /// <summary>
        /// Loads the inputs from the selected sweep. A mode marked first is kept in Tag as a
        /// fallback. If no mode matches TestModeId, Tag ends up holding the last such fallback, and
        /// Text and the tooltip keep their old values.
        /// </summary>
        public void RefreshSettings()
        {
            DCSettings settings = (DCSettings)mSelectedSweep.Settings;
            foreach (MeasurementObject.TestMode mode in MeasurementObject.ObjectFromId(mSelectedSweep.ObjectTypeId).Modes)
            {
                if (mode.first)
                    mSettingsSkin.comboMode.Tag = mode;
                if (mode.id != settings.TestModeId)
                    continue;
                mSettingsSkin.comboMode.Tag = mode;
                mSettingsSkin.comboMode.Text = mode.name.Replace("&", "&&");
                tooltip.SetToolTipTitle(mSettingsSkin.comboMode, mode.name);
                tooltip.SetToolTip(mSettingsSkin.comboMode, MeasureSettings.ConfigToNiceString(mode.config));
                break;
            }
            MatchSettings matchSettings = mSelectedChild.GetGeneric("MODS") as MatchSettings;
            if (matchSettings != null)
                mSettingsSkin.textTemperature.Text = matchSettings.Temperature != matchSettings.Temperature ? "" :
                    matchSettings.Temperature.ToString();
            // "0.##" keeps at most two decimals. The text change then calls
            // textVoltage_TextChanged, so an amplitude of 1.234 is written back as 1.23.
            mSettingsSkin.textVoltage.Text = mSelectedSweep.MeasureSettings.MeasureTail.Amplitude.ToString("0.##");
            // Selecting index 1 raises comboAnalysisView_SelectedIndexChanged only if the index
            // actually changes.
            mSettingsSkin.comboAnalysisView.SelectedIndex = 1;
        }

        /// <summary>
        /// Rebuilds the sweep's three parts for a run. All initializer values, including the old DC
        /// part's amplitude and frequency list, are read before the new array replaces
        /// Measurements. The DC part uses the PDC method when EnablePDC is set.
        /// </summary>
        public void PopulateMeasureSettings(MeasCapabilities capabilities)
        {
            DCSettings settings = (DCSettings)mSelectedSweep.Settings;
            mSelectedSweep.MeasureSettings.FrequencyLine = Settings.Settings.NetFreq;
            mSelectedSweep.MeasureSettings.Measurements = new Belrilio300.DataTypes.MeasureSettings.MeasurePart[] {
                Belrilio300.DataTypes.MeasureSettings.MeasurePart.CreateInitMeasureZPart(930, mSelectedSweep.MeasureSettings.MeasureTail.Amplitude),
                new Belrilio300.DataTypes.MeasureSettings.MeasurePart() {
                    Method = Belrilio300.DataTypes.MeasureSettings.MeasureMethod.SWEEP,
                    Amplitude = mSelectedSweep.MeasureSettings.MeasureTail.Amplitude,
                    FrequencyList = GetFrequencyList(mSelectedSweep.MeasureSettings.FrequencyLine),
                    Repeat = 1
                },
                new Belrilio300.DataTypes.MeasureSettings.MeasurePart() {
                    Method = Settings.Settings.EnablePDC ? Belrilio300.DataTypes.MeasureSettings.MeasureMethod.PDC : Belrilio300.DataTypes.MeasureSettings.MeasureMethod.DC,
                    Amplitude = mSelectedSweep.MeasureSettings.MeasureTail.Amplitude,
                    FrequencyList = mSelectedSweep.MeasureSettings.MeasureTail.FrequencyList,
                    StopTime = settings.StopTime,
                    Standalone = true
                }};
        }

        private void PopulateStopFrequency() {
            // Existing entries are discarded and rebuilt, with the current choice carried over by
            // frequency value.
            string freqList = Settings.Settings.GetStrippedFrequencyList(0.1);
            Belrilio300.DataTypes.MeasureSettings.FrequencySetting[] settings =
                Belrilio300.DataTypes.MeasureSettings.ConvertFreqList(freqList);
            double currentFreq = double.NaN;
            if (mSettingsSkin.comboStopFreq.Items.Count > 0) {
                currentFreq = ((StopFreqItem)mSettingsSkin.comboStopFreq.SelectedItem).setting.Frequency;
            }
            mSettingsSkin.comboStopFreq.Items.Clear();
            // The first item is always "None", with a NaN frequency.
            mSettingsSkin.comboStopFreq.Items.Add(new StopFreqItem { setting = new Belrilio300.DataTypes.MeasureSettings.FrequencySetting { Frequency = double.NaN, Frequencies = new double[] { double.NaN }, Special = "" } });
            foreach (Belrilio300.DataTypes.MeasureSettings.FrequencySetting setting in settings) {
                StopFreqItem item = new StopFreqItem { setting = setting };
                mSettingsSkin.comboStopFreq.Items.Add(item);
                // A previous "None" choice (NaN) never compares equal here, so it comes back
                // through the fallback below.
                if (setting.Frequency == currentFreq)
                    mSettingsSkin.comboStopFreq.SelectedItem = item;
            }
            // Clear leaves no selection, so the "None" item is selected unless the earlier
            // choice is still offered. Setting the index raises
            // comboStopFreq_SelectedIndexChanged, which does nothing without an unmeasured sweep.
            if (mSettingsSkin.comboStopFreq.SelectedIndex == -1)
                mSettingsSkin.comboStopFreq.SelectedIndex = 0;
        }

        private string GetFrequencyList(double netFreq) {
            // The pair is built from Settings.Settings.NetFreq, so 50 gives "54 47". With extended
            // DC and a real stop frequency, the stripped list for that frequency is merged with
            // the pair. A "None" choice, or extended DC being off, returns the pair alone.
            string expected = string.Format("{0} {1}", Settings.Settings.NetFreq + 4, Settings.Settings.NetFreq - 3);
            if(AppCore.application.ExtendedDCEnabled) {
                if (Number.CheckIfNaN(((StopFreqItem)mSettingsSkin.comboStopFreq.SelectedItem).setting.Frequency))
                    return expected;
                return Belrilio300.DataTypes.MeasureSettings.MergeFreqList(Settings.Settings.GetStrippedFrequencyList(((StopFreqItem)mSettingsSkin.comboStopFreq.SelectedItem).setting.Frequency), expected);
            }
            return expected;
        }

        private void OnFrequencyListChanged(object sender, StringEventArgs e) {
            try { throw new Exception("Please ignore, resetting FPU"); }
            catch (Exception) { };

            // Measurements[1] is the sweep part in both arrays. The default is always refreshed,
            // but a selected sweep's list is changed only while it is still unmeasured.
            PopulateStopFrequency();
            mMeasureSettings.Measurements[1].FrequencyList = GetFrequencyList(Settings.Settings.NetFreq);
            if(mSelectedSweep != null && !mSelectedSweep.MeasureData.IsMeasured) {
                mMeasureSettings.Measurements[1].FrequencyList = GetFrequencyList(mSelectedSweep.MeasureSettings.FrequencyLine);
                mSelectedSweep.MeasureSettings.Measurements[1].FrequencyList = mMeasureSettings.Measurements[1].FrequencyList;
            }
        }

        private void OnMultiToneChanged(object sender, BoolEventArgs e) {
            try { throw new Exception("Please ignore, resetting FPU"); }
            catch (Exception) { };
            // Same refresh as OnFrequencyListChanged, triggered when multi-tone is switched.
            PopulateStopFrequency();
            mMeasureSettings.Measurements[1].FrequencyList = GetFrequencyList(Settings.Settings.NetFreq);
            if (mSelectedSweep != null && !mSelectedSweep.MeasureData.IsMeasured) {
                mMeasureSettings.Measurements[1].FrequencyList = GetFrequencyList(mSelectedSweep.MeasureSettings.FrequencyLine);
                mSelectedSweep.MeasureSettings.Measurements[1].FrequencyList = mMeasureSettings.Measurements[1].FrequencyList;
            }
        }

        void comboStopFreq_SelectedIndexChanged(object sender, EventArgs e) {
            // Only an unmeasured selected sweep is changed. This also filters the events raised
            // while PopulateStopFrequency refills the combo.
            if (mSelectedSweep == null || mSelectedSweep.MeasureData.IsMeasured)
                return;

            ((DCSettings)mSelectedSweep.Settings).StopFrequency = ((StopFreqItem)mSettingsSkin.comboStopFreq.SelectedItem).setting.Frequency;
            mMeasureSettings.Measurements[1].FrequencyList = GetFrequencyList(Settings.Settings.NetFreq);
            mSelectedSweep.MeasureSettings.Measurements[1].FrequencyList = mMeasureSettings.Measurements[1].FrequencyList;
            mSelectedSweep.Sequence.TestObject.File.Write();
        }

        public void RegisterEvents()
        {
            // Calls must pair with UnregisterEvents. Registering twice subscribes each handler
            // twice.
            AppCore.measureEventRouter.MeasStartedEvent += OnMeasStartedEvent;
            AppCore.measureEventRouter.MeasFinishedEvent += OnMeasFinishedEvent;
            AppCore.file.SweepUpdatedEvent += OnSweepUpdatedEvent;
        }

        public void UnregisterEvents()
        {
            AppCore.measureEventRouter.MeasStartedEvent -= OnMeasStartedEvent;
            AppCore.measureEventRouter.MeasFinishedEvent -= OnMeasFinishedEvent;
            AppCore.file.SweepUpdatedEvent -= OnSweepUpdatedEvent;
        }

        private void checkBoxR_Click(object sender, EventArgs e) {
            // Toggles both resistance curves and the right axis together.
            mRCurve.Enabled = checkBoxR.Checked;
            mRCurveITC1.Enabled = checkBoxR.Checked;
            yRAxis.Visible = checkBoxR.Checked;
            Refresh();
        }

        private void checkBoxIpol_Click(object sender, EventArgs e) {
            // The current axis stays visible while either current checkbox is checked. This
            // handler is wired to CheckedChanged rather than Click.
            if (checkBoxIpol.Checked || checkBoxPDC.Checked)
                yAxis.Visible = true;
            else
                yAxis.Visible = false;

            mCurve.Enabled = checkBoxIpol.Checked;
            mCurveITC1.Enabled = checkBoxIpol.Checked;
            Refresh();
        }

        private void checkBoxPDC_Click(object sender, EventArgs e) {
            if (checkBoxIpol.Checked || checkBoxPDC.Checked)
                yAxis.Visible = true;
            else
                yAxis.Visible = false;


            // Depolarisation toggles both the raw and the ITC1 curve, using the same axis rule as
            // checkBoxIpol_Click.
            mDepolCurve.Enabled = checkBoxPDC.Checked;
            mDepolCurveITC1.Enabled = checkBoxPDC.Checked;
            Refresh();
        }

        public GraphControl getGraphControl()
        {
            return graphControl2;
        }

        private void comboAnalysisView_SelectedIndexChanged(object sender, EventArgs e) {
            // DCSweepHelper decides whether the chosen view applies and may replace
            // mSelectedChild. If it refuses, the view reverts to index 1, which re-enters this
            // handler with that index.
            if (!DCSweepHelper.DisplayIndexChanged(mSelectedSweep, ref mSelectedChild,
                mSettingsSkin.comboAnalysisView.SelectedIndex, this))
                mSettingsSkin.comboAnalysisView.SelectedIndex = 1;
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the component container created in InitializeComponent.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the graph above a three-column checkbox row in the upper square, and the ITC1
        /// channel panel in a square docked to the bottom. It also wires the checkbox events.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.graphControl2 = new GraphControl();
            this.belrilioSquare1 = new BelrilioSquare(this.components);
            this.tableLayoutPanelGraph = new TableLayoutPanel();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.checkBoxIpol = new BelrilioCheckBox();
            this.checkBoxR = new BelrilioCheckBox();
            this.checkBoxPDC = new BelrilioCheckBox();
            this.belrilioSquare2 = new BelrilioSquare(this.components);
            this.dcITC1ChannelControl1 = new DCITC1ChannelControl();
            this.belrilioSquare1.SuspendLayout();
            this.tableLayoutPanelGraph.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.belrilioSquare2.SuspendLayout();
            this.SuspendLayout();
            // 
            // graphControl2
            // 
            this.graphControl2.Dock = DockStyle.Fill;
            this.graphControl2.Location = new Point(4, 4);
            this.graphControl2.Margin = new Padding(4);
            this.graphControl2.Name = "graphControl2";
            this.graphControl2.Size = new Size(834, 268);
            this.graphControl2.TabIndex = 43;
            // 
            // belrilioSquare1
            // 
            this.belrilioSquare1.BorderColor = Color.Black;
            this.belrilioSquare1.Controls.Add(this.tableLayoutPanelGraph);
            this.belrilioSquare1.Dock = DockStyle.Fill;
            this.belrilioSquare1.Location = new Point(0, 0);
            this.belrilioSquare1.Name = "belrilioSquare1";
            this.belrilioSquare1.Padding = new Padding(3);
            this.belrilioSquare1.RoundCorners = Corners.All;
            this.belrilioSquare1.Size = new Size(848, 317);
            this.belrilioSquare1.TabIndex = 46;
            // 
            // tableLayoutPanelGraph
            // 
            this.tableLayoutPanelGraph.ColumnCount = 1;
            this.tableLayoutPanelGraph.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanelGraph.Controls.Add(this.graphControl2, 0, 0);
            this.tableLayoutPanelGraph.Controls.Add(this.tableLayoutPanel1, 0, 1);
            this.tableLayoutPanelGraph.Dock = DockStyle.Fill;
            this.tableLayoutPanelGraph.Location = new Point(3, 3);
            this.tableLayoutPanelGraph.Name = "tableLayoutPanelGraph";
            this.tableLayoutPanelGraph.RowCount = 2;
            this.tableLayoutPanelGraph.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanelGraph.RowStyles.Add(new RowStyle(SizeType.Absolute, 35F));
            this.tableLayoutPanelGraph.Size = new Size(842, 311);
            this.tableLayoutPanelGraph.TabIndex = 47;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.Controls.Add(this.checkBoxIpol, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.checkBoxR, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.checkBoxPDC, 1, 0);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(3, 279);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 33F));
            this.tableLayoutPanel1.Size = new Size(836, 29);
            this.tableLayoutPanel1.TabIndex = 19;
            // 
            // checkBoxIpol
            // 
            this.checkBoxIpol.Checked = true;
            this.checkBoxIpol.CheckState = CheckState.Checked;
            this.checkBoxIpol.Dock = DockStyle.Fill;
            this.checkBoxIpol.Font = new Font("Microsoft Sans Serif", 12F);
            this.checkBoxIpol.ImageMargin = new Padding(0);
            this.checkBoxIpol.Location = new Point(3, 3);
            this.checkBoxIpol.Name = "checkBoxIpol";
            this.checkBoxIpol.RoundedCorners = true;
            this.checkBoxIpol.Size = new Size(272, 23);
            this.checkBoxIpol.TabIndex = 19;
            this.checkBoxIpol.Text = "Polarisation Current (I pol)";
            this.checkBoxIpol.CheckedChanged += new EventHandler(this.checkBoxIpol_Click);
            // 
            // checkBoxR
            // 
            this.checkBoxR.Dock = DockStyle.Fill;
            this.checkBoxR.Font = new Font("Microsoft Sans Serif", 12F);
            this.checkBoxR.ImageMargin = new Padding(0);
            this.checkBoxR.Location = new Point(559, 3);
            this.checkBoxR.Name = "checkBoxR";
            this.checkBoxR.RoundedCorners = true;
            this.checkBoxR.Size = new Size(274, 23);
            this.checkBoxR.TabIndex = 16;
            this.checkBoxR.Text = "Insulation Resistance (IR)";
            this.checkBoxR.Click += new EventHandler(this.checkBoxR_Click);
            // 
            // checkBoxPDC
            // 
            this.checkBoxPDC.Dock = DockStyle.Fill;
            this.checkBoxPDC.Font = new Font("Microsoft Sans Serif", 12F);
            this.checkBoxPDC.ImageMargin = new Padding(0);
            this.checkBoxPDC.Location = new Point(281, 3);
            this.checkBoxPDC.Name = "checkBoxPDC";
            this.checkBoxPDC.RoundedCorners = true;
            this.checkBoxPDC.Size = new Size(272, 23);
            this.checkBoxPDC.TabIndex = 18;
            this.checkBoxPDC.Text = "Depolarisation Current (I depol)";
            this.checkBoxPDC.Click += new EventHandler(this.checkBoxPDC_Click);
            // 
            // belrilioSquare2
            // 
            this.belrilioSquare2.BackColor = SystemColors.ActiveCaption;
            this.belrilioSquare2.BorderColor = Color.Black;
            this.belrilioSquare2.Controls.Add(this.dcITC1ChannelControl1);
            this.belrilioSquare2.Dock = DockStyle.Bottom;
            this.belrilioSquare2.Location = new Point(0, 317);
            this.belrilioSquare2.Name = "belrilioSquare2";
            this.belrilioSquare2.Padding = new Padding(3);
            this.belrilioSquare2.RoundCorners = Corners.All;
            this.belrilioSquare2.Size = new Size(848, 178);
            this.belrilioSquare2.TabIndex = 46;
            // 
            // dcITC1ChannelControl1
            // 
            this.dcITC1ChannelControl1.BackColor = SystemColors.Control;
            this.dcITC1ChannelControl1.Dock = DockStyle.Top;
            this.dcITC1ChannelControl1.Font = new Font("Microsoft Sans Serif", 8.25F);
            this.dcITC1ChannelControl1.Location = new Point(3, 3);
            this.dcITC1ChannelControl1.Name = "dcITC1ChannelControl1";
            this.dcITC1ChannelControl1.Size = new Size(842, 201);
            this.dcITC1ChannelControl1.SweepChild = null;
            this.dcITC1ChannelControl1.TabIndex = 0;
            // 
            // DCITC1Control
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.belrilioSquare1);
            this.Controls.Add(this.belrilioSquare2);
            this.Name = "DCITC1Control";
            this.Size = new Size(848, 495);
            this.belrilioSquare1.ResumeLayout(false);
            this.tableLayoutPanelGraph.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.belrilioSquare2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
