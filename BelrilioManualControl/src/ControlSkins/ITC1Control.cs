/*
 * Displays the selected frequency-sweep child as %DF, %TD or %PF curves and rates the results
 * against coolant thresholds and bushing nameplate values. Setting SelectedChild calls
 * RefreshSelected, which runs GenerateMeasureCurve and then PopulateMatchResults.
 * GenerateMeasureCurve uses GenerateCurveData to plot the measured curve and a 20 °C-shifted curve
 * and to interpolate values at the line frequency, 15 and 1, and uses GetValuesAtFreq to
 * interpolate the raw values; PopulateMatchResults colours and fills the analysis table from those
 * values. Measurement events subscribed through RegisterEvents reset the results, run Match on
 * worker threads and redraw when a sweep updates. Edits in the settings panel are written back
 * into the selected sweep and saved, except while RefreshSettings loads values under
 * mLoadingSettings. Missing results hold the sentinel mInvalidValue, and several static helpers
 * also store the chosen insulation type in the shared Coolant1s selection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using System.IO;
using GraphClr;
using Belrilio.Math;
using Belrilio.Controls;

namespace Belrilio.ManualControl.ControlSkins
{
    internal partial class ITC1Control : UserControl, IControlSkin
    {

        /// <summary>
        /// Pairs a band's range text (mValue, for example a "lower - upper unit" string) with its
        /// translated verdict (mText). ExportReport declares twelve of these, four bands for each
        /// of three threshold sets, and exports each field as a report parameter.
        /// </summary>
        public struct ColorTextValue
        {
            public string mValue;
            public string mText;

            public ColorTextValue(string value, string text)
            {
                mValue = value;
                mText = text;
            }
        }

        public Popup.KeyPopupInjector<TextBox> mInjectorTemperature;
        public Popup.KeyPopupInjector<TextBox> mInjectorVoltage;

        /// <summary>
        /// Holds the levels this control reads. Moisture and the DF/PF-at-20 °C levels are
        /// overwritten by the Settings level handlers, and Quality.OrangeValue is the match-error
        /// cutoff above which the heading reports the measurement as unsuited for modeling.
        /// </summary>
        Belrilio.ManualControl.Settings.AnalyzingSettings mAnalysisSetting
            = new Belrilio.ManualControl.Settings.AnalyzingSettings();

        /// <summary>
        /// The settings panel shown with this control. The constructor wires its combos, text boxes
        /// and colour picker to the handlers below, and their values are written back into the
        /// selected sweep.
        /// </summary>
        public ITC1SettingsControl mSettingsSkin = new ITC1SettingsControl();
        /// <summary>
        /// Mirrors whether the selected sweep already holds measured data. While it is true, the
        /// mode, voltage and stop-frequency inputs stay disabled.
        /// </summary>
        private bool mMeasured;
        /// <summary>
        /// Set only while RefreshSettings copies sweep values into the settings panel. The
        /// stop-frequency and temperature handlers return early while it is set, so those
        /// programmatic changes are not written back and the file is not saved again.
        /// </summary>
        private bool mLoadingSettings;

        /// <summary>
        /// Measured DF/PF percent plotted at the measured frequencies.
        /// </summary>
        private GraphClr.GraphCurve mCurve;
        /// <summary>
        /// Modeled curve refilled by GenerateModelCurve, which also locks on this object while it
        /// refills it.
        /// </summary>
        private GraphClr.GraphCurve mCurveModel;
        /// <summary>
        /// The same DF/PF percent values plotted at frequencies shifted to 20 °C by
        /// GetFreDepOnTemp.
        /// </summary>
        private GraphClr.GraphCurve mTmpCurve;

        /// <summary>
        /// Sentinel meaning "no result". Every display helper compares against it and shows "---",
        /// and the fields below start at the same value, so nothing is rated before a sweep has
        /// been processed.
        /// </summary>
        const double mInvalidValue = -1E-100;
        double mMatchMoist = -1E-100;
        /// <summary>
        /// Number of usable points that the last Match run produced. It is reset to 0 when a
        /// measurement of the selected sweep starts.
        /// </summary>
        int mMatchCount;
        double mMatchError = -1E-100;
        double mMatchDFat20C = -1E-100;
        double mMatchPFat20C = -1E-100;
        double mMatchOil20C = -1E-100;
        /// <summary>
        /// Value and capacitance interpolated at Settings.ITCFreq from the raw, unshifted measured
        /// points. GenerateMeasureCurve fills them through GetValuesAtFreq.
        /// </summary>
        private double mLineFreqValue = -1E-100;
        private double mLineFreqCap = -1E-100;
        /// <summary>
        /// Result heading built by GetValuesAtFreq. It names the frequency and, when match settings
        /// exist, the temperature.
        /// </summary>
        private string mResultsLF = "Results";

        /// <summary>
        /// Sweep and child currently being measured, set by the MeasuringChild property. They can
        /// differ from the selected pair, which is the one the user is viewing.
        /// </summary>
        Belrilio300.DataTypes.Sweep mMeasuringSweep;
        Belrilio300.DataTypes.DFRSweepChild mMeasuringChild;

        /// <summary>
        /// Sweep and child currently shown. Most handlers dereference mSelectedSweep without
        /// checking it for null, so they require a selection to exist.
        /// </summary>
        Belrilio300.DataTypes.Sweep mSelectedSweep;
        Belrilio300.DataTypes.DFRSweepChild mSelectedChild;

        /// <summary>
        /// Measurement template fetched once in the constructor. Its tail amplitude and frequency
        /// list are edited here and copied into the selected sweep while that sweep is unmeasured.
        /// </summary>
        Belrilio300.DataTypes.MeasureSettings mMeasureSettings;

        Belrilio.Controls.ToolTipEx tooltip = new Belrilio.Controls.ToolTipEx();
        object SomethingHappened;
        /// <summary>
        /// Maps each 20 °C-shifted frequency to its plotted DF/PF percent. GenerateCurveData fills
        /// this map and interpolates the line-frequency, 15 and 1 values from its keys.
        /// </summary>
        Dictionary<double, double> freqCordinates = new Dictionary<double, double>();
        /// <summary>
        /// Values interpolated from freqCordinates at Settings.ITCFreq, 15 and 1. RefreshSelected
        /// resets them to the sentinel before each regeneration, so a target that cannot be
        /// bracketed stays unrated.
        /// </summary>
        private double mLine50FreqValue = -1E-100;
        private double mLine15FreqValue = -1E-100;
        private double mLine1FreqValue = -1E-100;

        /// <summary>
        /// Wiring runs after InitializeComponent, so the designer-created controls exist before
        /// they are translated and before handlers are attached. Handlers on the settings panel are
        /// attached even in the designer. Curve setup, the other Settings subscriptions and list
        /// filling run only outside design mode.
        /// </summary>
        public ITC1Control()
        {
            InitializeComponent();

            Translate.TranslateControls(this);

            // Fetches the measurement template whose tail amplitude and frequency list this
            // control edits.
            mMeasureSettings = AppCore.application.GetMeasureSettings(140, true);

            mSettingsSkin.comboStopFreq.SelectedIndexChanged += comboStopFreq_SelectedIndexChanged;

            mSettingsSkin.comboMode.Click += comboMode_Click;

            mSettingsSkin.textTemperature.TextChanged += textTemperature_TextChanged;
            mSettingsSkin.textVoltage.TextChanged += textVoltage_TextChanged;

            mSettingsSkin.color.ColorChanged += color_ColorChanged;

            mSettingsSkin.comboAnalysisView.SelectedIndexChanged += comboAnalysisView_SelectedIndexChanged;

            // This subscription sits outside the design-time check, unlike the Settings events
            // subscribed below.
            Settings.Settings.MoistureLevelChanged += OnMoistureLevelChanged;

            tooltip.EnableAutoClose = false;
            tooltip.CenteredText = true;
            tooltip.ShowAlways = true;




            if ( LicenseManager.UsageMode != LicenseUsageMode.Designtime )
            {
                // Builds the axes and the measured and shifted curves on the designer's graph.
                SetUpCurves(graphControl2.Graph, ref mCurve, ref mTmpCurve);
                
                Settings.Settings.TanDPFChanged += OnTanDPFSettingChanged;
                AppCore.application.DevelopmentModeChanged += OnDevelopmentModeChanged;

                // Fills the stop-frequency combo in StopFreqList order. A combo index is therefore
                // also an index into StopFreqList, and the handlers rely on that.
                for (int i = 0; i < Belrilio.ManualControl.Settings.Settings.StopFreqList.Length; ++i)
                    mSettingsSkin.comboStopFreq.Items.Add(Belrilio.ManualControl.Settings.Settings.StopFreqList[i].Name);
                // Setting the index raises comboStopFreq_SelectedIndexChanged, which returns at
                // once because no sweep is selected yet.
                mSettingsSkin.comboStopFreq.SelectedIndex = 0;

                // Index 1 is also the value comboAnalysisView_SelectedIndexChanged falls back to
                // when an index is rejected.
                mSettingsSkin.comboAnalysisView.SelectedIndex = 1;

                // Shows "---" as the placeholder while the voltage and temperature boxes are
                // empty.
                Belrilio.Controls.CueProvider.SetCue(mSettingsSkin.textVoltage, "---");
                Belrilio.Controls.CueProvider.SetCue(mSettingsSkin.textTemperature, "---");

                // Both frequency-list events and the multi-tone switch lead to the same rebuild of
                // the tail frequency list.
                Settings.Settings.FrequencyListChanged += OnFrequencyListChanged;
                Settings.Settings.MultiToneFreqsChanged += OnFrequencyListChanged;
                Settings.Settings.MultiToneChanged += OnMultiToneChanged;

                tooltip.EnableAutoClose = false;
                tooltip.CenteredText = true;
            }
        }

        /// <summary>
        /// Sets up the bottom axis as frequency in Hz with logarithmic decimal minor ticks and the
        /// left axis as the DF/PF percent; both axes are created with the arguments 1 and 1000. The
        /// blue curve takes measured values and the red curve takes temperature-shifted values. The
        /// method is static and fills its curves through ref, so it can set up any graph.
        /// </summary>
        public static void SetUpCurves(GraphCtrl graph, ref GraphClr.GraphCurve mCurve, ref GraphClr.GraphCurve mTmpCurve)
        {
            graph.AddAxis(GraphAxis.TypeEnum.Number, GraphAxis.PositionEnum.Bottom, 1, 1000, true);
            graph.GetAxis(GraphAxis.PositionEnum.Bottom).ValueUnit = Translate.T("Hz");
            graph.GetAxis(GraphAxis.PositionEnum.Bottom).Minor = GraphAxis.MinorEnum.LogarithmicDecimal;
            graph.GetAxis(GraphAxis.PositionEnum.Bottom).ValueFormat = GraphAxis.ValueEnum.Normal;

            graph.AddAxis(GraphAxis.TypeEnum.Number, GraphAxis.PositionEnum.Left, 1, 1000, true);
            graph.CursorLockEnabled = true;
            graph.GetAxis(GraphAxis.PositionEnum.Bottom);
            graph.GetAxis(GraphAxis.PositionEnum.Left).Label = Translate.T("%DF");
            mCurve = GraphControl.CreateCurve(GraphAxis.PositionEnum.Bottom, GraphAxis.PositionEnum.Left, Color.Blue);
            mCurve.Shape = GraphCurve.ShapeEnum.Line;

            mTmpCurve = GraphControl.CreateCurve(GraphAxis.PositionEnum.Bottom, GraphAxis.PositionEnum.Left, Color.Red);
            mTmpCurve.Shape = GraphCurve.ShapeEnum.Line;

            graph.AddCurve(mCurve);
            graph.AddCurve(mTmpCurve);
        }

        /// <summary>
        /// Re-runs the full selection refresh, which recomputes the curves and results for the
        /// current child.
        /// </summary>
        private void OnITCFreqChanged(object sender, Belrilio.ManualControl.Settings.IntEventArgs e)
        {
            RefreshSelected();
        }

        /// <summary>
        /// The graph's copy-data drop-down follows the application's development-mode flag.
        /// </summary>
        private void OnDevelopmentModeChanged(object sender, EventArgs e)
        {
            graphControl2.Graph.DropdownCopyDataEnabled = AppCore.application.DevelopmentMode;
        }

        private void OnNetFreqChanged(object sender, Settings.DoubleEventArgs e)
        {
            RefreshSelected();
        }

        /// <summary>
        /// Switching between %DF, %TD and %PF changes both the curve values and the axis label, so
        /// the whole selection is rebuilt.
        /// </summary>
        private void OnTanDPFSettingChanged(object sender, Settings.StringEventArgs e)
        {
            RefreshSelected();

        }

        private void OnTanDPFAnalysisChanged(object sender, Settings.StringEventArgs e)
        {
            RefreshSelected();
        }

        /// <summary>
        /// Rebuilds the tail list up to the frequency chosen in the stop-frequency combo, whose
        /// index matches StopFreqList. A sweep that already holds measured data keeps its own list;
        /// only an unmeasured selected sweep receives the new one.
        /// </summary>
        private void OnFrequencyListChanged(object sender, Settings.StringEventArgs e)
        {
            mMeasureSettings.MeasureTail.FrequencyList = Belrilio.ManualControl.Settings.Settings.GetStrippedFrequencyList(Belrilio.ManualControl.Settings.Settings.StopFreqList[mSettingsSkin.comboStopFreq.SelectedIndex].Frequency);
            if (mSelectedSweep != null && !mSelectedSweep.MeasureData.IsMeasured)
                mSelectedSweep.MeasureSettings.MeasureTail.FrequencyList = mMeasureSettings.MeasureTail.FrequencyList;
        }

        /// <summary>
        /// Does nothing while RefreshSettings is loading or when no sweep is selected. Otherwise it
        /// stores the stop frequency in the sweep's DFR settings, rebuilds the tail list up to that
        /// frequency, copies the list into an unmeasured sweep and saves the test object's file so
        /// the change persists at once.
        /// </summary>
        private void comboStopFreq_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (mLoadingSettings || mSelectedSweep == null)
                return;

            // The selected sweep must carry DFRSettings, or this cast throws.
            Belrilio300.DataTypes.DFRSettings settings = (Belrilio300.DataTypes.DFRSettings)mSelectedSweep.Settings;
            settings.StopFrequency = Belrilio.ManualControl.Settings.Settings.StopFreqList[mSettingsSkin.comboStopFreq.SelectedIndex].Frequency;

            mMeasureSettings.MeasureTail.FrequencyList = Belrilio.ManualControl.Settings.Settings.GetStrippedFrequencyList(settings.StopFrequency);
            if (mSelectedSweep != null && !mSelectedSweep.MeasureData.IsMeasured)
                mSelectedSweep.MeasureSettings.MeasureTail.FrequencyList = mMeasureSettings.MeasureTail.FrequencyList;

            mSelectedSweep.Sequence.TestObject.File.Write();
        }

        /// <summary>
        /// The voltage text is multiplied by √2 and stored as the tail amplitude; RefreshSettings
        /// divides by √2 to show it, so entering 10 stores about 14.142. Input is ignored once the
        /// sweep is measured. This handler requires a selected sweep and does not check
        /// mLoadingSettings.
        /// </summary>
        private void textVoltage_TextChanged(object sender, EventArgs e)
        {
            if (mSelectedSweep.MeasureData.IsMeasured)
                return;

            mMeasureSettings.MeasureTail.Amplitude = Helpers.ParseDouble(mSettingsSkin.textVoltage.Text) * System.Math.Sqrt(2);
            mSelectedSweep.MeasureSettings.MeasureTail.Amplitude = mMeasureSettings.MeasureTail.Amplitude;

            mSelectedSweep.Sequence.TestObject.File.Write();
        }

        private void OnOilCondLevelChanged(object sender, Settings.AnalyserLevelEventArgs e)
        {
        }

        /// <summary>
        /// Performs the same rebuild as OnFrequencyListChanged when multi-tone is toggled.
        /// </summary>
        private void OnMultiToneChanged(object sender, Settings.BoolEventArgs e)
        {
            mMeasureSettings.MeasureTail.FrequencyList = Belrilio.ManualControl.Settings.Settings.GetStrippedFrequencyList(Belrilio.ManualControl.Settings.Settings.StopFreqList[mSettingsSkin.comboStopFreq.SelectedIndex].Frequency);
            if (mSelectedSweep != null && !mSelectedSweep.MeasureData.IsMeasured)
                mSelectedSweep.MeasureSettings.MeasureTail.FrequencyList = mMeasureSettings.MeasureTail.FrequencyList;
        }


        /// <summary>
        /// Stores the new moisture level, then refreshes the table and the rated results.
        /// </summary>
        private void OnMoistureLevelChanged(object sender, Settings.AnalyserLevelEventArgs e)
        {
            mAnalysisSetting.Moisture = e.value;
            PopulateAnalysisTable();
            PopulateMatchResults();
        }

        /// <summary>
        /// The one level value is written into both the PF-at-20 °C and the DF-at-20 °C settings
        /// before the refresh.
        /// </summary>
        private void OnTanDLevelChanged(object sender, Settings.AnalyserLevelEventArgs e)
        {
            mAnalysisSetting.PFat20C = e.value;
            mAnalysisSetting.DFat20C = e.value;
            PopulateAnalysisTable();
            PopulateMatchResults();

        }

        /// <summary>
        /// Lightens all four level buttons by the same amount through ColorHandler.
        /// </summary>
        private void LightenLevelColors(Belrilio.Controls.BelrilioButton green, Belrilio.Controls.BelrilioButton yellow, Belrilio.Controls.BelrilioButton orange, Belrilio.Controls.BelrilioButton red, int amount)
        {
            green.BackColor = ColorHandler.LightenColor(green.BackColor, amount);
            yellow.BackColor = ColorHandler.LightenColor(yellow.BackColor, amount);
            orange.BackColor = ColorHandler.LightenColor(orange.BackColor, amount);
            red.BackColor = ColorHandler.LightenColor(red.BackColor, amount);
        }

        /// <summary>
        /// Finds the coolant index for the child's bushing and stores it as the global Coolant1s
        /// selection. The child name is cut before its first '-' (for example "A1 - C1" becomes "A1
        /// ", which compares as "A1" after trimming) and checked against every bushing name. Every
        /// match sets the index, so the last match wins. With one bushing or fewer the result stays
        /// 0. If the bushings cannot be read or the lookup throws, the stored selection is
        /// returned.
        /// </summary>
        public static int GetSelectedInsulationType(Belrilio300.DataTypes.SweepChild child)
        {
            int insTypeIndex = 0;
            Belrilio300.DataTypes.Bushings bushings = null;
            try
            {
                // A failure here leaves bushings null. The next block then throws, and its catch
                // falls back to the stored selection.
                bushings = AppCore.GetBushings();
            }
            catch
            {

            }
            try
            {
                // The name lookup runs only when there is more than one bushing; otherwise
                // insTypeIndex stays 0.
                if (bushings.Items.Count > 1)
                {
                    string childName = null;
                    try
                    {
                        childName = child.Name;
                        // The check is index > 0, so a name that starts with '-' is kept whole.
                        int index = childName.IndexOf('-');
                        if (index > 0)
                        {
                            childName = childName.Substring(0, index);
                        }
                    }
                    catch
                    {
                        //ignore, default coolant is selected
                    }
                    if (bushings != null)
                    {
                        if (bushings.Items.Count > 1)
                        {
                            for (int i = 0; i < bushings.Items.Count; i++)
                            {
                                Belrilio300.DataTypes.Bushing bushing = bushings.Items[i];
                                // A null childName, caused by an unreadable child or name, throws
                                // here and reaches the outer catch.
                                if (bushing.Name == childName.Trim())
                                {
                                    // CheckInsulationType returns 0 for an unknown insulation
                                    // type, so an unmatched name maps to the first coolant.
                                    insTypeIndex = CheckInsulationType(bushing.InsulationTyp, Belrilio300.DataTypes.Coolant1s.Items);

                                    // Side effect: later reads of
                                    // Coolant1s.GetSelectedInsulationType, such as those in
                                    // UpdateMatchResult1 and GetCurrentCoolant, see this index.
                                    Belrilio300.DataTypes.Coolant1s.SetSelectedInsulationType(insTypeIndex);
                                }
                            }
                        }
                    }
                    else
                    {
                        insTypeIndex = Belrilio300.DataTypes.Coolant1s.GetSelectedInsulationType();
                    }
                }
            }
            catch
            {
                insTypeIndex = Belrilio300.DataTypes.Coolant1s.GetSelectedInsulationType();
            }

            return insTypeIndex;
        }

        /// <summary>
        /// Returns the capacitance-change limit of the child's coolant, or NaN when no coolant list
        /// is loaded.
        /// </summary>
        public static double GetCapChangeLimit(Belrilio300.DataTypes.SweepChild child, Settings.AnalyzingSettings.AnalyzingLevels level)
        {
            if (Belrilio300.DataTypes.Coolant1s.Items == null)
                return double.NaN;
            int insTypeIndex = 0;
            // Falls back to the stored coolant selection if the lookup throws.
            try
            {
                insTypeIndex = GetSelectedInsulationType(child);
            }
            catch
            {
                insTypeIndex = Belrilio300.DataTypes.Coolant1s.GetSelectedInsulationType();
            }
            return Belrilio300.DataTypes.Coolant1s.Items[insTypeIndex].CapChange;
        }

        /// <summary>
        /// Fills the given level object in place from the child's coolant and returns that same
        /// object. i = 1 uses the _TD thresholds, 2 uses _TD_1, 3 uses _TD_01 and 4 uses the
        /// DFPFChange thresholds; 3 and 4 also set the unit to "%". Any other i leaves level
        /// unchanged. When no coolant list is loaded it returns null and leaves level untouched.
        /// </summary>
        public static Belrilio.ManualControl.Settings.AnalyzingSettings.AnalyzingLevels GetAnalyzingLevels(int i, Belrilio300.DataTypes.SweepChild child, Settings.AnalyzingSettings.AnalyzingLevels level)
        {
            if (Belrilio300.DataTypes.Coolant1s.Items == null)
                return null;
            int insTypeIndex = 0;
            try {

                insTypeIndex = GetSelectedInsulationType(child);
                }
            catch
            {
                insTypeIndex = Belrilio300.DataTypes.Coolant1s.GetSelectedInsulationType();
            }
            switch (i)
            {
                case 1:
                    level.GreenValue = Belrilio300.DataTypes.Coolant1s.Items[insTypeIndex].Green_TD;
                    level.GreenText = Translate.T(Belrilio300.DataTypes.Coolant1s.Items[insTypeIndex].GreenText_TD);
                    level.YellowValue = Belrilio300.DataTypes.Coolant1s.Items[insTypeIndex].Yellow_TD;
                    level.YellowText = Translate.T(Belrilio300.DataTypes.Coolant1s.Items[insTypeIndex].YellowText_TD);
                    level.OrangeValue = Belrilio300.DataTypes.Coolant1s.Items[insTypeIndex].Orange_TD;
                    level.OrangeText = Translate.T(Belrilio300.DataTypes.Coolant1s.Items[insTypeIndex].OrangeText_TD);
                    level.RedText = Belrilio300.DataTypes.Coolant1s.Items[insTypeIndex].RedText_TD;

                    break;
                case 2:
                    level.GreenValue = Belrilio300.DataTypes.Coolant1s.Items[insTypeIndex].Green_TD_1;
                    level.GreenText = Translate.T(Belrilio300.DataTypes.Coolant1s.Items[insTypeIndex].GreenText_TD_1);
                    level.YellowValue = Belrilio300.DataTypes.Coolant1s.Items[insTypeIndex].Yellow_TD_1;
                    level.YellowText = Translate.T(Belrilio300.DataTypes.Coolant1s.Items[insTypeIndex].YellowText_TD_1);
                    level.OrangeValue = Belrilio300.DataTypes.Coolant1s.Items[insTypeIndex].Orange_TD_1;
                    level.OrangeText = Translate.T(Belrilio300.DataTypes.Coolant1s.Items[insTypeIndex].OrangeText_TD_1);
                    level.RedText = Translate.T(Belrilio300.DataTypes.Coolant1s.Items[insTypeIndex].RedText_TD_1);

                    break;
                case 3:
                    level.Unit = "%";
                    level.GreenValue = Belrilio300.DataTypes.Coolant1s.Items[insTypeIndex].Green_TD_01;
                    level.GreenText = Translate.T(Belrilio300.DataTypes.Coolant1s.Items[insTypeIndex].GreenText_TD_01);
                    level.YellowValue = Belrilio300.DataTypes.Coolant1s.Items[insTypeIndex].Yellow_TD_01;
                    level.YellowText = Translate.T(Belrilio300.DataTypes.Coolant1s.Items[insTypeIndex].YellowText_TD_01);
                    level.OrangeValue = Belrilio300.DataTypes.Coolant1s.Items[insTypeIndex].Orange_TD_01;
                    level.OrangeText = Translate.T(Belrilio300.DataTypes.Coolant1s.Items[insTypeIndex].OrangeText_TD_01);
                    level.RedText = Translate.T(Belrilio300.DataTypes.Coolant1s.Items[insTypeIndex].RedText_TD_01);

                    break;
                case 4:
                    level.Unit = "%";
                    level.GreenValue = Belrilio300.DataTypes.Coolant1s.Items[insTypeIndex].Green_DFPFChange;
                    level.GreenText = Translate.T(Belrilio300.DataTypes.Coolant1s.Items[insTypeIndex].GreenText_DFPFChange);
                    level.YellowValue = Belrilio300.DataTypes.Coolant1s.Items[insTypeIndex].Yellow_DFPFChange;
                    level.YellowText = Translate.T(Belrilio300.DataTypes.Coolant1s.Items[insTypeIndex].YellowText_DFPFChange);
                    level.OrangeValue = Belrilio300.DataTypes.Coolant1s.Items[insTypeIndex].Orange_DFPFChange;
                    level.OrangeText = Translate.T(Belrilio300.DataTypes.Coolant1s.Items[insTypeIndex].OrangeText_DFPFChange);
                    level.RedText = Translate.T(Belrilio300.DataTypes.Coolant1s.Items[insTypeIndex].RedText_DFPFChange);
                    break;

            }
            return level;
        }

        /// <summary>
        /// Writes the four band buttons for threshold set i (1, 2 or 3, as in GetAnalyzingLevels).
        /// Only the "all equal" test and the unit come from level; the numbers come from the
        /// coolant of the test browser's selected child. With thresholds 0.5, 0.7 and 1.0 the
        /// buttons read below 0.5, 0.5 to 0.7, 0.7 to 1.0 and above 1.0, each followed by the unit.
        /// </summary>
        private void PopulateTableColumn(int i, Belrilio.ManualControl.Settings.AnalyzingSettings.AnalyzingLevels level, Belrilio.Controls.BelrilioButton green, Belrilio.Controls.BelrilioButton yellow, Belrilio.Controls.BelrilioButton orange, Belrilio.Controls.BelrilioButton red)
        {
            int insTypeIndex = 0;
            if (Belrilio300.DataTypes.Coolant1s.Items == null)
                return;
            try
            {
                // Uses the test browser's selected child, not mSelectedChild. Any failure along
                // that chain falls back to the stored selection.
                insTypeIndex = GetSelectedInsulationType(AppCore.testBrowser.browserController.SelectedFile.Selected.SelectedChild);
            }
            catch
            {
                insTypeIndex = Belrilio300.DataTypes.Coolant1s.GetSelectedInsulationType();
            }
            
            // Equal green, yellow and orange values mean there are no usable bands. Every button
            // then shows "---" with its translated label.
            if (level.GreenValue == level.YellowValue && level.GreenValue == level.OrangeValue)
            {
                green.Text = "---";
                green.Text2 = Translate.T(level.GreenText);
                yellow.Text = "---";
                yellow.Text2 = Translate.T(level.YellowText);
                orange.Text = "---";
                orange.Text2 = Translate.T(level.OrangeText);
                red.Text = "---";
                red.Text2 = Translate.T(level.RedText);
                return;
            }
            if (i == 1)
            {
                green.Text = "< " + Number.ToString(Belrilio300.DataTypes.Coolant1s.Items[insTypeIndex].Green_TD, 2, false, "") + " " + level.Unit;
                green.Text2 = Translate.T(Belrilio300.DataTypes.Coolant1s.Items[insTypeIndex].GreenText_TD);
                yellow.Text = Number.ToString(Belrilio300.DataTypes.Coolant1s.Items[insTypeIndex].Green_TD, 2, false, "") + " - " + Number.ToString(Belrilio300.DataTypes.Coolant1s.Items[insTypeIndex].Yellow_TD, 2, false, "") + " " + level.Unit;
                yellow.Text2 = Translate.T(Belrilio300.DataTypes.Coolant1s.Items[insTypeIndex].YellowText_TD);
                orange.Text = Number.ToString(Belrilio300.DataTypes.Coolant1s.Items[insTypeIndex].Yellow_TD, 2, false, "") + " - " + Number.ToString(Belrilio300.DataTypes.Coolant1s.Items[insTypeIndex].Orange_TD, 2, false, "") + " " + level.Unit;
                orange.Text2 = Translate.T(Belrilio300.DataTypes.Coolant1s.Items[insTypeIndex].OrangeText_TD);
                red.Text = "> " + Number.ToString(Belrilio300.DataTypes.Coolant1s.Items[insTypeIndex].Orange_TD, 2, false, "") + " " + level.Unit;
                red.Text2 = Translate.T(Belrilio300.DataTypes.Coolant1s.Items[insTypeIndex].RedText_TD);
            }
            if (i == 2)
            {
                green.Text = "< " + Number.ToString(Belrilio300.DataTypes.Coolant1s.Items[insTypeIndex].Green_TD_1, 2, false, "") + " " + level.Unit;
                green.Text2 = Translate.T(Belrilio300.DataTypes.Coolant1s.Items[insTypeIndex].GreenText_TD_1);
                yellow.Text = Number.ToString(Belrilio300.DataTypes.Coolant1s.Items[insTypeIndex].Green_TD_1, 2, false, "") + " - " + Number.ToString(Belrilio300.DataTypes.Coolant1s.Items[insTypeIndex].Yellow_TD_1, 2, false, "") + " " + level.Unit;
                yellow.Text2 = Translate.T(Belrilio300.DataTypes.Coolant1s.Items[insTypeIndex].YellowText_TD_1);
                orange.Text = Number.ToString(Belrilio300.DataTypes.Coolant1s.Items[insTypeIndex].Yellow_TD_1, 2, false, "") + " - " + Number.ToString(Belrilio300.DataTypes.Coolant1s.Items[insTypeIndex].Orange_TD_1, 2, false, "") + " " + level.Unit;
                orange.Text2 = Translate.T(Belrilio300.DataTypes.Coolant1s.Items[insTypeIndex].OrangeText_TD_1);
                red.Text = "> " + Number.ToString(Belrilio300.DataTypes.Coolant1s.Items[insTypeIndex].Orange_TD_1, 2, false, "") + " " + level.Unit;
                red.Text2 = Translate.T(Belrilio300.DataTypes.Coolant1s.Items[insTypeIndex].RedText_TD_1);
            }
            if (i == 3)
            {
                // Set 3 also writes "%" into the passed level object, so the caller's level keeps
                // that unit.
                level.Unit = "%";
                green.Text = "< " + Number.ToString(Belrilio300.DataTypes.Coolant1s.Items[insTypeIndex].Green_TD_01, 2, false, "") + " " + level.Unit;
                green.Text2 = Translate.T(Belrilio300.DataTypes.Coolant1s.Items[insTypeIndex].GreenText_TD_01);
                yellow.Text = Number.ToString(Belrilio300.DataTypes.Coolant1s.Items[insTypeIndex].Green_TD_01, 2, false, "") + " - " + Number.ToString(Belrilio300.DataTypes.Coolant1s.Items[insTypeIndex].Yellow_TD_01, 2, false, "") + " " + level.Unit;
                yellow.Text2 = Translate.T(Belrilio300.DataTypes.Coolant1s.Items[insTypeIndex].YellowText_TD_01);
                orange.Text = Number.ToString(Belrilio300.DataTypes.Coolant1s.Items[insTypeIndex].Yellow_TD_01, 2, false, "") + " - " + Number.ToString(Belrilio300.DataTypes.Coolant1s.Items[insTypeIndex].Orange_TD_01, 2, false, "") + " " + level.Unit;
                orange.Text2 = Translate.T(Belrilio300.DataTypes.Coolant1s.Items[insTypeIndex].OrangeText_TD_01);
                red.Text = "> " + Number.ToString(Belrilio300.DataTypes.Coolant1s.Items[insTypeIndex].Orange_TD_01, 2, false, "") + " " + level.Unit;
                red.Text2 = Translate.T(Belrilio300.DataTypes.Coolant1s.Items[insTypeIndex].RedText_TD_01);
            }


        }

        /// <summary>
        /// Searches the coolants in order for the name InsType and returns the first matching
        /// position. It returns 0 when nothing matches, which cannot be told apart from a match at
        /// position 0.
        /// </summary>
        public static int CheckInsulationType(string InsType, Belrilio300.DataTypes.Coolant1[] items)
        {
            int iterator = 0;
            foreach (Belrilio300.DataTypes.Coolant1 coolant in items)
            {
                if (coolant.Name == InsType)
                {
                    return iterator;
                }
                iterator++;
            }
            return 0;
        }

        /// <summary>
        /// Searches the global coolant list.
        /// </summary>
        private int CheckInsulationType(string InsType)
        {
            return CheckInsulationType(InsType, Belrilio300.DataTypes.Coolant1s.Items);
        }

        /// <summary>
        /// Returns the coolant at the stored selection index without any bushing lookup, or null
        /// when no list is loaded.
        /// </summary>
        private Belrilio300.DataTypes.Coolant1 GetCurrentCoolant()
        {
            if (Belrilio300.DataTypes.Coolant1s.Items == null)
                return null;
            int insTypeIndex = Belrilio300.DataTypes.Coolant1s.GetSelectedInsulationType();

            return Belrilio300.DataTypes.Coolant1s.Items[insTypeIndex];
        }

        /// <summary>
        /// Looks up the sub-nameplate for the sweep's measurement object type on the test object's
        /// nameplate. A null child gives null.
        /// </summary>
        private static Belrilio300.DataTypes.SubNameplate GetSubNameplate(Belrilio300.DataTypes.DFRSweepChild child)
        {
            if (child == null)
                return null;
            Belrilio300.DataTypes.Nameplate nameplate = child.SweepData.Sweep.Sequence.TestObject.Nameplate;
            Belrilio300.DataTypes.MeasurementObject mobj = Belrilio300.DataTypes.MeasurementObject.ObjectFromId(child.SweepData.Sweep.ObjectTypeId);
            Belrilio300.DataTypes.SubNameplate subNameplate = nameplate.GetSubNameplate(mobj.Type);
            return subNameplate;
        }

        /// <summary>
        /// Both outputs start as NaN. They change only when the child's nameplate is a bushing set,
        /// the sweep has a "Bushing" generic and its bushing id resolves. The test mode's
        /// configuration then picks the pair: the GSTg group reads C1 and PF1, the UST and guarded
        /// GST group reads C2 and PF2, and any other configuration leaves NaN. Text that fails to
        /// parse also gives NaN through GetDouble.
        /// </summary>
        public static void GetBushingsNameplateValues(Belrilio300.DataTypes.DFRSweepChild child,
                                                      ref double nameplateC, ref double nameplatePF)
        {
            // The mode is resolved from the sweep's object type and test mode id before any null
            // check, so child must be non-null.
            Belrilio300.DataTypes.MeasurementObject.TestMode mode = Belrilio300.DataTypes.MeasurementObject.ObjectFromId(child.SweepData.Sweep.ObjectTypeId).GetTestMode(child.SweepData.Sweep.Settings.TestModeId);

            nameplateC = double.NaN;
            nameplatePF = double.NaN;

            Belrilio300.DataTypes.SubNameplate subNameplate = GetSubNameplate(child);

            if (subNameplate != null && subNameplate is Belrilio300.DataTypes.Bushings)
            {
                Belrilio300.DataTypes.BushingSweepGeneric generic = (Belrilio300.DataTypes.BushingSweepGeneric)child.SweepData.Sweep.GetGeneric("Bushing");
                if (generic != null)
                {
                    Belrilio300.DataTypes.Bushing bushing = (subNameplate as Belrilio300.DataTypes.Bushings).GetBushing(generic.BushingId);
                    if (bushing != null)
                    {
                        switch (mode.config)
                        {
                            case Belrilio300.DataTypes.MeasureSettings.Configuration.GSTg_Calibration:
                            case Belrilio300.DataTypes.MeasureSettings.Configuration.GSTg_Doble:
                            case Belrilio300.DataTypes.MeasureSettings.Configuration.GSTgChoice_Doble:
                            case Belrilio300.DataTypes.MeasureSettings.Configuration.GSTg_CalibrationC2_IVTOC1:
                                {
                                    nameplateC = GetDouble(bushing.C1, double.NaN);
                                    nameplatePF = GetDouble(bushing.PF1, double.NaN);
                                    break;
                                }
                            case Belrilio300.DataTypes.MeasureSettings.Configuration.UST_CapC1_C2:
                            case Belrilio300.DataTypes.MeasureSettings.Configuration.UST_Ground:
                            case Belrilio300.DataTypes.MeasureSettings.Configuration.GST_Guarded:
                                {
                                    nameplateC = GetDouble(bushing.C2, double.NaN);
                                    nameplatePF = GetDouble(bushing.PF2, double.NaN);
                                    break;
                                }
                            default:
                                nameplateC = double.NaN;
                                nameplatePF = double.NaN;
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Clears the table, rates the line-frequency value and sets the heading from mMatchError.
        /// For a selected child it then fills values measured at the line frequency and at 500 and
        /// compares capacitance and DF/PF with the bushing nameplate. It reads the fields filled by
        /// GenerateMeasureCurve, so it must run after that method to show current data;
        /// RefreshSelected and OnMeasStartedEvent keep this order.
        /// </summary>
        private void PopulateMatchResults()
        {
            tableLayoutPanelBushingsNameplateAnalysis.ResetMeasurementFields();
            tableLayoutPanelBushingsNameplateAnalysis.ResetAnalyisFields();

            // %DF, %TD and %PF all rate mLine50FreqValue against the _TD thresholds. Any other
            // setting shows "???".
            switch (Settings.Settings.TanDPFSel)
            {
                case "%DF":
                case "%TD":
                    UpdateMatchResult1(MatchIndex.FreqNet, 3, 3, tableLayoutPanelBushingsNameplateAnalysis.GetAnalysisDFNet20Control());
                    break;
                case "%PF":
                    UpdateMatchResult1(MatchIndex.FreqNet, 3, 3, tableLayoutPanelBushingsNameplateAnalysis.GetAnalysisDFNet20Control());
                    break;
                default:
                    tableLayoutPanelBushingsNameplateAnalysis.GetAnalysisDFNet20Control().Text = "???";
                    break;
            }

            var currentCoolant = Helpers.CloneObject<Belrilio300.DataTypes.Coolant1>(GetCurrentCoolant());
            if (currentCoolant != null)
            {
                currentCoolant.Green_TD = currentCoolant.Green_TD * 1e12;
                currentCoolant.Yellow_TD = currentCoolant.Yellow_TD * 1e12;
                currentCoolant.Orange_TD = currentCoolant.Orange_TD * 1e12;
            }

            // Rates the 1 Hz value into textOilDummy, which the designer adds to no parent.
            // ExportReport exports that box's text as the ITC1.1 parameter.
            UpdateMatchResult1(MatchIndex.Freq1, 3, 3, textOilDummy);


            // A match error above the quality orange level marks the measurement as unsuited and
            // makes the heading flash. Any other error, or the sentinel, shows the normal heading
            // without flashing.
            if (mMatchError != mInvalidValue && mMatchError > mAnalysisSetting.Quality.OrangeValue)
            {
                string s = Translate.T("Measurement not suited for modeling");

                Belrilio.Controls.FormExtensions.UIThread(tableLayoutPanelBushingsNameplateAnalysis.getAnalysisControl(), new MethodInvoker(() => { tableLayoutPanelBushingsNameplateAnalysis.getAnalysisControl().Text = s; }));
                Belrilio.Controls.FormExtensions.UIThread(tableLayoutPanelBushingsNameplateAnalysis.getAnalysisControl(), (() => { tableLayoutPanelBushingsNameplateAnalysis.getAnalysisControl().TextFlashing = true;}));


            }
            else
            {
                string s = Translate.T("Analysis results");

                Belrilio.Controls.FormExtensions.UIThread(tableLayoutPanelBushingsNameplateAnalysis.getAnalysisControl(), new MethodInvoker(() => { tableLayoutPanelBushingsNameplateAnalysis.getAnalysisControl().Text = s; }));
                Belrilio.Controls.FormExtensions.UIThread(tableLayoutPanelBushingsNameplateAnalysis.getAnalysisControl(), (() => { tableLayoutPanelBushingsNameplateAnalysis.getAnalysisControl().TextFlashing = false; }));
            }


            if (mSelectedChild != null)
            {
                double nameplateC = double.NaN;
                double nameplatePF = double.NaN;

                Belrilio300.DataTypes.SubNameplate subNameplate = GetSubNameplate(mSelectedChild);
                if (subNameplate != null && subNameplate is Belrilio300.DataTypes.Bushings)
                {
                    GetBushingsNameplateValues(mSelectedChild, ref nameplateC, ref nameplatePF);
                }

                // The table always receives the current line frequency, even when no coolant is
                // available below.
                tableLayoutPanelBushingsNameplateAnalysis.SetNetFrequency(Belrilio.ManualControl.Settings.Settings.ITCFreq);

                var currSel = GetCurrentCoolant();

                if (currSel != null)
                {
                    double green = currSel.Green_DFPFChange;
                    double yellow = currSel.Yellow_DFPFChange;
                    double red = currSel.CapChange;
                    tableLayoutPanelBushingsNameplateAnalysis.SetCap50(mLineFreqCap);
                    tableLayoutPanelBushingsNameplateAnalysis.SetDF50(mLineFreqValue);

                    double cap500 = double.NaN;
                    double df500 = double.NaN;
                    double temperature = double.NaN;
                    string tmp = "";
                    // Takes the value, capacitance and match temperature interpolated at 500 from
                    // the raw measured points; the heading string is discarded.
                    GetValuesAtFreq(ref df500, ref cap500, ref tmp, ref temperature , 500, mSelectedChild);

                    tableLayoutPanelBushingsNameplateAnalysis.SetMeasureTemperature(temperature);
                    tableLayoutPanelBushingsNameplateAnalysis.SetCap500(cap500);
                    tableLayoutPanelBushingsNameplateAnalysis.SetDF500(df500);
                        
                    double calcCap20c_Tick = 0;
                    double calcCap20c_DF = 0;
                    // Fills the capacitance at 20 °C and the DF-based capacitance value from the
                    // diagram control's calculation.
                    ITC1DiagramControl.GetCapAt20C(mSelectedSweep, mSelectedChild,
                                                    ref calcCap20c_Tick, ref calcCap20c_DF);


                    tableLayoutPanelBushingsNameplateAnalysis.SetAnalysisCapNet20(calcCap20c_Tick, nameplateC, GetCurrentCoolant());

                    // nameplateC is scaled by 1E-12 before the comparison. For example, 300E-12
                    // against a nameplate of 310 gives (300E-12 − 310E-12) / 310E-12 × 100 ≈ −3.23
                    // %. A missing nameplate is NaN rather than the sentinel, so GetDeviation
                    // passes NaN through and the label shows "---".
                    double deviation = (calcCap20c_Tick != mInvalidValue && nameplateC != mInvalidValue
                                        ? GetDeviation(calcCap20c_Tick, nameplateC/1E12)
                                        : mInvalidValue);


                    UpdateResultText(deviation, 1, 3, 1, tableLayoutPanelBushingsNameplateAnalysis.GetCapChangelabel());
                    // CapChange serves as both the yellow and the red limit, so this label is only
                    // ever green or red. A deviation of −3.23 is green against a limit of 5 and
                    // red against a limit of 3.
                    UpdateAssesmentColours(tableLayoutPanelBushingsNameplateAnalysis.GetCapChangelabel(), deviation, currSel.CapChange, currSel.CapChange);
                                            



                    // The DF/PF change compares the 20 °C-shifted line-frequency value with the
                    // nameplate PF directly, without scaling.
                    deviation = (mLine50FreqValue != mInvalidValue && nameplatePF != mInvalidValue
                                       ? GetDeviation(mLine50FreqValue, nameplatePF)
                                       : mInvalidValue);

                    UpdateResultText(deviation, 1, 3, 1, tableLayoutPanelBushingsNameplateAnalysis.GetDFChangelabel());
                    // Yellow_DFPFChange and Orange_DFPFChange serve as the yellow and red limits
                    // on the absolute deviation.
                    UpdateAssesmentColours(tableLayoutPanelBushingsNameplateAnalysis.GetDFChangelabel(), deviation, currSel.Yellow_DFPFChange, currSel.Orange_DFPFChange);

                    tableLayoutPanelBushingsNameplateAnalysis.SetAnalysisCap120(calcCap20c_DF);

                    // The DF at 20 °C comes from the diagram control. It is rated on its absolute
                    // value against Yellow_TD_01 and Orange_TD_01.
                    double tempo = ITC1DiagramControl.GetDFAt20C(mSelectedSweep, mSelectedChild,
                                              1);

                    UpdateResultText(tempo,1, 4,3, tableLayoutPanelBushingsNameplateAnalysis.GetDF120control());
                    UpdateAssesmentColours(tableLayoutPanelBushingsNameplateAnalysis.GetDF120control(), tempo, currSel.Yellow_TD_01, currSel.Orange_TD_01);

                }
                else
                {
                    // Without a current coolant, only the line-frequency capacitance and value are
                    // shown and the analysis fields are cleared.
                    tableLayoutPanelBushingsNameplateAnalysis.SetCap50(mLineFreqCap);
                    tableLayoutPanelBushingsNameplateAnalysis.SetDF50(mLineFreqValue);
                    tableLayoutPanelBushingsNameplateAnalysis.ResetAnalyisFields();

                }
            }
        }

        /// <summary>
        /// Cultures are tried in order and the first that accepts the text wins. The current
        /// culture is tried without group separators, so under a culture using "." for grouping
        /// "1.5" falls through to en-US and reads as 1.5. Null or unparsable text returns defaultValue.
        /// </summary>
        public static double GetDouble(string value, double defaultValue)
        {
            double result;

            //Try parsing in the current culture
            if (!double.TryParse(value, System.Globalization.NumberStyles.Any & ~System.Globalization.NumberStyles.AllowThousands, System.Globalization.CultureInfo.CurrentCulture, out result) &&
                //Then try in US english
                !double.TryParse(value, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.GetCultureInfo ("en-US"), out result) &&
                //Then in neutral language
                !double.TryParse(value, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out result))
            {
                result = defaultValue;
            }
            return result;
        }

        /// <summary>
        /// Pushes only the line frequency and the DF/PF choice into the table. PopulateMatchResults
        /// fills the rated values.
        /// </summary>
        private void PopulateAnalysisTable()
        {
            tableLayoutPanelBushingsNameplateAnalysis.SetNetFrequency(Belrilio.ManualControl.Settings.Settings.ITCFreq);
            tableLayoutPanelBushingsNameplateAnalysis.SetDFPFSel(Settings.Settings.TanDPFSel);
        }

        /// <summary>
        /// Converts each point's impedance Z to 1 / (2πfZ) and skips points whose real part divided
        /// by the imaginary part is zero or negative. Kept points are stored as (Imag, −Real), the
        /// same component order that GetValuesAtFreq builds.
        /// </summary>
        private MODSClr.MeasureData[] GenerateMeasureData(Belrilio300.DataTypes.DFRSweepChild child)
        {
            List<MODSClr.MeasureData> list = new List<MODSClr.MeasureData>();
            foreach (Belrilio300.DataTypes.DFRMeasPoint point in child.Points.ToArray())
            {
                Belrilio.Math.Complex z = 1.0 / (2 * System.Math.PI * point.Frequency * point.Z);
                if (z.Real / z.Imag <= 0)
                    continue;
                list.Add(new MODSClr.MeasureData(point.Frequency, new MODSClr.ComplexC(z.Imag, -z.Real)));
            }
            return list.ToArray();
        }

        /// <summary>
        /// For the sweep under measurement, every update starts a worker thread that runs Match on
        /// the measuring child. For the selected sweep the curve is redrawn at once. Results are
        /// repopulated here only when the selected sweep is not being measured, because Match
        /// repopulates them itself when its child is the selected one.
        /// </summary>
        private void OnSweepUpdatedEvent(object sender, SweepUpdatedEventArgs e)
        {
            if (mMeasuringSweep != null && e.Sweep == mMeasuringSweep)
            {
                new System.Threading.Thread(Match).Start(mMeasuringChild);
            }
            if (e.Sweep == mSelectedSweep)
            {
                GenerateMeasureCurve();
                if (e.Sweep != mMeasuringSweep)
                    PopulateMatchResults();
            }
        }

        /// <summary>
        /// Runs on a worker thread. It counts the usable points into mMatchCount, repopulates the
        /// results through UIThread when the child is the selected one, then saves the child's
        /// file.
        /// </summary>
        private void Match(object param)
        {
            Belrilio300.DataTypes.DFRSweepChild child = (Belrilio300.DataTypes.DFRSweepChild)param;

            MODSClr.MeasureData[] data = GenerateMeasureData(child);
            mMatchCount = data.Length;

            if (child == mSelectedChild)
            {
                this.UIThread(() => PopulateMatchResults());
            }

            child.SweepData.Sweep.Sequence.TestObject.File.Write();
        }

        /// <summary>
        /// Colours a text box by band: below green, from green up to yellow, from yellow up to
        /// orange, and above orange. Equal thresholds, the sentinel or NaN give system colours. A
        /// result exactly equal to OrangeValue matches no branch and keeps the colours it had
        /// before.
        /// </summary>
        private void UpdateMatchResult(double result, Belrilio.ManualControl.Settings.AnalyzingSettings.AnalyzingLevels level, int significantDigits, int maxDecimalDigits, TextBox text)
        {
            string stringResult = (result == mInvalidValue ? "---" : Belrilio.Math.Number.ToString(result, significantDigits, maxDecimalDigits, false, ""));

            if (Number.CheckIfNaN(result))
                stringResult = "---";
            if (stringResult != "---")
            {
                if (level.GreenValue == level.YellowValue && level.GreenValue == level.OrangeValue)
                {
                    text.BackColor = SystemColors.Control;
                    text.ForeColor = SystemColors.ControlText;
                }
                else if (result < level.GreenValue)
                {
                    text.BackColor = Color.FromArgb(157, 222, 88);
                    text.ForeColor = Color.Black;
                }
                else if (result >= level.GreenValue && result < level.YellowValue)
                {
                    text.BackColor = Color.Yellow;
                    text.ForeColor = Color.Black;
                }
                else if (result >= level.YellowValue && result < level.OrangeValue)
                {
                    text.BackColor = Color.FromArgb(255, 128, 0);
                    text.ForeColor = Color.Black;
                }
                else if (result > level.OrangeValue)
                {
                    text.BackColor = Color.FromArgb(220, 0, 0);
                    text.ForeColor = Color.White;
                }

            }
            else
            {
                text.BackColor = SystemColors.Control;
                text.ForeColor = SystemColors.ControlText;
            }
            text.Text = mLine50FreqValue.ToString();
        }

        /// <summary>
        /// Writes "---" for the sentinel or NaN. Otherwise it writes value × conversionFactor,
        /// formatted by Number.ToString with the given digit limits.
        /// </summary>
        public static void UpdateResultText(double value, double conversionFactor,
                                            int significantDigits, int maxDecimalDigits,
                                            System.Windows.Forms.Control text)
        {
            string stringResult = "";

            if (value == mInvalidValue)
                stringResult = "---";
            else
                stringResult = Belrilio.Math.Number.ToString(conversionFactor * value, significantDigits, maxDecimalDigits, false, "");

            if (Number.CheckIfNaN(value))
                stringResult = "---";

            
            text.Text = stringResult;
        }



        /// <summary>
        /// Colours by band, with the top band inclusive: below green is green, then yellow, then
        /// orange, and anything at or above orange is red. With thresholds 0.5, 0.7 and 1.0, a
        /// value of 0.8 is orange and 1.0 is red. NaN or the sentinel gives system colours. The
        /// text is then written by UpdateResultText without scaling.
        /// </summary>
        public static void UpdateMatchResult(double value,
                                     int significantDigits, int maxDecimalDigits,
                                        double green, double yellow, double orange,
                                        Control text)
        {
            if (!Number.CheckIfNaN(value) && value != mInvalidValue)
            {
                if (value < green)
                {
                    text.BackColor = Color.FromArgb(157, 222, 88);
                    text.ForeColor = Color.Black;
                }
                else if (value >= green && value < yellow)
                {
                    text.BackColor = Color.Yellow;
                    text.ForeColor = Color.Black;
                }
                else if (value >= yellow && value < orange)
                {
                    text.BackColor = Color.FromArgb(255, 128, 0);
                    text.ForeColor = Color.Black;
                }
                else if (value >= orange)
                {

                    text.BackColor = Color.FromArgb(220, 0, 0);
                    text.ForeColor = Color.White;
                }
            }
            else
            {
                text.BackColor = SystemColors.Control;
                text.ForeColor = SystemColors.ControlText;
            }
            UpdateResultText(value, 1, significantDigits, maxDecimalDigits, text);
        }

        /// <summary>
        /// Selects which interpolated value and threshold set UpdateMatchResult1 uses: the line
        /// frequency with _TD, 15 with _TD_1 and 1 with _TD_01.
        /// </summary>
        private enum MatchIndex
        {
            FreqNet,
            Freq15,
            Freq1
        }

        /// <summary>
        /// Reads the stored coolant selection, which is whatever the last GetSelectedInsulationType
        /// or findCorrectInsulationTypeForActivationEnergy call set.
        /// </summary>
        private void UpdateMatchResult1(MatchIndex index,
                                     int significantDigits, int maxDecimalDigits, Control text)
        {
            int insTypeIndex = 0;
            insTypeIndex = Belrilio300.DataTypes.Coolant1s.GetSelectedInsulationType();
            switch (index)
            {
                case MatchIndex.FreqNet:
                    UpdateMatchResult(mLine50FreqValue,
                                     significantDigits, maxDecimalDigits,
                                        Belrilio300.DataTypes.Coolant1s.Items[insTypeIndex].Green_TD,
                                        Belrilio300.DataTypes.Coolant1s.Items[insTypeIndex].Yellow_TD,
                                        Belrilio300.DataTypes.Coolant1s.Items[insTypeIndex].Orange_TD,
                                        text);
                    break;
                case MatchIndex.Freq15:
                    UpdateMatchResult(mLine15FreqValue,
                                    significantDigits, maxDecimalDigits,
                                        Belrilio300.DataTypes.Coolant1s.Items[insTypeIndex].Green_TD_1,
                                        Belrilio300.DataTypes.Coolant1s.Items[insTypeIndex].Yellow_TD_1,
                                        Belrilio300.DataTypes.Coolant1s.Items[insTypeIndex].Orange_TD_1,
                                        text);
                    break;
                case MatchIndex.Freq1:
                    UpdateMatchResult(mLine1FreqValue,
                                     significantDigits, maxDecimalDigits,
                                        Belrilio300.DataTypes.Coolant1s.Items[insTypeIndex].Green_TD_01,
                                        Belrilio300.DataTypes.Coolant1s.Items[insTypeIndex].Yellow_TD_01,
                                        Belrilio300.DataTypes.Coolant1s.Items[insTypeIndex].Orange_TD_01,
                                        text);
                    break;
                default:
                    text.BackColor = SystemColors.Control;
                    text.ForeColor = SystemColors.ControlText;
                    text.Text = "???";
                    break;
            }

            return;
        }

        /// <summary>
        /// Maps a result to the translated verdict of its band, using the same bounds as the
        /// private UpdateMatchResult. The sentinel, equal thresholds, or a result exactly at
        /// OrangeValue give "---".
        /// </summary>
        private string GetMatchAssesment(double result, Belrilio.ManualControl.Settings.AnalyzingSettings.AnalyzingLevels level)
        {
            if (result == mInvalidValue)
                return "---";
            if (level.GreenValue == level.YellowValue && level.GreenValue == level.OrangeValue)
                return "---";
            if (result < level.GreenValue)
            {
                return Translate.T(level.GreenText);
            }
            else if (result >= level.GreenValue && result < level.YellowValue)
            {
                return Translate.T(level.YellowText);
            }
            else if (result >= level.YellowValue && result < level.OrangeValue)
            {
                return Translate.T(level.OrangeText);
            }
            else if (result > level.OrangeValue)
            {
                return Translate.T(level.RedText);
            }
            return "---";
        }

        /// <summary>
        /// Formats result × scale and shows "---" for the sentinel or NaN. Text is assigned only
        /// when it differs from what is already shown.
        /// </summary>
        private void UpdateResult(double result, double scale, int significantDigits, Control text)
        {
            string stringResult = (result == mInvalidValue ? "---" : Belrilio.Math.Number.ToString(result * scale, significantDigits, false, ""));

            if (Number.CheckIfNaN(result))
                stringResult = "---";
            if (stringResult == text.Text)
                return;
            else
                text.Text = stringResult;
        }

        /// <summary>
        /// Returns the signed percent deviation from the nameplate value, or NaN for a nameplate of
        /// zero or less. For example, 0.33 against 0.30 gives (0.33 − 0.30) / 0.30 × 100 = 10 %.
        /// </summary>
        public static double GetDeviation(double measuredValue, double nameplateValue)
        {
            if (nameplateValue <= 0)
            {
                return double.NaN;
            }
            return (measuredValue - nameplateValue) / nameplateValue * 100;
        }

        /// <summary>
        /// Rates the absolute deviation, so −6 % and +6 % get the same colour. The red limit is
        /// checked first: with yellowLimit 3 and redLimit 5, 4 % is yellow, exactly 5 % is yellow
        /// and 6 % is red. NaN or the sentinel resets the control to system colours.
        /// </summary>
        public static void UpdateAssesmentColours(Control control, double deviation, double yellowLimit, double redLimit)
        {
            if (Number.CheckIfNaN(deviation) || deviation == mInvalidValue)
            {
                control.BackColor = SystemColors.Control;
                control.ForeColor = SystemColors.ControlText;
                return;
            }
            else if (System.Math.Abs(deviation) > redLimit)
            {
                control.BackColor = Color.FromArgb(220, 0, 0);
                control.ForeColor = Color.White;
            }
            else if (System.Math.Abs(deviation) > yellowLimit)
            {
                control.BackColor = Color.Yellow;
                control.ForeColor = Color.Black;
            }
            else
            {
                control.BackColor = Color.FromArgb(157, 222, 88);
                control.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// Shows the scaled result, then rates how far result × scale deviates from nameplateValue.
        /// A NaN result or nameplate, or a nameplate of zero or less, leaves system colours.
        /// </summary>
        private void UpdateResult(double result, double nameplateValue,
                                  double scale, int significantDigits,
                                  double yellowLimit, double redLimit,
                                  Control text)
        {
            UpdateResult(result, scale, significantDigits, text);

            if (Number.CheckIfNaN(result) || Number.CheckIfNaN(nameplateValue) || nameplateValue <= 0)
            {
                // unknown results
                text.BackColor = SystemColors.Control;
                text.ForeColor = SystemColors.ControlText;
                return;
            }
            double deviation = GetDeviation(result * scale, nameplateValue);
            // Assessment is based on deviation from nameplate values
            UpdateAssesmentColours(text, deviation, yellowLimit, redLimit);
        }

        private void OnMatchUpdateTick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Rebuilds both curves for mSelectedChild under the current DF/PF choice and sets the axis
        /// label to match. It then interpolates the raw line-frequency value and capacitance. The
        /// shifted line, 15 and 1 values keep their old contents when they cannot be bracketed,
        /// which is why RefreshSelected resets them to the sentinel before calling this method.
        /// </summary>
        private void GenerateMeasureCurve()
        {
            // Cleared first, so shifted frequencies from the previous child cannot mix with the
            // new ones.
            freqCordinates.Clear();
            mCurve.Visible = true;
            mTmpCurve.Visible = true;

            mCurve.RemoveAll();
            mTmpCurve.RemoveAll();
            mCurve.Name = (Translate.T("Measured") + " - " + Belrilio.ManualControl.Settings.Settings.TanDPFSel);
            GraphAxis ax = graphControl2.Graph.GetAxis(GraphAxis.PositionEnum.Left);
            mTmpCurve.Name = (Translate.T("ITC1") + " - " + Belrilio.ManualControl.Settings.Settings.TanDPFSel);


            switch (Belrilio.ManualControl.Settings.Settings.TanDPFSel)
            {
                case "%DF":
                    ax.Label = Translate.T("%DF");
                    break;
                case "%PF":
                    ax.Label = Translate.T("%PF");
                    break;
                case "%TD":
                    ax.Label = Translate.T("%TD");
                    break;
            }

            // The fields are passed by ref, so the static helper writes the curves and
            // interpolated values straight into this control's state.
            GenerateCurveData(ref mSelectedChild, ref mCurve, ref mTmpCurve, ref mLine50FreqValue, ref mLine15FreqValue, ref mLine1FreqValue, ref freqCordinates);
            graphControl2.Graph.RedrawGraph();

            double dummy = double.NaN;

            // Interpolates from the raw measured points at Settings.ITCFreq; the temperature
            // output is discarded.
            GetValuesAtFreq(ref mLineFreqValue, ref mLineFreqCap, ref mResultsLF, ref dummy ,Settings.Settings.ITCFreq, mSelectedChild);
        }

        /// <summary>
        /// Brackets freq between selectedPoint, the highest measured frequency at or below it, and
        /// previousPoint, the lowest at or above it, then interpolates between them on a log scale.
        /// For points at 40 and 60 with freq 50, selectedPoint is 40 and previousPoint is 60. A
        /// point chosen as selectedPoint skips the upper test in the same pass, so an exact hit
        /// still needs a point above freq. Without both neighbours the outputs become the sentinel
        /// and a plain heading.
        /// </summary>
        public static void GetValuesAtFreq(ref double freqValue, ref double freqCap, 
                                            ref string resultsLF, ref double temperature, 
                                            double freq, Belrilio300.DataTypes.DFRSweepChild child)
        {
            MODSClr.MeasureData selectedPoint = null;
            MODSClr.MeasureData previousPoint = null;
            Belrilio300.DataTypes.MatchSettings previousMatch = (Belrilio300.DataTypes.MatchSettings)child.Generic.GetValue("MODS", new Belrilio300.DataTypes.MatchSettings());

            foreach (Belrilio300.DataTypes.DFRMeasPoint point in child.Points)
            {
                Belrilio.Math.Complex z = Belrilio.Math.Formulas.CalculateComplexCFromZ(point.Frequency, point.Z);
                // Stored as (Imag, −Real), matching GenerateMeasureData.
                MODSClr.MeasureData newPoint = new MODSClr.MeasureData(point.Frequency, new MODSClr.ComplexC(z.Imag, -z.Real));

                if (newPoint.freq <= freq)
                {
                    if (selectedPoint == null || selectedPoint.freq < newPoint.freq)
                    {
                        selectedPoint = newPoint;
                        continue;
                    }
                }
                if (newPoint.freq >= freq)
                {
                    if (previousPoint == null || previousPoint.freq > newPoint.freq)
                        previousPoint = newPoint;
                }
            }

            if (previousPoint == null || selectedPoint == null)
            {
                freqValue = mInvalidValue;
                freqCap = mInvalidValue;
                resultsLF = Translate.T("Results");
                if (previousMatch == null)
                {
                    temperature = double.NaN;
                }
                else
                {
                    temperature = previousMatch.Temperature;
                }
            }
            else
            {

                // Rotated back to (−im, re) before tan delta or PF is computed from the complex
                // capacitance.
                Belrilio.Math.Complex tmp = new Belrilio.Math.Complex(-previousPoint.complexc.im, previousPoint.complexc.re);
                Belrilio.Math.Complex tmp1 = new Belrilio.Math.Complex(-selectedPoint.complexc.im, selectedPoint.complexc.re);


                // %DF and %TD give the tan-delta ratio and any other setting gives the power
                // factor. Unlike the curve values, this result is not multiplied by 100.
                double m = (Belrilio.ManualControl.Settings.Settings.TanDPFSel == "%DF" || Belrilio.ManualControl.Settings.Settings.TanDPFSel == "%TD" ? Belrilio.Math.Formulas.CalculateTanDeltaFromComplexC(tmp) : Belrilio.Math.Formulas.CalculatePowerFactorFromComplexC(tmp));
                double t = (Belrilio.ManualControl.Settings.Settings.TanDPFSel == "%DF" || Belrilio.ManualControl.Settings.Settings.TanDPFSel == "%TD" ? Belrilio.Math.Formulas.CalculateTanDeltaFromComplexC(tmp1) : Belrilio.Math.Formulas.CalculatePowerFactorFromComplexC(tmp1));

                freqValue = Belrilio.Math.LogInterpolate.Interpolate(previousPoint.freq, m, selectedPoint.freq, t, freq);
                // Capacitance is interpolated from the stored real component.
                freqCap = LogInterpolate.Interpolate(previousPoint.freq, previousPoint.complexc.re, selectedPoint.freq, selectedPoint.complexc.re, freq);

                if (previousMatch == null)
                {
                    resultsLF = Translate.T("Results @ {0}Hz", freq);
                    temperature = double.NaN;
                }
                else
                {
                    resultsLF = Translate.T("Results @ {0}Hz, {1}°C", freq, previousMatch.Temperature.ToString());
                    temperature = previousMatch.Temperature;

                }
            }
        }

        /// <summary>
        /// For each point, the DF/PF ratio as a percent is plotted at the measured frequency on
        /// curve and at the 20 °C-shifted frequency on tmpCurve; the shifted point is also recorded
        /// in freqCordinates. If TanDPFSel is not %PF, %TD or %DF, the plotted value is 0. The
        /// line, 15 and 1 values are then interpolated from the nearest keys strictly above and
        /// below each target.
        /// </summary>
        public static void GenerateCurveData(ref Belrilio300.DataTypes.DFRSweepChild selectedChild, ref GraphCurve curve, ref GraphCurve tmpCurve,
                                          ref double line50FreqValue, ref double line15FreqValue, ref double line1FreqValue,
                                             ref Dictionary<double, double> freqCordinates)
        {


            if (selectedChild != null)
            {
                foreach (Belrilio300.DataTypes.DFRMeasPoint point in selectedChild.Points)
                {
                    Belrilio.Math.Complex z = Belrilio.Math.Formulas.CalculateComplexCFromZ(point.Frequency, point.Z);
                    double model = 0;
                    switch (Belrilio.ManualControl.Settings.Settings.TanDPFSel)
                    {
                        case "%PF":
                            model = Belrilio.Math.Formulas.CalculatePowerFactorFromComplexC(z);
                            break;
                            case "%TD":
                            case "%DF":
                            model = Belrilio.Math.Formulas.CalculateTanDeltaFromComplexC(z);
                            break;
                    }

                    curve.AddXY(point.Frequency, model*100);

                    // Called for every point. It re-derives and stores the coolant selection,
                    // whose activation energy drives the frequency shift.
                    findCorrectInsulationTypeForActivationEnergy();
                    int index = Belrilio300.DataTypes.Coolant1s.GetSelectedInsulationType();
                    double actEnergy = Belrilio300.DataTypes.Coolant1s.Items[index].ActivationEnergy;

                    // The child must carry a MODS match settings generic; its Temperature is the
                    // measurement temperature the shift starts from.
                    Belrilio300.DataTypes.MatchSettings tempsettings = selectedChild.GetGeneric("MODS") as Belrilio300.DataTypes.MatchSettings;
                    double cordianteAt500 = GetFreDepOnTemp(point.Frequency, actEnergy, tempsettings.Temperature, 20);
                    tmpCurve.AddXY(cordianteAt500, model*100);
                    try
                    {
                        // Two points that shift to the same frequency make Add throw. The catch
                        // keeps the first value.
                        freqCordinates.Add(cordianteAt500, model*100);

                    }
                    catch { };
                }

                // When one side has no key, First throws and the catch leaves line50FreqValue at
                // its incoming value. The 15 and 1 blocks below behave the same way.
                try
                {
                    // Keys equal to the target are excluded by the strict comparisons. With
                    // ITCFreq 50 and keys 40 and 63, x2 is 63 and x1 is 40, and the value is
                    // interpolated at 50.
                    var x2 = freqCordinates.Where(x => x.Key > Belrilio.ManualControl.Settings.Settings.ITCFreq).OrderBy(x => x.Key).First().Key;
                    double y2;
                    freqCordinates.TryGetValue(x2, out y2);

                    var x1 = freqCordinates.Where(x => x.Key < Belrilio.ManualControl.Settings.Settings.ITCFreq).OrderByDescending(x => x.Key).First().Key;
                    double y1;
                    freqCordinates.TryGetValue(x1, out y1);

                    line50FreqValue = LogInterpolate.Interpolate(x2, y2, x1, y1, Belrilio.ManualControl.Settings.Settings.ITCFreq);
                }
                catch
                {
                }


                try
                {
                    var x2 = freqCordinates.Where(x => x.Key > 15).OrderBy(x => x.Key).First().Key;
                    double y2;
                    freqCordinates.TryGetValue(x2, out y2);

                    var x1 = freqCordinates.Where(x => x.Key < 15).OrderByDescending(x => x.Key).First().Key;
                    double y1;
                    freqCordinates.TryGetValue(x1, out y1);

                    line15FreqValue = LogInterpolate.Interpolate(x2, y2, x1, y1, 15);
                }
                catch
                {
                }


                try
                {
                    var x2 = freqCordinates.Where(x => x.Key > 1).OrderBy(x => x.Key).First().Key;
                    double y2;
                    freqCordinates.TryGetValue(x2, out y2);

                    var x1 = freqCordinates.Where(x => x.Key < 1).OrderByDescending(x => x.Key).First().Key;
                    double y1;
                    freqCordinates.TryGetValue(x1, out y1);

                    line1FreqValue = LogInterpolate.Interpolate(x2, y2, x1, y1, 1);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Shifts a frequency between temperatures as f · exp(−E · 1.6022E-19 / 1.3809E-23 · (1 /
        /// (273.15 + to) − 1 / (273.15 + from))). Equal temperatures return freq1 unchanged. With
        /// from = 40 and to = 20 the bracket is positive, so for a positive E the frequency moves
        /// down.
        /// </summary>
        public static double GetFreDepOnTemp(double freq1, double actEnergy, double fromTemp, double toTemp)
        {
            return freq1 * System.Math.Exp(-actEnergy * 1.6022E-19 / 1.3809E-23 * (1 / (273.15 + toTemp) - 1 / (273.15 + fromTemp)));
        }

        /// <summary>
        /// Uses the activation energy of the coolant found for the test browser's selected child
        /// and the child's MODS temperature, and shifts to 20 °C.
        /// </summary>
        public static double GetFreDepOnTemp(double freq1, Belrilio300.DataTypes.DFRSweepChild child)
        {
            findCorrectInsulationTypeForActivationEnergy();
            int index = Belrilio300.DataTypes.Coolant1s.GetSelectedInsulationType();
            double actEnergy = Belrilio300.DataTypes.Coolant1s.Items[index].ActivationEnergy;

            Belrilio300.DataTypes.MatchSettings tempsettings = child.GetGeneric("MODS") as Belrilio300.DataTypes.MatchSettings;
            return GetFreDepOnTemp(freq1, actEnergy, tempsettings.Temperature, 20);
        }

        private double GetFreDepOnTemp(double freq1)
        {
            return GetFreDepOnTemp(freq1, mSelectedChild);
        }

        /// <summary>
        /// Performs the same lookup as GetSelectedInsulationType, but takes the child from the test
        /// browser's current selection instead of a parameter. It also stores the index it finds as
        /// the global selection, and returns 0 for one bushing or fewer.
        /// </summary>
        public static int findCorrectInsulationTypeForActivationEnergy()
        {
            int index = 0;
            Belrilio300.DataTypes.Bushings bushing = null;
            try
            {
                bushing = AppCore.GetBushings();
            }
            catch
            {

            }
            try
            {
                if (bushing.Items.Count > 1)
                {
                    string childName = null;
                    try
                    {
                        childName = AppCore.testBrowser.browserController.SelectedFile.Selected.SelectedChild.Name;
                        int i2 = childName.IndexOf('-');
                        if (i2 > 0)
                        {
                            childName = childName.Substring(0, i2);
                        }
                    }
                    catch
                    {
                        //ignore, default coolant is selected
                    }
                    if (bushing != null)
                    {

                        if (bushing.Items.Count > 1)
                        {
                            for (int i = 0; i < bushing.Items.Count; i++)
                            {
                                Belrilio300.DataTypes.Bushing temp = bushing.Items[i];

                                if (temp.Name == childName.Trim())
                                {
                                    index = CheckInsulationType(temp.InsulationTyp, Belrilio300.DataTypes.Coolant1s.Items);
                                    Belrilio300.DataTypes.Coolant1s.SetSelectedInsulationType(index);
                                }
                            }
                        }
                    }
                    else
                    {
                        index = Belrilio300.DataTypes.Coolant1s.GetSelectedInsulationType();
                    }
                }
            }
            catch
            {
                index = Belrilio300.DataTypes.Coolant1s.GetSelectedInsulationType();
            }
            return index;
        }

        /// <summary>
        /// Fills mCurveModel from the MODS model at the selected child's frequencies. With fewer
        /// than 11 points every match result becomes the sentinel. A stored frequency-range
        /// override adds a shaded band to the frequency axis. When the match error exceeds the
        /// quality orange level, only the error is kept; otherwise moisture, conductivity and DF/PF
        /// at 20 °C are derived.
        /// </summary>
        private void GenerateModelCurve()
        {
            lock (mCurveModel)
            {
                mCurveModel.RemoveAll();
                mCurveModel.Visible = false;
                GraphAxis axis = graphControl2.Graph.GetAxis(GraphAxis.PositionEnum.Bottom);
                // Removes the range band left by a previous child before a new one may be added.
                axis.DelRange(0);
                if (mSelectedChild.Points.Count < 11)
                {
                    mMatchDFat20C = mInvalidValue;
                    mMatchPFat20C = mInvalidValue;
                    mMatchMoist = mInvalidValue;
                    mMatchOil20C = mInvalidValue;
                    mMatchError = mInvalidValue;
                }
                else
                {
                    List<double> freqList = new List<double>();
                    foreach (Belrilio300.DataTypes.DFRMeasPoint point in mSelectedChild.Points)
                    {
                        freqList.Add(point.Frequency);
                    }
                    Belrilio300.DataTypes.DFRSettings measSettings = (Belrilio300.DataTypes.DFRSettings)mSelectedSweep.Settings;

                    Belrilio300.DataTypes.MatchSettings matchSettings = mSelectedChild.Generic.GetValue("MODS", new Belrilio300.DataTypes.MatchSettings()) as Belrilio300.DataTypes.MatchSettings;
                    if (matchSettings.FreqRange.Override && !Number.CheckIfNaN(matchSettings.FreqRange.Min) && !Number.CheckIfNaN(matchSettings.FreqRange.Max))
                    {
                        axis.AddRange(matchSettings.FreqRange.Min, matchSettings.FreqRange.Max, Color.FromArgb(200, 230, 255), false);
                    }

                    int material = Belrilio300.DataTypes.MaterialRouter.MaterialIndex(matchSettings.Material1);
                    MODSClr.ModelData[] model = null;
                    // The shared MODS engine is called under AppCore's MODSLock.
                    lock (AppCore.Application.MODSLock)
                    {
                        model = AppCore.Application.MODS.CalculateModel(freqList.ToArray(), matchSettings.X, matchSettings.Y, material, matchSettings.Temperature, matchSettings.Moisture, 0, matchSettings.Material2.Permitivity, matchSettings.Conductivity);
                    }
                    foreach (MODSClr.ModelData m in model)
                    {
                        Belrilio.Math.Complex eps = new Belrilio.Math.Complex(m.epsilon.im, m.epsilon.re);
                        mCurveModel.AddXY(m.freq, (Belrilio.ManualControl.Settings.Settings.TanDPFSel == "%DF"|| Belrilio.ManualControl.Settings.Settings.TanDPFSel == "%TD"
                        ? Belrilio.Math.Formulas.CalculateTanDeltaFromComplexC(eps)
                        : Belrilio.Math.Formulas.CalculatePowerFactorFromComplexC(eps)) * 100);
                    }
                    mCurveModel.Name = Translate.T("Modeled") + " - " + Belrilio.ManualControl.Settings.Settings.TanDPFSel;
                    mCurveModel.Visible = true;

                    if (matchSettings.Error > mAnalysisSetting.Quality.OrangeValue)
                    {
                        mMatchDFat20C = mInvalidValue;
                        mMatchPFat20C = mInvalidValue;
                        mMatchMoist = mInvalidValue;
                        mMatchOil20C = mInvalidValue;
                        mMatchError = matchSettings.Error;
                    }
                    else
                    {
                        MODSClr.ModelData[] mm1 = AppCore.Application.MODS.CalculateModel(new double[] { Belrilio.ManualControl.Settings.Settings.ITCFreq }, matchSettings.X, matchSettings.Y, material, matchSettings.Temperature, matchSettings.Moisture, 0, matchSettings.Material2.Permitivity, matchSettings.Conductivity);
                        // k1 rescales conductivity from the match temperature to 293.15 K (20 °C),
                        // and k2 rescales it to 298.15 K (25 °C), using the same exponential form
                        // as GetFreDepOnTemp. At a match temperature of 20 °C, k1 is 1.
                        double k1 = System.Math.Exp(-matchSettings.Material2.ActivationEnergy * 1.6022E-19 / 1.3809E-23 * (1 / 293.15 - 1 / (273.15 + matchSettings.Temperature)));
                        MODSClr.ModelData[] mm3 = AppCore.Application.MODS.CalculateModel(new double[] { Belrilio.ManualControl.Settings.Settings.ITCFreq }, matchSettings.X, matchSettings.Y, material, 20, matchSettings.Moisture, 0, matchSettings.Material2.Permitivity, matchSettings.Conductivity * k1);
                        double k2 = System.Math.Exp(-matchSettings.Material2.ActivationEnergy * 1.6022E-19 / 1.3809E-23 * (1 / 298.15 - 1 / (273.15 + matchSettings.Temperature)));

                        mMatchError = matchSettings.Error;
                        // Moisture is unavailable when X and Y are both 0. The conductivity result
                        // is unavailable when either of them is 1.
                        mMatchMoist = matchSettings.X == 0 && matchSettings.Y == 0 ? mInvalidValue : matchSettings.Moisture;
                        mMatchOil20C = matchSettings.X == 1 || matchSettings.Y == 1 ? mInvalidValue : matchSettings.Conductivity * k2 * 1E+12;

                        if (Number.CheckIfNaN(mLineFreqValue))
                        {
                            mMatchPFat20C = mInvalidValue;
                            mMatchPFat20C = mInvalidValue;
                        }
                        else
                        {
                            Belrilio.Math.Complex epsilonC = new Belrilio.Math.Complex(mm3[0].epsilon.im, mm3[0].epsilon.re);
                            Belrilio.Math.Complex epsilonMea = new Belrilio.Math.Complex(mm1[0].epsilon.im, mm1[0].epsilon.re);
                            // DF and PF at 20 °C scale the measured line-frequency value by the
                            // ratio of the modeled value at 20 °C to the modeled value at the
                            // match temperature, then multiply by 100.
                            mMatchDFat20C = Belrilio.Math.Formulas.CalculateTanDeltaFromComplexC(epsilonC) / Belrilio.Math.Formulas.CalculateTanDeltaFromComplexC(epsilonMea) * mLineFreqValue * 100;
                            mMatchPFat20C = Belrilio.Math.Formulas.CalculatePowerFactorFromComplexC(epsilonC) / Belrilio.Math.Formulas.CalculatePowerFactorFromComplexC(epsilonMea) * mLineFreqValue * 100;
                        }
                    }
                }
            }
            graphControl2.Graph.RedrawGraph();
        }

        /// <summary>
        /// Re-applies the enabled state from mMeasured; this handler does not change mMeasured
        /// itself.
        /// </summary>
        private void OnMeasFinishedEvent(object sender, SoltaVia.MeasFinishedEventArgs e)
        {
            mSettingsSkin.comboMode.UIThread(() => mSettingsSkin.comboMode.Enabled = !mMeasured);
            mSettingsSkin.textVoltage.UIThread(() => mSettingsSkin.textVoltage.Enabled = !mMeasured);
            mSettingsSkin.comboStopFreq.UIThread(() => mSettingsSkin.comboStopFreq.Enabled = !mMeasured);
        }

        private void OnMeasMethodEvent(object sender, SoltaVia.MeasMethodEventArgs e)
        {
        }

        /// <summary>
        /// Runs Match for any measuring child. If the measuring sweep is the selected one, the
        /// match and line-frequency results return to the sentinel, the inputs are locked, and the
        /// curve and table are rebuilt.
        /// </summary>
        private void OnMeasStartedEvent(object sender, SoltaVia.MeasStartedEventArgs e)
        {
            if (mMeasuringChild != null)
            {
                new System.Threading.Thread(Match).Start(mMeasuringChild);
            }

            if (mMeasuringSweep == mSelectedSweep)
            {
                mResultsLF = "Results";
                mMatchCount = 0;
                mMatchMoist = mInvalidValue;
                mMatchError = mInvalidValue;
                mMatchDFat20C = mInvalidValue;
                mMatchPFat20C = mInvalidValue;
                mMatchOil20C = mInvalidValue;
                mLineFreqValue = mInvalidValue;
                mLineFreqCap = mInvalidValue;
                mSettingsSkin.comboMode.UIThread(() => mSettingsSkin.comboMode.Enabled = false);
                mSettingsSkin.textVoltage.UIThread(() => mSettingsSkin.textVoltage.Enabled = false);
                mSettingsSkin.comboStopFreq.UIThread(() => mSettingsSkin.comboStopFreq.Enabled = false);
                this.UIThread(() => { GenerateMeasureCurve(); PopulateMatchResults(); });
            }
        }

        

        public IControlSettingsSkin SettingsSkin
        {
            get { return mSettingsSkin; }
        }

        public string Caption
        {
            get { return Translate.T("DFR-ITC1"); }
        }

        /// <summary>
        /// The setter enables or disables the mode, voltage and stop-frequency inputs through
        /// UIThread.
        /// </summary>
        public bool Measured
        {
            get { return mMeasured; }
            set
            {
                mMeasured = value;
                mSettingsSkin.comboMode.UIThread(() => mSettingsSkin.comboMode.Enabled = !mMeasured);
                mSettingsSkin.textVoltage.UIThread(() => mSettingsSkin.textVoltage.Enabled = !mMeasured);
                mSettingsSkin.comboStopFreq.UIThread(() => mSettingsSkin.comboStopFreq.Enabled = !mMeasured);

            }
        }

        /// <summary>
        /// Write-only. A non-DFR child leaves mMeasuringChild null, but mMeasuringSweep is still
        /// taken from it. The heading reads "Preliminary analysis results" when the measuring child
        /// is the selected one. Whenever the last match error exceeds the quality orange level,
        /// "Measurement not suited for modeling" replaces that text and flashes.
        /// </summary>
        public Belrilio300.DataTypes.SweepChild MeasuringChild
        {
            set
            {
                mMeasuringChild = value as Belrilio300.DataTypes.DFRSweepChild;
                mMeasuringSweep = value != null ? value.SweepData.Sweep : null;
                string s = Translate.T("Analysis results");
                bool textFlash = false;
                if (mMeasuringChild == mSelectedChild && value != null)
                {
                    s = Translate.T("Preliminary analysis results");
                }
                if (mMatchError != mInvalidValue && mMatchError > mAnalysisSetting.Quality.OrangeValue)
                {
                    s = Translate.T("Measurement not suited for modeling");
                    textFlash = true;
                }

                FormExtensions.UIThread(tableLayoutPanelBushingsNameplateAnalysis.getAnalysisControl(), new MethodInvoker(() => { tableLayoutPanelBushingsNameplateAnalysis.getAnalysisControl().Text = s; }));
                FormExtensions.UIThread(tableLayoutPanelBushingsNameplateAnalysis.getAnalysisControl(), (() => { tableLayoutPanelBushingsNameplateAnalysis.getAnalysisControl().TextFlashing = textFlash; }));
            }
        }

        /// <summary>
        /// Write-only. Only a DFR child triggers RefreshSelected; a null value clears both fields
        /// without refreshing the display.
        /// </summary>
        public Belrilio300.DataTypes.SweepChild SelectedChild
        {
            set
            {
                mSelectedChild = value as Belrilio300.DataTypes.DFRSweepChild;
                mSelectedSweep = (value != null ? value.SweepData.Sweep : null);
                if (mSelectedChild != null)
                    RefreshSelected();
            }
        }

        public Belrilio300.DataTypes.MeasureSettings MeasureSettings
        {
            get { return mMeasureSettings; }
        }

        /// <summary>
        /// Draws the graph into the given Graphics through its device context. ReleaseHdc must
        /// follow GetHdc before the Graphics is used again.
        /// </summary>
        public void DrawExportGraph(System.Drawing.Graphics graphics, Belrilio300.DataTypes.SweepChild child, int width, int height, int index)
        {
            IntPtr graphicsHandle = graphics.GetHdc();
            graphControl2.Graph.Draw(graphicsHandle, width, height);
            graphics.ReleaseHdc(graphicsHandle);
        }

        /// <summary>
        /// Exports the selected child's name and temperature, the table values, the graph and the
        /// sweep settings. It then exports the three threshold sets of the stored coolant selection
        /// and the capacitance and DF/PF changes against the nameplate. Nothing is exported without
        /// a selected child.
        /// </summary>
        public void ExportReport(ReportGenerator.Generator generator)
        {
            if (mSelectedChild == null)
                return;
            Belrilio300.DataTypes.MatchSettings match = (Belrilio300.DataTypes.MatchSettings)mSelectedChild.Generic.GetValue("MODS", new Belrilio300.DataTypes.MatchSettings());
            if (mSelectedChild != null)
            {
                generator.AddParameter("SelectedSweep.ITC1.Name", mSelectedChild.Name);
            }
            generator.AddParameter("SelectedSweep.Moisture.MatchResult.Moisture.Temperature", match.Temperature.ToString());
            generator.AddParameter("SelectedSweep.ITC1.FreqFactor", tableLayoutPanelBushingsNameplateAnalysis.GetDF50());
            generator.AddParameter("SelectedSweep.ITC1.FreqCap", tableLayoutPanelBushingsNameplateAnalysis.GetCap50());
            generator.AddParameter("SelectedSweep.ITC1.MatchDFPFat20C", tableLayoutPanelBushingsNameplateAnalysis.GetAnalysisDFNet20Control().Text);
            generator.AddParameter("SelectedSweep.ITC1.1", textOilDummy.Text);
            generator.AddPicture("SelectedSweep.ITC1.Graph", 634, new ReportGenerator.PicturePainter((System.Drawing.Graphics graphics, int width, int height, int index) => { this.DrawExportGraph(graphics, mSelectedChild, width, height, index); }));

            Belrilio300.DataTypes.MeasurementObject mobj = Belrilio300.DataTypes.MeasurementObject.ObjectFromId(mSelectedSweep.ObjectTypeId);
            generator.AddParameter("SelectedSweep.ITC1.SweepSettings.TestMode", mobj.GetTestMode(mSelectedSweep.Settings.TestModeId).name);
            generator.AddParameter("SelectedSweep.ITC1.SweepSettings.StopFrequency", (mSelectedSweep.Settings as Belrilio300.DataTypes.DFRSettings).StopFrequency.ToString());

            // Reloads the coolant list from Coolant1s.xml under the application data path before
            // the thresholds are read.
            Belrilio300.DataTypes.Coolant1s.LoadCoolant1s(Helpers.GetAppDataPath() + "\\Coolant1s.xml");
            int index = Belrilio300.DataTypes.Coolant1s.GetSelectedInsulationType();

            ColorTextValue green, yellow, orange, red, green1, yellow1, orange1, red1, green2, yellow2, orange2, red2;

            string unit = "%";

            // For each band, mValue holds the range text and mText the translated verdict; they
            // are exported as <Band>Value and <Band>Text. Names without a digit use _TD, names
            // with "1" use _TD_1 and names with "2" use _TD_01.
            green.mValue = "< " + Number.ToString(Belrilio300.DataTypes.Coolant1s.Items[index].Green_TD, 2, false, "") + " " + unit;
            generator.AddParameter("SelectedSweep.ITC1.GreenValue", green.mValue);
            green.mText = Translate.T(Belrilio300.DataTypes.Coolant1s.Items[index].GreenText_TD);
            generator.AddParameter("SelectedSweep.ITC1.GreenText", green.mText);

            yellow.mValue = Number.ToString(Belrilio300.DataTypes.Coolant1s.Items[index].Green_TD, 2, false, "") + " - " + Number.ToString(Belrilio300.DataTypes.Coolant1s.Items[index].Yellow_TD, 2, false, "") + " " + unit;
            generator.AddParameter("SelectedSweep.ITC1.YellowValue", yellow.mValue);
            yellow.mText = Translate.T(Belrilio300.DataTypes.Coolant1s.Items[index].YellowText_TD);
            generator.AddParameter("SelectedSweep.ITC1.YellowText", yellow.mText);

            orange.mValue = Number.ToString(Belrilio300.DataTypes.Coolant1s.Items[index].Yellow_TD, 2, false, "") + " - " + Number.ToString(Belrilio300.DataTypes.Coolant1s.Items[index].Orange_TD, 2, false, "") + " " + unit;
            generator.AddParameter("SelectedSweep.ITC1.OrangeValue", orange.mValue);
            orange.mText = Translate.T(Belrilio300.DataTypes.Coolant1s.Items[index].OrangeText_TD);
            generator.AddParameter("SelectedSweep.ITC1.OrangeText", orange.mText);

            red.mValue = "> " + Number.ToString(Belrilio300.DataTypes.Coolant1s.Items[index].Orange_TD, 2, false, "") + " " + unit;
            generator.AddParameter("SelectedSweep.ITC1.RedValue", red.mValue);
            red.mText = Translate.T(Belrilio300.DataTypes.Coolant1s.Items[index].RedText_TD);
            generator.AddParameter("SelectedSweep.ITC1.RedText", red.mText);

            green1.mValue = "< " + Number.ToString(Belrilio300.DataTypes.Coolant1s.Items[index].Green_TD_1, 2, false, "") + " " + unit;
            generator.AddParameter("SelectedSweep.ITC1.Green1Value", green1.mValue);
            green1.mText = Translate.T(Belrilio300.DataTypes.Coolant1s.Items[index].GreenText_TD_1);
            generator.AddParameter("SelectedSweep.ITC1.Green1Text", green1.mText);

            yellow1.mValue = Number.ToString(Belrilio300.DataTypes.Coolant1s.Items[index].Green_TD_1, 2, false, "") + " - " + Number.ToString(Belrilio300.DataTypes.Coolant1s.Items[index].Yellow_TD_1, 2, false, "") + " " + unit;
            generator.AddParameter("SelectedSweep.ITC1.Yellow1Value", yellow1.mValue);
            yellow1.mText = Translate.T(Belrilio300.DataTypes.Coolant1s.Items[index].YellowText_TD_1);
            generator.AddParameter("SelectedSweep.ITC1.Yellow1Text", yellow1.mText);

            orange1.mValue = Number.ToString(Belrilio300.DataTypes.Coolant1s.Items[index].Yellow_TD_1, 2, false, "") + " - " + Number.ToString(Belrilio300.DataTypes.Coolant1s.Items[index].Orange_TD_1, 2, false, "") + " " + unit;
            generator.AddParameter("SelectedSweep.ITC1.Orange1Value", orange1.mValue);
            orange1.mText = Translate.T(Belrilio300.DataTypes.Coolant1s.Items[index].OrangeText_TD_1);
            generator.AddParameter("SelectedSweep.ITC1.Orange1Text", orange1.mText);

            red1.mValue = "> " + Number.ToString(Belrilio300.DataTypes.Coolant1s.Items[index].Orange_TD_1, 2, false, "") + " " + unit;
            generator.AddParameter("SelectedSweep.ITC1.Red1Value", red1.mValue);
            red1.mText = Translate.T(Belrilio300.DataTypes.Coolant1s.Items[index].RedText_TD_1);
            generator.AddParameter("SelectedSweep.ITC1.Red1Text", red1.mText);

            green2.mValue = "< " + Number.ToString(Belrilio300.DataTypes.Coolant1s.Items[index].Green_TD_01, 2, false, "") + " " + unit;
            generator.AddParameter("SelectedSweep.ITC1.Green2Value", green2.mValue);
            green2.mText = Translate.T(Belrilio300.DataTypes.Coolant1s.Items[index].GreenText_TD_01);
            generator.AddParameter("SelectedSweep.ITC1.Green2Text", green2.mText);

            yellow2.mValue = Number.ToString(Belrilio300.DataTypes.Coolant1s.Items[index].Green_TD_01, 2, false, "") + " - " + Number.ToString(Belrilio300.DataTypes.Coolant1s.Items[index].Yellow_TD_01, 2, false, "") + " " + unit;
            generator.AddParameter("SelectedSweep.ITC1.Yellow2Value", yellow2.mValue);
            yellow2.mText = Translate.T(Belrilio300.DataTypes.Coolant1s.Items[index].YellowText_TD_01);
            generator.AddParameter("SelectedSweep.ITC1.Yellow2Text", yellow2.mText);

            orange2.mValue = Number.ToString(Belrilio300.DataTypes.Coolant1s.Items[index].Yellow_TD_01, 2, false, "") + " - " + Number.ToString(Belrilio300.DataTypes.Coolant1s.Items[index].Orange_TD_01, 2, false, "") + " " + unit;
            generator.AddParameter("SelectedSweep.ITC1.Orange2Value", orange2.mValue);
            orange2.mText = Translate.T(Belrilio300.DataTypes.Coolant1s.Items[index].OrangeText_TD_01);
            generator.AddParameter("SelectedSweep.ITC1.Orange2Text", orange2.mText);

            red1.mValue = "> " + Number.ToString(Belrilio300.DataTypes.Coolant1s.Items[index].Orange_TD_1, 2, false, "") + " " + unit;
            red2.mValue = "> " + Number.ToString(Belrilio300.DataTypes.Coolant1s.Items[index].Orange_TD_01, 2, false, "") + " " + unit;
            generator.AddParameter("SelectedSweep.ITC1.Red2Value", red2.mValue);
            red2.mText = Translate.T(Belrilio300.DataTypes.Coolant1s.Items[index].RedText_TD_01);
            generator.AddParameter("SelectedSweep.ITC1.Red2Text", red2.mText);
                

            // Both change values stay "---" unless the child's nameplate is a bushing set. The
            // deviations are computed as in PopulateMatchResults and formatted with a trailing %.
            string cap20 = "---";
            string df20 = "---";

            Belrilio300.DataTypes.SubNameplate subNameplate = GetSubNameplate(mSelectedChild);
            if (mSelectedChild != null && subNameplate != null && subNameplate is Belrilio300.DataTypes.Bushings)
            {
                double nameplateC = double.NaN;
                double nameplatePF = double.NaN;
                GetBushingsNameplateValues(mSelectedChild, ref nameplateC, ref nameplatePF);

                double calcCap20c = 0;
                double calcCap20c_DF = 0;
                ITC1DiagramControl.GetCapAt20C(mSelectedSweep, mSelectedChild,
                                                ref calcCap20c, ref calcCap20c_DF);
                
                double deviation1 = (calcCap20c != mInvalidValue && nameplateC != mInvalidValue
                                    ? GetDeviation(calcCap20c, nameplateC / 1E12)
                                    : mInvalidValue);
                    

                double deviation2 = (mLine50FreqValue != mInvalidValue && nameplatePF != mInvalidValue
                                   ? GetDeviation(mLine50FreqValue, nameplatePF)
                                   : mInvalidValue);

                if ( deviation1 != mInvalidValue)
                    cap20 = string.Format ("{0}%", Number.ToString(deviation1, 3, 1, false, ""));
                if ( deviation2 != mInvalidValue )
                    df20 = string.Format ("{0}%", Number.ToString(deviation2, 3, 1, false, ""));
            }
            
            generator.AddParameter("SelectedSweep.ITC1.CapChange", cap20);
            generator.AddParameter("SelectedSweep.ITC1.DFChange", df20);
        }

        private void GenerateAnalysisSetting(ReportGenerator.Generator generator, string p, Settings.AnalyzingSettings.AnalyzingLevels analyzingLevels)
        {
        }

        /// <summary>
        /// Resets the three shifted values to the sentinel first, so a target that cannot be
        /// bracketed shows "---" rather than a value from the previous child. It then sets the
        /// curve colours, rebuilds the tail frequency list, regenerates the curves and results, and
        /// updates Measured. mSelectedSweep must be set whenever mSelectedChild is.
        /// </summary>
        private void RefreshSelected()
        {
            mLine50FreqValue = mInvalidValue;
            mLine15FreqValue = mInvalidValue;
            mLine1FreqValue = mInvalidValue;
            PopulateAnalysisTable();
            if (mSelectedChild == null)
                return;
            Belrilio300.DataTypes.DFRSettings settings = (Belrilio300.DataTypes.DFRSettings)mSelectedSweep.Settings;
            mCurve.Color = mSelectedChild.Color;
            Color cc = (Color)mCurve.Color;
            mSettingsSkin.color.Color = mSelectedChild.Color;
            mTmpCurve.Color = Color.Red;

            // If the child's colour equals the red of the shifted curve, colours are taken from
            // CurveColor.GetNext until one differs from the shifted curve's current colour.
            if ((Color)mTmpCurve.Color == cc)
            {
                bool done = true;
                while (done)
                {
                    Color c = Belrilio300.DataTypes.CurveColor.GetNext();
                    if ((object)mTmpCurve.Color != (object)c)
                    {
                        mTmpCurve.Color = c;
                        done = false;
                    }
                }
            }


            // Only an unmeasured sweep receives the rebuilt list; a measured sweep keeps the list
            // it was measured with.
            mMeasureSettings.MeasureTail.FrequencyList = Belrilio.ManualControl.Settings.Settings.GetStrippedFrequencyList(settings.StopFrequency);
            if (!mSelectedSweep.MeasureData.IsMeasured)
                mSelectedSweep.MeasureSettings.MeasureTail.FrequencyList = mMeasureSettings.MeasureTail.FrequencyList;
            GenerateMeasureCurve();
            PopulateMatchResults();

            // Setting Measured also locks or unlocks the inputs.
            Measured = mSelectedSweep.MeasureData.IsMeasured;

            tableLayoutPanelBushingsNameplateAnalysis.Visible = true;

        }

        /// <summary>
        /// Returns a random member of KnownColor; system colours are included.
        /// </summary>
        private Color SelectRandomColor()
        {
            Random random = new Random();
            Array values = Enum.GetValues(typeof(KnownColor));

            return Color.FromKnownColor((KnownColor)values.GetValue(random.Next(values.Length)));
        }

        /// <summary>
        /// Sets the line frequency and two measurement parts: an initial Z measurement, then a
        /// single standalone frequency Z sweep. Both use the tail amplitude, and the sweep uses the
        /// tail frequency list, so that list must be current before a measurement starts.
        /// </summary>
        public void PopulateMeasureSettings(SoltaVia.MeasCapabilities capabilities)
        {
            mSelectedSweep.MeasureSettings.FrequencyLine = Belrilio.ManualControl.Settings.Settings.ITCFreq;
            mSelectedSweep.MeasureSettings.Measurements = new Belrilio300.DataTypes.MeasureSettings.MeasurePart[] {
                Belrilio300.DataTypes.MeasureSettings.MeasurePart.CreateInitMeasureZPart(930, mSelectedSweep.MeasureSettings.MeasureTail.Amplitude),
                new Belrilio300.DataTypes.MeasureSettings.MeasurePart() {
                    Method = Belrilio300.DataTypes.MeasureSettings.MeasureMethod.FREQUENCY_Z_SWEEP,
                    Amplitude = mSelectedSweep.MeasureSettings.MeasureTail.Amplitude,
                    FrequencyList = mSelectedSweep.MeasureSettings.MeasureTail.FrequencyList,
                    Repeat = 1,
                    Standalone = true }
            };
        }

        /// <summary>
        /// Throws when the MODS temperature is NaN, the only value not equal to itself, so a
        /// measurement cannot start until a temperature is entered.
        /// </summary>
        public void VerifyStartable(Belrilio300.DataTypes.SweepChild child)
        {
            Belrilio300.DataTypes.MatchSettings match = (Belrilio300.DataTypes.MatchSettings)(child as Belrilio300.DataTypes.DFRSweepChild).Generic.GetValue("MODS", new Belrilio300.DataTypes.MatchSettings());
            if (match.Temperature != (double)match.Temperature)
            {
                throw new System.Exception("Please enter a temperature");
            }
        }

        /// <summary>
        /// Subscribes to measurement and file events. Each call adds another handler, so every call
        /// must be paired with UnregisterEvents.
        /// </summary>
        public void RegisterEvents()
        {            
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

        /// <summary>
        /// With no selected sweep, every result returns to the sentinel, the curves are cleared and
        /// the results are repopulated. Otherwise the sweep's values are copied into the settings
        /// panel with mLoadingSettings set, so the guarded handlers do not write them back.
        /// </summary>
        public void RefreshSettings()
        {
            if (mSelectedSweep == null)
            {
                mResultsLF = "Results";
                mMatchCount = 0;
                mMatchMoist = mInvalidValue;
                mMatchError = mInvalidValue;
                mMatchDFat20C = mInvalidValue;
                mMatchPFat20C = mInvalidValue;
                mMatchOil20C = mInvalidValue;
                mLineFreqValue = mInvalidValue;
                mLineFreqCap = mInvalidValue;
                mCurve.Visible = false;
                mCurveModel.Visible = false;
                mCurve.RemoveAll();
                mCurveModel.RemoveAll();
                {
                GraphAxis gaxis = graphControl2.Graph.GetAxis(GraphAxis.PositionEnum.Bottom);
                gaxis.DelRange(0);
            }

                graphControl2.Graph.RedrawGraph();

                PopulateMatchResults();
                return;
            }

            mLoadingSettings = true;

            Belrilio300.DataTypes.DFRSettings settings = (Belrilio300.DataTypes.DFRSettings)mSelectedSweep.Settings;
            Belrilio300.DataTypes.MatchSettings matchSettings = (Belrilio300.DataTypes.MatchSettings)mSelectedChild.Generic.GetValue("MODS", new Belrilio300.DataTypes.MatchSettings());
            mCurve.Color = mSelectedChild.Color;

            Belrilio300.DataTypes.MeasurementObject mobj = Belrilio300.DataTypes.MeasurementObject.ObjectFromId(mSelectedSweep.ObjectTypeId);
            if (mobj == null)
            {
                mSettingsSkin.comboMode.Tag = null;
                mSettingsSkin.comboMode.Text = "Obj Not Found";
            }
            else
            {
                // The mode flagged first becomes the default Tag. A mode whose id matches the
                // sweep's test mode replaces it and ends the loop. "&" is doubled so the label
                // shows the character instead of treating it as a mnemonic.
                foreach (Belrilio300.DataTypes.MeasurementObject.TestMode mode in mobj.Modes)
                {
                    if (mode.first)
                        mSettingsSkin.comboMode.Tag = mode;
                    if (mode.id == settings.TestModeId)
                    {
                        mSettingsSkin.comboMode.Tag = mode;
                        mSettingsSkin.comboMode.Text = mode.name.Replace("&", "&&");
                        tooltip.SetToolTipTitle(mSettingsSkin.comboMode, mode.name);
                        tooltip.SetToolTip(mSettingsSkin.comboMode, Belrilio300.DataTypes.MeasureSettings.ConfigToNiceString(mode.config));
                        break;
                    }
                }
            }

            mMeasureSettings.MeasureTail.FrequencyList = Belrilio.ManualControl.Settings.Settings.GetStrippedFrequencyList(settings.StopFrequency);
            if (!mSelectedSweep.MeasureData.IsMeasured)
                mSelectedSweep.MeasureSettings.MeasureTail.FrequencyList = mMeasureSettings.MeasureTail.FrequencyList;

            // Starts at index 0 and ends on the last list entry whose frequency equals the stored
            // stop frequency, so an unknown frequency shows the first entry.
            mSettingsSkin.comboStopFreq.SelectedIndex = 0;
            for (int i = 0; i < Belrilio.ManualControl.Settings.Settings.StopFreqList.Length; ++i)
            {
                if (settings.StopFrequency == Belrilio.ManualControl.Settings.Settings.StopFreqList[i].Frequency)
                    mSettingsSkin.comboStopFreq.SelectedIndex = i;
            }

            mSettingsSkin.comboAnalysisView.SelectedIndex = 1;

            // A NaN temperature shows as an empty box, which textTemperature_TextChanged maps back
            // to NaN.
            mSettingsSkin.textTemperature.Text = (Number.CheckIfNaN(matchSettings.Temperature) ? "" : matchSettings.Temperature.ToString());
            // Shows the amplitude divided by √2 with up to two decimals. The voltage handler does
            // not check mLoadingSettings, so for an unmeasured sweep this assignment stores the
            // displayed value times √2 and saves the file.
            mSettingsSkin.textVoltage.Text = (mSelectedSweep.MeasureSettings.MeasureTail.Amplitude / System.Math.Sqrt(2)).ToString("0.##");

            mLoadingSettings = false;
        }


        private void ITC1Control_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Opens the mode dialog for the sweep's object, preselecting the current Tag. On OK, the
        /// chosen mode's id and configuration go into the test browser's selected sweep and the
        /// channel children are renamed. NoChennels is set to 1 or 2 from the channel count. The
        /// file is then saved and announced, so OnSweepUpdatedEvent can redraw.
        /// </summary>
        private void comboMode_Click(object sender, EventArgs e)
        {
            TestObjectModeDialog dialog = new TestObjectModeDialog(Belrilio300.DataTypes.MeasurementObject.ObjectFromId(mSelectedSweep.ObjectTypeId), (Belrilio300.DataTypes.MeasurementObject.TestMode)mSettingsSkin.comboMode.Tag);
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                mSettingsSkin.comboMode.Tag = dialog.TestMode;
                mSettingsSkin.comboMode.Text = dialog.TestMode.name.Replace("&", "&&");
                tooltip.SetToolTipTitle(mSettingsSkin.comboMode, dialog.TestMode.name);
                tooltip.SetToolTip(mSettingsSkin.comboMode, Belrilio300.DataTypes.MeasureSettings.ConfigToNiceString(dialog.TestMode.config));

                Belrilio300.DataTypes.BelrilioFile file = AppCore.testBrowser.browserController.SelectedFile.File;
                Belrilio300.DataTypes.Sweep sweep = AppCore.testBrowser.browserController.SelectedFile.Selected.Sweep;
                (sweep.Settings as Belrilio300.DataTypes.DFRSettings).TestModeId = dialog.TestMode.id;
                sweep.MeasureSettings.Config = dialog.TestMode.config;
                // The data processor is notified of the new configuration before the channels are
                // renamed.
                sweep.MeasureData.DataProcessor.SettingsChanged();
                sweep.MeasureData.Children[0].Name = dialog.TestMode.channel1;
                if (sweep.MeasureSettings.Channels > 1)
                {
                    Belrilio.ManualControl.TestBrowser.NoOfChannels.NoChennels = 2;
                }
                else
                {
                    Belrilio.ManualControl.TestBrowser.NoOfChannels.NoChennels = 1;
                }
                if (sweep.MeasureSettings.Channels > 1)
                    sweep.MeasureData.Children[1].Name = dialog.TestMode.channel2;

                file.Write();

                AppCore.file.NotifyUpdatedSweep(file, sweep);
            }
        }

        /// <summary>
        /// Widens the drop-down to fit the longest item. The scrollbar width is added when there
        /// are more items than MaxDropDownItems, and the width only ever grows.
        /// </summary>
        private void comboObject_DropDown(object sender, EventArgs e)
        {
            ComboBox objectsComboBox = (ComboBox)sender;
            int width = objectsComboBox.DropDownWidth;
            Graphics g = objectsComboBox.CreateGraphics();
            Font font = objectsComboBox.Font;

            int verticalScrollBarWidth = (objectsComboBox.Items.Count > objectsComboBox.MaxDropDownItems)
                ? SystemInformation.VerticalScrollBarWidth : 0;

            int newWidth;
            foreach (object obj in ((ComboBox)sender).Items)
            {
                newWidth = (int)(g.MeasureString(obj.ToString(), font).Width) + verticalScrollBarWidth;
                if (width < newWidth)
                {
                    width = newWidth;
                }
            }
            objectsComboBox.DropDownWidth = width;
        }

        /// <summary>
        /// Copies the picked colour to the child and the measured curve, redraws, saves the file
        /// and notifies listeners of the updated sweep.
        /// </summary>
        private void color_ColorChanged(object sender, EventArgs e)
        {
            Belrilio300.DataTypes.BelrilioFile file = mSelectedSweep.Sequence.TestObject.File;
            mSelectedChild.Color = mSettingsSkin.color.Color;
            mCurve.Color = mSelectedChild.Color;
            graphControl2.Graph.RedrawGraph();

            file.Write();
            AppCore.file.NotifyUpdatedSweep(file, mSelectedSweep);
        }

        /// <summary>
        /// Empty text stores NaN. For an unmeasured sweep the stop frequency is derived from the
        /// temperature and the combo is synced; changing its index runs
        /// comboStopFreq_SelectedIndexChanged, which stores the frequency and saves as well. The
        /// file is then saved and the display refreshed.
        /// </summary>
        private void textTemperature_TextChanged(object sender, EventArgs e)
        {
            if (mLoadingSettings)
                return;

            Belrilio300.DataTypes.MatchSettings match = (Belrilio300.DataTypes.MatchSettings)mSelectedChild.Generic.GetValue("MODS", new Belrilio300.DataTypes.MatchSettings());
            match.Temperature = mSettingsSkin.textTemperature.Text == "" ? double.NaN :  Helpers.ParseDouble(mSettingsSkin.textTemperature.Text);

            if (!mSelectedSweep.MeasureData.IsMeasured)
            {
                Belrilio300.DataTypes.DFRSettings settings = (Belrilio300.DataTypes.DFRSettings)mSelectedSweep.Settings;
                settings.StopFrequency = Belrilio.ManualControl.Settings.Settings.TempToStopFreq(match.Temperature);
                for (int i = 0; i < Belrilio.ManualControl.Settings.Settings.StopFreqList.Length; ++i)
                {
                    if (settings.StopFrequency == Belrilio.ManualControl.Settings.Settings.StopFreqList[i].Frequency)
                        mSettingsSkin.comboStopFreq.SelectedIndex = i;
                }
            }

            mSelectedSweep.Sequence.TestObject.File.Write();

            RefreshSelected();
        }

        /// <summary>
        /// When FrequencySweepHelper rejects the new index, the combo is reset to 1, which raises
        /// this handler again with that index.
        /// </summary>
        private void comboAnalysisView_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!FrequencySweepHelper.DisplayIndexChanged(mSelectedSweep, ref mSelectedChild, mSettingsSkin.comboAnalysisView.SelectedIndex, this))
            {
                mSettingsSkin.comboAnalysisView.SelectedIndex = 1;
            }
        }

    }
}
