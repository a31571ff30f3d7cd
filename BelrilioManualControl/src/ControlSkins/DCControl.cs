/*
 * Shows the polarisation current, depolarisation current and insulation resistance of one DC sweep
 * child on a graph, and edits that sweep's DC measurement settings through a separate settings
 * skin. The constructor builds the stop-time list and the graph, wires the settings-skin and
 * global Settings events, and builds default measure settings used while no sweep is selected.
 * Setting SelectedChild binds a sweep and calls RefreshSelected, which syncs the settings controls
 * and rebuilds the curves through GenerateMeasureCurve. Edits write into mMeasureSettings and,
 * when a sweep is selected, into that sweep and often its file. Measurement and sweep-update
 * events reach this control only between RegisterEvents and UnregisterEvents.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using GraphClr;
using SoltaVia;
using Belrilio.Controls;
using Belrilio.Math;
using Belrilio300.DataTypes;
using ReportGenerator;

namespace Belrilio.ManualControl.ControlSkins {
    partial class DCControl : UserControl, IControlSkin {
        /// <summary>
        /// Combo entry for a stop time in seconds, shown as e.g. "600s"; RefreshSelected matches it
        /// to the sweep's StopTime by exact double equality.
        /// </summary>
        private class StopTime {
            public double Time { get; set; }

            public StopTime(double time) {
                Time = time;
            }

            public override string ToString() {
                return Time.ToString() + "s";
            }
        }

        /// <summary>
        /// Combo entry for a stop frequency; a NaN Frequency is the "None" entry that
        /// PopulateStopFrequency always puts first.
        /// </summary>
        private class StopFreqItem {
            public MeasureSettings.FrequencySetting setting;

            public override string ToString() {
                if (Number.CheckIfNaN(setting.Frequency)) {
                    return Translate.T("None");
                }
                else {
                    return setting.Frequency.ToString();
                }
            }
        }

        private DCSettingsControl mSettingsSkin = new DCSettingsControl();
        /// <summary>
        /// Fixed choices for comboStopTime; a sweep whose StopTime is not in this list leaves the
        /// combo with no selection after RefreshSelected.
        /// </summary>
        private StopTime[] mStopTimes;
        /// <summary>
        /// Starts true; the Measured setter and OnMeasFinishedEvent enable the settings inputs only
        /// while this is false.
        /// </summary>
        private bool mMeasured = true;

        private GraphCurve mCurve;      // Ipol
        private GraphCurve mDepolCurve; // Idepol
        private GraphCurve mRCurve;     // R
        /// <summary>
        /// Right-hand resistance axis, shown and hidden together with mRCurve by checkBoxR.
        /// </summary>
        private GraphAxis yRAxis;
        private GraphAxis yAxis;

        // The currently selected Sweep and Child
        private Sweep mSelectedSweep;
        /// <summary>
        /// Null whenever the selected child is not a DCSweepChild; several handlers dereference it
        /// without a check and so expect a DC child to be selected.
        /// </summary>
        private DCSweepChild mSelectedChild = null;

        private ToolTipEx tooltip = new ToolTipEx();

        private MeasureSettings mMeasureSettings = AppCore.application.GetMeasureSettings(140.0, true); // Hardcoded default

		public DCControl() {
			  InitializeComponent();
            Translate.TranslateControls(this);

            PopupInjector.InjectNumpad(mSettingsSkin.textTemperature, "", ContentAlignment.MiddleRight);
            PopupInjector.InjectNumpad(mSettingsSkin.textVoltage, "", ContentAlignment.MiddleRight);

            // Values are seconds; their order is the order shown in the combo.
            mStopTimes = new StopTime[] { new StopTime(10.0), new StopTime(60.0), new StopTime(100.0), new StopTime(600.0), new StopTime(1000.0), new StopTime(2000.0), new StopTime(5000.0), new StopTime(10000.0) };
            mSettingsSkin.comboStopTime.Items.AddRange(mStopTimes);

            // Skipped in the Windows Forms designer, where the graph setup and the AppCore
            // subscriptions are not run.
            if (LicenseManager.UsageMode != LicenseUsageMode.Designtime) {
                SetupGraph(graphControl2.Graph, ref mCurve, ref mDepolCurve, ref mRCurve, ref yAxis, ref yRAxis);
                AppCore.application.DevelopmentModeChanged += OnDevelopmentModeChanged;
                AppCore.application.ExtendedDCEnabledChanged += OnExtendedDCEnabledChanged;
            }

            mSettingsSkin.comboMode.Click += OnModeClick;
            // Handles the stop-time combo despite its generic name.
            mSettingsSkin.comboStopTime.SelectedIndexChanged += OnSelectedIndexChanged;
            mSettingsSkin.comboStopFreq.SelectedIndexChanged += comboStopFreq_SelectedIndexChanged;
            mSettingsSkin.textTemperature.TextChanged += textTemperature_TextChanged;
            mSettingsSkin.textVoltage.TextChanged += textVoltage_TextChanged;
            mSettingsSkin.color.ColorChanged += color_ColorChanged;
            mSettingsSkin.comboAnalysisView.SelectedIndexChanged += comboAnalysisView_SelectedIndexChanged;

            Settings.Settings.FrequencyListChanged += OnFrequencyListChanged;
            // Frequency-list edits and multi-tone frequency edits share one handler because both
            // change the stop-frequency choices and the Rs frequency list.
            Settings.Settings.MultiToneFreqsChanged += OnFrequencyListChanged;
            Settings.Settings.MultiToneChanged += OnMultiToneChanged;

            // HACK: Reseting the FPU
            try {
                throw new Exception("Please ignore, resetting FPU");
            }
            catch { }

            // Must run before GetFrequencyList below, which casts comboStopFreq.SelectedItem when
            // extended DC is enabled; this call guarantees an item (at least "None") is selected.
            PopulateStopFrequency();
            // Part index 1 is the Rs part; the frequency handlers later overwrite
            // Measurements[1].FrequencyList by index, so this order must be kept.
            mMeasureSettings.Measurements = new MeasureSettings.MeasurePart[] {
                MeasureSettings.MeasurePart.CreateInitMeasureZPart(930.0, Helpers.ParseDouble(mSettingsSkin.textVoltage.Text)),
                new MeasureSettings.MeasurePart() {
                    Method = MeasureSettings.MeasureMethod.Rs,
                    Amplitude = Helpers.ParseDouble(mSettingsSkin.textVoltage.Text),
                    FrequencyList = GetFrequencyList(Settings.Settings.NetFreq),
                    Repeat = 1
                },
                new MeasureSettings.MeasurePart() {
                    Method = MeasureSettings.MeasureMethod.IPERC,
                    Standalone = true
                }
            };

            // for tooltip from Combobox
            tooltip.EnableAutoClose = false;
            // The mode combo's tooltip, set in OnModeClick and RefreshSettings, stays open and
            // centred.
            tooltip.CenteredText = true;
		}

        private static void SetupGraph(GraphCtrl graphCtrl, ref GraphCurve curve, ref GraphCurve curveDepol, ref GraphCurve curveR, ref GraphAxis yAxis, ref GraphAxis yRAxis) {
            graphCtrl.AddAxis(GraphAxis.TypeEnum.LinearAxis, GraphAxis.PositionEnum.Bottom, 1.0, 1000.0, true);
            graphCtrl.AddAxis(GraphAxis.TypeEnum.LinearAxis, GraphAxis.PositionEnum.Left, 0.000000001, 0.001, true);
            graphCtrl.AddAxis(GraphAxis.TypeEnum.LinearAxis, GraphAxis.PositionEnum.Right, 1000, 1e9, true);
            graphCtrl.CursorLockEnabled = true;

            GraphAxis xAxis = graphCtrl.GetAxis(GraphAxis.PositionEnum.Bottom);
            yAxis = graphCtrl.GetAxis(GraphAxis.PositionEnum.Left);
            yRAxis = graphCtrl.GetAxis(GraphAxis.PositionEnum.Right);

            xAxis.ValueUnit = Translate.T("s");
            xAxis.ValueFormat = GraphAxis.ValueEnum.Locale;
            xAxis.ValuePrecision = 6;

            yAxis.Label = Translate.T("Current");
            yAxis.ValueUnit = Translate.T("A");
            yAxis.ValueFormat = GraphAxis.ValueEnum.SI;

            yRAxis.Label = Translate.T("Resistance");
            yRAxis.ValueUnit = Translate.T("Ω");
            yRAxis.ValueFormat = GraphAxis.ValueEnum.SI;
            yRAxis.Visible = false;

            curve = graphCtrl.CreateCurve(GraphAxis.PositionEnum.Bottom, GraphAxis.PositionEnum.Left, (Color)Color.Red);
            curve.Shape = GraphCurve.ShapeEnum.Circle;

            // The depol curve is a lightened variant of the pol colour so the two read as a pair.
            curveDepol = graphCtrl.CreateCurve(GraphAxis.PositionEnum.Bottom, GraphAxis.PositionEnum.Left, (Color)MakeDepolColor(Color.Red));
            curveDepol.Shape = GraphCurve.ShapeEnum.Triangle;
            curveDepol.Enabled = false;

            curveR = graphCtrl.CreateCurve(GraphAxis.PositionEnum.Bottom, GraphAxis.PositionEnum.Right, (Color)Color.Blue);
            curveR.Shape = GraphCurve.ShapeEnum.Circle;
            curveR.Enabled = false;

            curve.Name = Translate.T("I pol");
            curveDepol.Name = Translate.T("I depol");
            curveR.Name = Translate.T("IR");

            curve.AllowJumpBack = false;
            curveDepol.AllowJumpBack = false;
            curveR.AllowJumpBack = false;
        }

        /// <summary>
        /// The stop-frequency combo is editable only when not measured and both extended DC and
        /// development mode are on; its label follows extended DC alone.
        /// </summary>
        private void OnExtendedDCEnabledChanged(object sender, EventArgs e) {
            mSettingsSkin.comboStopFreq.Enabled = !mMeasured && AppCore.application.ExtendedDCEnabled && AppCore.application.DevelopmentMode;
            mSettingsSkin.labelFreq.Enabled = AppCore.application.ExtendedDCEnabled;
        }

        private void OnDevelopmentModeChanged(object sender, EventArgs e) {
            graphControl2.Graph.DropdownCopyDataEnabled = AppCore.application.DevelopmentMode;
        }

        private void textVoltage_TextChanged(object sender, EventArgs e) {
            // Only the tail part's amplitude changes here; PopulateMeasureSettings later copies
            // this tail amplitude into every rebuilt part.
            mMeasureSettings.MeasureTail.Amplitude = Helpers.ParseDouble(mSettingsSkin.textVoltage.Text);

            // If a sweep is selected, store the measurement setting in the sweep
            if (mSelectedSweep != null) {
                mSelectedSweep.MeasureSettings.MeasureTail.Amplitude = mMeasureSettings.MeasureTail.Amplitude;
            }
        }

        /// <summary>
        /// Used by SetupGraph, color_ColorChanged and RefreshSelected so the depol colour is always
        /// derived from the current pol colour.
        /// </summary>
        private static Color MakeDepolColor(Color color) {
            return ColorHandler.LightenColor(color, 40);
        }

        private void color_ColorChanged(object sender, EventArgs e) {
            // Expects a selected sweep and child. The new colour is stored on the child, applied
            // to both current curves, and saved before other views are notified.
            BelrilioFile file = mSelectedSweep.Sequence.TestObject.File;

            mSelectedChild.Color = mSettingsSkin.color.Color;
            mCurve.Color = (Color)mSelectedChild.Color;
            mDepolCurve.Color = (Color)MakeDepolColor(mSelectedChild.Color);

            graphControl2.Graph.RedrawGraph();

            file.Write();
            AppCore.file.NotifyUpdatedSweep(file, mSelectedSweep);
        }

        private void textTemperature_TextChanged(object sender, EventArgs e) {
            if (mSelectedChild == null || mSelectedSweep == null) {
                return;
            }
            // Temperature lives in a MatchSettings stored under the child's "MODS" generic key;
            // one is created when the child has none yet.
            MatchSettings settings = mSelectedChild.GetGeneric("MODS") as MatchSettings;
            if (settings == null) {
                settings = new MatchSettings();
            }

            // An empty box stores NaN rather than failing to parse.
            settings.Temperature = (mSettingsSkin.textTemperature.Text == "") ? double.NaN : Helpers.ParseDouble(mSettingsSkin.textTemperature.Text);

            mSelectedChild.Generic["MODS"] = settings;

            mSelectedSweep.Sequence.TestObject.File.Write();
        }

        private void OnSelectedIndexChanged(object sender, EventArgs e) {
            if (mSettingsSkin.comboStopTime.SelectedItem == null) {
                return;
            }
            // The tail's frequency list is derived from the stop time as 1.08 / seconds, written
            // with invariant culture so the decimal point does not depend on locale: 100 s gives
            // "0.0108", 10 s gives "0.108".
            mMeasureSettings.MeasureTail.FrequencyList = (1.08 / (mSettingsSkin.comboStopTime.SelectedItem as StopTime).Time).ToString(CultureInfo.InvariantCulture);

            // If a sweep is selected, store the measurement setting in the sweep
            if (mSelectedSweep != null) {
                ((DCSettings)mSelectedSweep.Settings).StopTime = (mSettingsSkin.comboStopTime.SelectedItem as StopTime).Time;
                mSelectedSweep.MeasureSettings.MeasureTail.FrequencyList = mMeasureSettings.MeasureTail.FrequencyList;
            }
        }

        private void OnModeClick(object sender, EventArgs e) {
            // Opens with the mode currently held in comboMode.Tag and expects a selected sweep;
            // cancelling changes nothing.
            TestObjectModeDialog dialog = new TestObjectModeDialog(MeasurementObject.ObjectFromId(mSelectedSweep.ObjectTypeId), (MeasurementObject.TestMode)mSettingsSkin.comboMode.Tag);
            if (dialog.ShowDialog() != DialogResult.OK) {
                return;
            }
            BelrilioFile file = mSelectedSweep.Sequence.TestObject.File;

            mSettingsSkin.comboMode.Tag = dialog.TestMode;
            // The shown text doubles each &, while the tooltip title below uses the raw name.
            mSettingsSkin.comboMode.Text = dialog.TestMode.name.Replace("&", "&&");
            tooltip.SetToolTipTitle(mSettingsSkin.comboMode, dialog.TestMode.name);
            tooltip.SetToolTip(mSettingsSkin.comboMode, MeasureSettings.ConfigToNiceString(dialog.TestMode.config));

            mSelectedSweep.Settings.TestModeId = dialog.TestMode.id;

            // Update measure settings (but stop time must be kept)
            mSelectedSweep.MeasureSettings.Config = dialog.TestMode.config;

            // The data processor is told after Config is replaced so it works from the new
            // configuration.
            mSelectedSweep.MeasureData.DataProcessor.SettingsChanged();

            mSelectedSweep.MeasureData.Children[0].Name = dialog.TestMode.channel1;
            if (mSelectedSweep.MeasureSettings.Channels > 1) {
                mSelectedSweep.MeasureData.Children[1].Name = dialog.TestMode.channel2;

                // With two channels, the second DC child gets the first child's "MODS" settings,
                // so temperature entered once applies to both.
                if (mSelectedSweep.MeasureData.Children[1] is DCSweepChild && mSelectedSweep.MeasureData.Children[0].Generic.ContainsKey("MODS")) {
                    ((DCSweepChild)mSelectedSweep.MeasureData.Children[1]).Generic["MODS"] = ((DCSweepChild)mSelectedSweep.MeasureData.Children[0]).Generic["MODS"];
                }
            }

            file.Write();

            graphControl2.Graph.RedrawGraph();
            AppCore.file.NotifyUpdatedSweep(file, mSelectedSweep);

            // Rebinds the channel control and rebuilds the curves after the mode change.
            RefreshSelected(true);
        }

        private void RefreshSelected(bool channelsChanged) {
            DCSettings settings = (DCSettings)mSelectedSweep.Settings;

            mCurve.Color = (Color)mSelectedChild.Color;
            mDepolCurve.Color = (Color)MakeDepolColor(mSelectedChild.Color);

            mSettingsSkin.color.Color = mSelectedChild.Color;
            // Setting SelectedItem can raise OnSelectedIndexChanged, which writes the stop time
            // and its frequency list back into the sweep.
            mSettingsSkin.comboStopTime.SelectedItem = Array.Find(mStopTimes, delegate(StopTime st) {
                return st.Time == settings.StopTime;
            });
            foreach (StopFreqItem item in mSettingsSkin.comboStopFreq.Items) {
                // NaN never equals NaN, so the "None" entry needs this separate test to match a
                // sweep with no stop frequency.
                if (Number.CheckIfNaN(settings.StopFrequency) && Number.CheckIfNaN(item.setting.Frequency)) {
                    mSettingsSkin.comboStopFreq.SelectedItem = item;
                    break;
                }
                else if (item.setting.Frequency == settings.StopFrequency) {
                    // Changing this selection can raise comboStopFreq_SelectedIndexChanged, which
                    // writes the file for an unmeasured sweep.
                    mSettingsSkin.comboStopFreq.SelectedItem = item;
                    break;
                }
            }

            dcChannelControl1.SweepChild = mSelectedChild;

            dcChannelControl1.Recalculate();
            GenerateMeasureCurve();
        }

        private void OnSweepUpdatedEvent(object sender, SweepUpdatedEventArgs e) {
            // Updates to other sweeps are ignored; only the bound sweep's curves are rebuilt.
            if (e.Sweep != mSelectedSweep) {
                return;
            }
            dcChannelControl1.Recalculate();
            GenerateMeasureCurve();
        }

        /// <summary>
        /// Restores the input state from mMeasured once a measurement ends; each control change
        /// goes through its UIThread helper.
        /// </summary>
        private void OnMeasFinishedEvent(object sender, MeasFinishedEventArgs e) {
            mSettingsSkin.comboMode.UIThread(delegate() {
                mSettingsSkin.comboMode.Enabled = !mMeasured;
            });
            mSettingsSkin.textVoltage.UIThread(delegate() {
                mSettingsSkin.textVoltage.Enabled = !mMeasured;
            });
            mSettingsSkin.comboStopTime.UIThread(delegate() {
                mSettingsSkin.comboStopTime.Enabled = !mMeasured;
            });
            mSettingsSkin.comboStopFreq.UIThread(delegate() {
                mSettingsSkin.comboStopFreq.Enabled = !mMeasured;
            });
        }

        private void OnMeasStartedEvent(object sender, MeasStartedEventArgs e) {
            // Only the two current curves are cleared here; the IR curve keeps its points until
            // the next rebuild.
            mCurve.RemoveAll();
            mDepolCurve.RemoveAll();

            mSettingsSkin.comboMode.UIThread(delegate() {
                mSettingsSkin.comboMode.Enabled = false;
            });
            mSettingsSkin.textVoltage.UIThread(delegate() {
                mSettingsSkin.textVoltage.Enabled = false;
            });
            mSettingsSkin.comboStopTime.UIThread(delegate() {
                mSettingsSkin.comboStopTime.Enabled = false;
            });
            mSettingsSkin.comboStopFreq.UIThread(delegate() {
                mSettingsSkin.comboStopFreq.Enabled = false;
            });

            graphControl2.Graph.RedrawGraph();
        }

        /// <summary>
        /// Clears all three curves first, so a null child leaves an empty graph. Points are read in
        /// order and the first drop in time switches to depolarisation for all later points.
        /// Example with times 0, 500, 1000, 200, 400: the first three are pol points, the last two
        /// are depol. Time is divided by 1000 for the seconds axis.
        /// </summary>
        private static void GenerateMeasureCurve(ref DCSweepChild child, ref GraphCurve curve, ref GraphCurve curveDepol, ref GraphCurve curveR, bool displayPol, bool displayDepol) {
            curve.RemoveAll();
            curveDepol.RemoveAll();
            curveR.RemoveAll();
            
            if (child == null) {
                return;
            }

            bool depol = false;
            double lastTime = 0;

            foreach (DCChannelPoint point in child.Points) {
                // Depol begins when the time jumps back
                if (point.Time < lastTime) {
                    depol = true;
                }
                lastTime = point.Time;

                if (depol) {
                    if (displayDepol) {
                        // Depolarisation current is negated so it plots as positive on the current
                        // axis.
                        curveDepol.AddXY(point.Time / 1000.0, -point.Current);
                    }
                }
                else {
                    if (displayPol) {
                        curve.AddXY(point.Time / 1000.0, point.Current);
                    }
                    // Resistance is Voltage / Current for pol points only, and is added even when
                    // displayPol is false; a zero current gives an infinite or NaN value.
                    curveR.AddXY(point.Time / 1000.0, point.Voltage / point.Current);
                }
            }
        }

        private void GenerateMeasureCurve() {
            // Always fills both pol and depol data; what is shown is controlled by each curve's
            // Enabled flag via the check boxes.
            GenerateMeasureCurve(ref mSelectedChild, ref mCurve, ref mDepolCurve, ref mRCurve, true, true);
            graphControl2.Graph.RedrawGraph();
        }

        #region IControlSkin Members

        public IControlSettingsSkin SettingsSkin {
            get { return mSettingsSkin; }
        }

        public string Caption {
            get { return Translate.T("PDC"); }
        }

        public bool Measured {
            get { return mMeasured; }
            // Applies the same enable rules as OnMeasFinishedEvent, except that the stop-frequency
            // combo also needs extended DC and development mode.
            set {
                mMeasured = value;
                mSettingsSkin.comboMode.UIThread(delegate() {
                    mSettingsSkin.comboMode.Enabled = !mMeasured;
                });
                mSettingsSkin.textVoltage.UIThread(delegate() {
                    mSettingsSkin.textVoltage.Enabled = !mMeasured;
                });
                mSettingsSkin.comboStopTime.UIThread(delegate() {
                    mSettingsSkin.comboStopTime.Enabled = !mMeasured;
                });
                mSettingsSkin.comboStopFreq.UIThread(delegate() {
                    mSettingsSkin.comboStopFreq.Enabled = !mMeasured && AppCore.application.ExtendedDCEnabled && AppCore.application.DevelopmentMode;
                });
            }
        }

        public SweepChild SelectedChild {
            set {
                // A child that is not a DCSweepChild clears both selections; RefreshSelected is
                // then skipped, so the graph keeps the previous curves.
                mSelectedChild = value as DCSweepChild;
                if (mSelectedChild != null) {
                    mSelectedSweep = mSelectedChild.SweepData.Sweep;
                }
                else {
                    mSelectedSweep = null;
                }

                if (mSelectedChild != null) {
                    RefreshSelected(true);
                }
            }
        }

        public SweepChild MeasuringChild {
            set { }
        }

        public MeasureSettings MeasureSettings {
            get { return mMeasureSettings; }
        }

        public void ExportReport(Generator generator) {
            if (mSelectedSweep == null) {
                return;
            }

            // The report is produced only for a selected sweep in the measured state.
            if (!Measured) {
                return;
            }

            // Draws the on-screen graph as currently toggled by the check boxes, through a device
            // context that is released before the graphics object is used again.
            generator.AddPicture("SelectedSweep.DC.Graph", 230, delegate(Graphics graphics, int width, int height, int index) {
                IntPtr hdc = graphics.GetHdc();
                graphControl2.Graph.Draw(hdc, width, height);
                graphics.ReleaseHdc(hdc);
            });

            dcChannelControl1.ExportReport(generator);
        }

        public void DrawExportGraph(Graphics graphics, SweepChild child, int width, int height, int index) {
            DrawExportGraphStat(graphics, child, width, height, index);
        }

        /// <summary>
        /// Builds a throwaway graph with SetupGraph, so the export does not depend on the on-screen
        /// check boxes. The IR curve and its axis are switched on; the depol curve keeps the
        /// disabled state SetupGraph gives it. A non-DC child gives an empty graph.
        /// </summary>
        public static void DrawExportGraphStat(Graphics graphics, SweepChild child, int width, int height, int index) {
            // GetHdc and ReleaseHdc must stay paired, with no other drawing on graphics in
            // between.
            IntPtr hdc = graphics.GetHdc();

            GraphControl ctrl = new GraphControl();
            GraphCurve curveCurrent = null;
            GraphCurve curveCharge = null;
            GraphCurve curveR = null;
            GraphAxis currentAxis = null;
            GraphAxis rAxis = null;

            SetupGraph(ctrl.Graph, ref curveCurrent, ref curveCharge, ref curveR, ref currentAxis, ref rAxis);

            curveR.Enabled = true;
            rAxis.Visible = true;

            DCSweepChild dcchild = child as DCSweepChild;
            GenerateMeasureCurve(ref dcchild, ref curveCurrent, ref curveCharge, ref curveR, true, true);

            ctrl.Graph.RedrawGraph();

            ctrl.Graph.Draw(hdc, width, height);
            graphics.ReleaseHdc(hdc);
        }

        public void VerifyStartable(SweepChild child) {

        }

        public void RefreshSettings() {
            DCSettings settings = (DCSettings)mSelectedSweep.Settings;

            // A mode flagged first becomes the fallback Tag; an id match overrides it and also
            // sets the text and tooltip. Without a match the Tag is the fallback while the shown
            // text is left unchanged.
            foreach (MeasurementObject.TestMode testMode in MeasurementObject.ObjectFromId(mSelectedSweep.ObjectTypeId).Modes) {
                if (testMode.first) {
                    mSettingsSkin.comboMode.Tag = testMode;
                }

                if (testMode.id == settings.TestModeId) {
                    mSettingsSkin.comboMode.Tag = testMode;
                    mSettingsSkin.comboMode.Text = testMode.name.Replace("&", "&&");
                    tooltip.SetToolTipTitle(mSettingsSkin.comboMode, testMode.name);
                    tooltip.SetToolTip(mSettingsSkin.comboMode, MeasureSettings.ConfigToNiceString(testMode.config));
                    break;
                }
            }

            MatchSettings generic = mSelectedChild.GetGeneric("MODS") as MatchSettings;
            if (generic != null) {
                // The self-inequality is true only for NaN, which shows as an empty box.
                mSettingsSkin.textTemperature.Text = (generic.Temperature != generic.Temperature) ? "" : generic.Temperature.ToString();
            }

            // Setting the text raises textVoltage_TextChanged, so the stored amplitude becomes
            // what this "0.##" text parses back to: 1.234 shows as "1.23".
            mSettingsSkin.textVoltage.Text = mSelectedSweep.MeasureSettings.MeasureTail.Amplitude.ToString("0.##");
            // Index 2 is the moisture view for DCMoisture children, 0 otherwise; the change raises
            // comboAnalysisView_SelectedIndexChanged.
            mSettingsSkin.comboAnalysisView.SelectedIndex = mSelectedChild.Type == MeasurementType.DCMoisture ? 2 : 0;
        }

        public void PopulateMeasureSettings(MeasCapabilities capabilities) {
            DCSettings settings = (DCSettings)mSelectedSweep.Settings;

            mSelectedSweep.MeasureSettings.FrequencyLine = Settings.Settings.NetFreq;
            // The array is built before it is assigned, so every MeasureTail read here still
            // refers to the old tail part and carries its amplitude and frequency list into the
            // new one.
            mSelectedSweep.MeasureSettings.Measurements = new MeasureSettings.MeasurePart[] {
                MeasureSettings.MeasurePart.CreateInitMeasureZPart(930.0, mSelectedSweep.MeasureSettings.MeasureTail.Amplitude),
                new MeasureSettings.MeasurePart() {
                    Method = MeasureSettings.MeasureMethod.Rs,
                    Amplitude = mSelectedSweep.MeasureSettings.MeasureTail.Amplitude,
                    FrequencyList = GetFrequencyList(mSelectedSweep.MeasureSettings.FrequencyLine),
                    Repeat = 1
                },
                new MeasureSettings.MeasurePart() {
                    Method = Settings.Settings.EnablePDC ? MeasureSettings.MeasureMethod.PDC : MeasureSettings.MeasureMethod.IPERC,
                    Amplitude = mSelectedSweep.MeasureSettings.MeasureTail.Amplitude,
                    FrequencyList = mSelectedSweep.MeasureSettings.MeasureTail.FrequencyList,
                    StopTime = settings.StopTime,
                    Standalone = true
                }
            };
        }

        #endregion

        private void PopulateStopFrequency() {
            // The previous selection is remembered by frequency so it survives the rebuild when it
            // is still offered.
            MeasureSettings.FrequencySetting[] freqs = MeasureSettings.ConvertFreqList(Settings.Settings.GetStrippedFrequencyList(0.1));
            double selFreq = Double.NaN;
            if (mSettingsSkin.comboStopFreq.Items.Count > 0) {
                selFreq = ((StopFreqItem)mSettingsSkin.comboStopFreq.SelectedItem).setting.Frequency;
            }
            mSettingsSkin.comboStopFreq.Items.Clear();

            mSettingsSkin.comboStopFreq.Items.Add(new StopFreqItem { setting = new MeasureSettings.FrequencySetting {
                Frequency = double.NaN,
                Frequencies = new[] { double.NaN },
                Special = ""
            } });
            foreach (MeasureSettings.FrequencySetting freq in freqs) {
                StopFreqItem item = new StopFreqItem { setting = freq };
                mSettingsSkin.comboStopFreq.Items.Add(item);
                // A remembered NaN never matches here, so "None" is reselected by the fallback
                // below.
                if (freq.Frequency == selFreq) {
                    mSettingsSkin.comboStopFreq.SelectedItem = item;
                }
            }

            // Items.Clear leaves SelectedIndex at -1, so "None" is selected unless the earlier
            // choice is still offered. This raises comboStopFreq_SelectedIndexChanged.
            if (mSettingsSkin.comboStopFreq.SelectedIndex == -1) {
                mSettingsSkin.comboStopFreq.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// The base list is two frequencies around Settings.Settings.NetFreq: 50 gives "54 47".
        /// With extended DC and a stop frequency chosen, it is merged with the stripped list for
        /// that stop frequency.
        /// </summary>
        private string GetFrequencyList(double netFreq) {
            string hi = (Settings.Settings.NetFreq + 4).ToString();
            string lo = (Settings.Settings.NetFreq - 3).ToString();
            string freqs = hi + " " + lo;
            if (AppCore.application.ExtendedDCEnabled) {
                // Expects comboStopFreq to have a selected item, which PopulateStopFrequency
                // guarantees.
                if (Number.CheckIfNaN(((StopFreqItem)mSettingsSkin.comboStopFreq.SelectedItem).setting.Frequency)) {
                    return freqs;
                }
                else {
                    return MeasureSettings.MergeFreqList(Settings.Settings.GetStrippedFrequencyList(((StopFreqItem)mSettingsSkin.comboStopFreq.SelectedItem).setting.Frequency), freqs);
                }
            }
            else {
                return freqs;
            }
        }

        private void OnFrequencyListChanged(object sender, Settings.StringEventArgs e) {
            // Repopulating can raise comboStopFreq_SelectedIndexChanged before the list below is
            // recomputed.
            PopulateStopFrequency();
            mMeasureSettings.Measurements[1].FrequencyList = GetFrequencyList(Settings.Settings.NetFreq);
            // Only an unmeasured selected sweep takes the new Rs list; measured sweeps keep the
            // frequencies they were measured with.
            if (mSelectedSweep != null && !mSelectedSweep.MeasureData.IsMeasured) {
                mMeasureSettings.Measurements[1].FrequencyList = GetFrequencyList(mSelectedSweep.MeasureSettings.FrequencyLine);
                mSelectedSweep.MeasureSettings.Measurements[1].FrequencyList = mMeasureSettings.Measurements[1].FrequencyList;
            }
        }

        private void OnMultiToneChanged(object sender, Settings.BoolEventArgs e) {
            // Same update as OnFrequencyListChanged, for a multi-tone toggle.
            PopulateStopFrequency();
            mMeasureSettings.Measurements[1].FrequencyList = GetFrequencyList(Settings.Settings.NetFreq);
            if (mSelectedSweep != null && !mSelectedSweep.MeasureData.IsMeasured) {
                mMeasureSettings.Measurements[1].FrequencyList = GetFrequencyList(mSelectedSweep.MeasureSettings.FrequencyLine);
                mSelectedSweep.MeasureSettings.Measurements[1].FrequencyList = mMeasureSettings.Measurements[1].FrequencyList;
            }
        }

        private void comboStopFreq_SelectedIndexChanged(object sender, EventArgs e) {
            // Measured sweeps keep their stop frequency; the same guard also covers the selection
            // changes that PopulateStopFrequency and RefreshSelected make.
            if (mSelectedSweep == null || mSelectedSweep.MeasureData.IsMeasured) {
                return;
            }
            ((DCSettings)mSelectedSweep.Settings).StopFrequency = ((StopFreqItem)mSettingsSkin.comboStopFreq.SelectedItem).setting.Frequency;
            mMeasureSettings.Measurements[1].FrequencyList = GetFrequencyList(Settings.Settings.NetFreq);
            mSelectedSweep.MeasureSettings.Measurements[1].FrequencyList = mMeasureSettings.Measurements[1].FrequencyList;
            mSelectedSweep.Sequence.TestObject.File.Write();
        }

        #region IControlSkin Members


        /// <summary>
        /// Pair with UnregisterEvents; calling this twice attaches each handler twice.
        /// </summary>
        public void RegisterEvents() {
            AppCore.measureEventRouter.MeasStartedEvent += OnMeasStartedEvent;
            AppCore.measureEventRouter.MeasFinishedEvent += OnMeasFinishedEvent;
            AppCore.file.SweepUpdatedEvent += OnSweepUpdatedEvent;
        }

        public void UnregisterEvents() {
            AppCore.measureEventRouter.MeasStartedEvent -= OnMeasStartedEvent;
            AppCore.measureEventRouter.MeasFinishedEvent -= OnMeasFinishedEvent;
            AppCore.file.SweepUpdatedEvent -= OnSweepUpdatedEvent;
        }

        #endregion

        private void checkBoxR_Click(object sender, EventArgs e) {
            // The IR curve and its axis are shown and hidden together.
            mRCurve.Enabled = checkBoxR.Checked;
            yRAxis.Visible = checkBoxR.Checked;
            this.Refresh();
        }

        private void checkBoxIpol_Click(object sender, EventArgs e) {
            // Ipol and Idepol are on the same axis
            if (checkBoxIpol.Checked || checkBoxPDC.Checked) {
                yAxis.Visible = true;
            }
            else {
                yAxis.Visible = false;
            }
            mCurve.Enabled = checkBoxIpol.Checked;
            this.Refresh();
        }

        private void checkBoxPDC_Click(object sender, EventArgs e) {
            // Ipol and Idepol are on the same axis
            if (checkBoxIpol.Checked || checkBoxPDC.Checked) {
                yAxis.Visible = true;
            }
            else {
                yAxis.Visible = false;
            }
            // Only the depol curve's visibility changes; the shared axis follows the rule above.
            mDepolCurve.Enabled = checkBoxPDC.Checked;
            this.Refresh();
        }

        public GraphControl getGraphControl() {
            return graphControl2;
        }

        private void comboAnalysisView_SelectedIndexChanged(object sender, EventArgs e) {
            // DisplayIndexChanged may replace mSelectedChild through the ref argument; on failure
            // the view falls back to index 0, which raises this handler again when the index
            // changes.
            if (!DCSweepHelper.DisplayIndexChanged(mSelectedSweep, ref mSelectedChild, mSettingsSkin.comboAnalysisView.SelectedIndex, this)) {
                mSettingsSkin.comboAnalysisView.SelectedIndex = 0;
            }
        }
	}
}
