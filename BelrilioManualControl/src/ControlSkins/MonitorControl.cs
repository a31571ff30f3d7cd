/*
 * Shows the monitoring view of one sweep child on three tabs: values computed from each
 * measurement over time, each measurement's frequency sweep, and a temperature log. The settings
 * skin edits the sweep's monitor settings. Setting SelectedChild calls PopulateGraphs, which
 * rebuilds the list rows and curves from the child's measurements and temperatures. Combo, button,
 * file-update and settings events change the sweep, write the test object file and call
 * PopulateGraphs again. Most handlers read the shared selectedSweep/selectedChild pair and return
 * early while it is null or while RefreshSettings has loadingSettings set. A timer can poll a
 * temperature data source and append its readings to the child.
 */
#region Imports

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

using GraphClr;
using Belrilio.Controls;
using Belrilio.Math;
using Belrilio.ManualControl.Settings;
using Belrilio300.DataTypes;
using Belrilio.ManualControl.ControlSkins.TemperatureDataSources;
using Jalrera.Settings;
using System.Diagnostics;

#endregion

namespace Belrilio.ManualControl.ControlSkins
{
    internal partial class MonitorControl : UserControl, IControlSkin
    {
        #region Private fields

        /// <summary>
        /// Active temperature data source; null while none is running. dataSourceTimer_Tick does
        /// nothing while it is null.
        /// </summary>
        private TemperatureDataSource dataSource;
        /// <summary>
        /// Only written through the Measured property. The settings combos read it to decide
        /// whether they are enabled again after a measurement finishes.
        /// </summary>
        private bool measured;
        private MonitorSweepChild measuringChild;
        /// <summary>
        /// Always follows selectedChild: the SelectedChild setter sets it to null or to the child's
        /// own sweep, so the two are never out of step through that path.
        /// </summary>
        private Sweep selectedSweep;
        private MonitorSweepChild selectedChild;
        /// <summary>
        /// Frequency list and amplitude kept at control level. The frequency-list and voltage
        /// handlers update it first, then copy it into the sweep's own settings.
        /// </summary>
        private MeasureSettings measureSettings;
        /// <summary>
        /// Read by listView1_ItemChecked to skip a sweep-graph redraw on each check change.
        /// PopulateGraphs sets it during its measurement loop.
        /// </summary>
        private bool disableRedrawGraph;

        private ToolTipEx tooltip = new ToolTipEx();
        private System.Windows.Forms.Timer dataSourceTimer = new System.Windows.Forms.Timer();
        private MonitorSettingsControl settingsSkin = new MonitorSettingsControl();
        /// <summary>
        /// Text of the last data-source error shown in a message box. The timer uses it so a
        /// repeated identical failure does not open a new box on every tick.
        /// </summary>
        private string prevDataSourceTimerErrorMessage = "";

        #endregion

        #region Public constructors

        public MonitorControl()
        {
            InitializeComponent();

            // The measure settings are fetched from the application core with the arguments 140
            // and true, and are kept for the life of the control.
            this.measureSettings = AppCore.application.GetMeasureSettings(140, true);

            // initialize event links

            this.settingsSkin.comboStopFreq.SelectedIndexChanged += new EventHandler(this.comboStopFreq_SelectedIndexChanged);
            // The settings skin's combos and text box are wired before any item is added or
            // selected. That is why every handler guards on loadingSettings and a null
            // selectedSweep.
            this.settingsSkin.comboCalcFreq.SelectedIndexChanged += new EventHandler(this.comboCalcFreq_SelectedIndexChanged);
            this.settingsSkin.comboTemp.SelectedIndexChanged += new EventHandler(this.comboTemp_SelectedIndexChanged);
            this.settingsSkin.comboActEnergy.SelectedIndexChanged += new EventHandler(this.comboActEnergy_SelectedIndexChanged);
            this.settingsSkin.comboTable.SelectedIndexChanged += new EventHandler(this.comboTable_SelectedIndexChanged);
            this.settingsSkin.comboAssessment.SelectedIndexChanged += new EventHandler(this.comboAssessment_SelectedIndexChanged);
            this.settingsSkin.textVoltage.TextChanged += new EventHandler(this.textVoltage_TextChanged);
            this.settingsSkin.comboMode.Click += new EventHandler(this.comboMode_Click);

            // preselect values

            foreach (Settings.Settings.StopFreqItem stopFreq in Settings.Settings.StopFreqList)
            {
                this.settingsSkin.comboStopFreq.Items.Add(stopFreq.Name);
            }

            // Setting index 0 here already fires comboStopFreq_SelectedIndexChanged, which returns
            // because no sweep is selected yet. It also gives OnFrequencyListChanged and its
            // siblings a valid index into StopFreqList from the start.
            this.settingsSkin.comboStopFreq.SelectedIndex = 0;

            // The graph setup only runs at run time. In the Windows Forms designer,
            // LicenseManager.UsageMode reports Designtime and the graph objects are left
            // unconfigured.
            if (LicenseManager.UsageMode != LicenseUsageMode.Designtime)
            {
                // configure graph 1

                this.graphControl1.Graph.AddAxis(GraphAxis.TypeEnum.Time, GraphAxis.PositionEnum.Bottom, 1.0F, 1000.0F, true);
                // Overview graph: time on the bottom axis, and two value axes. The curve fields
                // below put capacitance on the right axis and percentages, temperature and
                // moisture on the left.
                this.graphControl1.Graph.AddAxis(GraphAxis.TypeEnum.Number, GraphAxis.PositionEnum.Left, 1.0F, 1000.0F, true);
                this.graphControl1.Graph.AddAxis(GraphAxis.TypeEnum.Number, GraphAxis.PositionEnum.Right, 1.0F, 1000.0F, true);
                this.graphControl1.Graph.CursorLockEnabled = true;

                // select axes

                GraphAxis timeAxis = this.graphControl1.Graph.GetAxis(GraphAxis.PositionEnum.Bottom);
                GraphAxis leftAxis = this.graphControl1.Graph.GetAxis(GraphAxis.PositionEnum.Left);
                GraphAxis rightAxis = this.graphControl1.Graph.GetAxis(GraphAxis.PositionEnum.Right);

                // view axes

                timeAxis.ValueFormat = GraphAxis.ValueEnum.Integer;
                timeAxis.Minor = GraphAxis.MinorEnum.NoMinor;
                leftAxis.Minor = GraphAxis.MinorEnum.NoMinor;
                rightAxis.Minor = GraphAxis.MinorEnum.NoMinor;

                // The time axis starts in date-and-time mode. OnMonitorTimeFormatChanged later
                // swaps in ProcessValueFormatter and removes the offset calculator for
                // process-time display.
                timeAxis.ValueFormatter = this.TimeValueFormatter;
                timeAxis.StepCalculator = this.TimeStepCalculator;
                timeAxis.OffsetCalculator = this.TimeOffsetCalculator;

                timeAxis.ButtonVisible = false;
                timeAxis.Label = Translate.T("Process time");

                // initialize curves

                this.TempCurve.Shape = ShapeTemp;
                // The overview curves take their marker shapes from the same static fields that
                // MeasureCurves uses. Each quantity therefore has one shape on both the overview
                // and the sweep graph.
                this.CCurve.Shape = ShapeC;
                this.CbisCurve.Shape = ShapeCBis;
                this.PowerFactorCurve.Shape = ShapePF;
                this.TanDeltaCurve.Shape = ShapeDF;
                this.MoistCurve.Shape = ShapeMoist;

                // add curves

                this.graphControl1.Graph.AddCurve(this.CCurve);
                this.graphControl1.Graph.AddCurve(this.CbisCurve);
                this.graphControl1.Graph.AddCurve(this.TanDeltaCurve);
                this.graphControl1.Graph.AddCurve(this.PowerFactorCurve);
                this.graphControl1.Graph.AddCurve(this.TempCurve);
                this.graphControl1.Graph.AddCurve(this.MoistCurve);

                // configure graph 2

                this.graphControl2.Graph.AddAxis(GraphAxis.TypeEnum.Number, GraphAxis.PositionEnum.Bottom, 1.0F, 1000.0F, true);
                // Sweep graph: frequency on the bottom. Its curves are not added here; each
                // MeasureCurves instance adds its own four curves when PopulateGraphs creates a
                // list row.
                this.graphControl2.Graph.AddAxis(GraphAxis.TypeEnum.Number, GraphAxis.PositionEnum.Left, 1.0F, 1000.0F, true);
                this.graphControl2.Graph.AddAxis(GraphAxis.TypeEnum.Number, GraphAxis.PositionEnum.Right, 1.0F, 1000.0F, true);
                this.graphControl2.Graph.CursorLockEnabled = true;

                // select axes

                GraphAxis bottomAxis = this.graphControl2.Graph.GetAxis(GraphAxis.PositionEnum.Bottom);
                leftAxis = this.graphControl2.Graph.GetAxis(GraphAxis.PositionEnum.Left);
                rightAxis = this.graphControl2.Graph.GetAxis(GraphAxis.PositionEnum.Right);

                // view axes

                bottomAxis.ButtonVisible = false;
                bottomAxis.Minor = GraphAxis.MinorEnum.NoMinor;
                leftAxis.Minor = GraphAxis.MinorEnum.NoMinor;
                rightAxis.Minor = GraphAxis.MinorEnum.NoMinor;
                bottomAxis.Label = Translate.T("Frequency (Hz)");

                // configure graph 3

                this.graphControl3.Graph.AddAxis(GraphAxis.TypeEnum.Time, GraphAxis.PositionEnum.Bottom, 1.0F, 1000.0F, true);
                // Temperature graph: TemperatureCurve holds the whole log and TempSelCurve marks
                // the row selected in listView2 with a wider diamond.
                this.graphControl3.Graph.AddAxis(GraphAxis.TypeEnum.Time, GraphAxis.PositionEnum.Left, 1.0F, 200.0F, true);
                this.graphControl3.Graph.CursorLockEnabled = true;

                // initialize curves

                this.graphControl3.Graph.AddCurve(this.TempSelCurve);
                this.graphControl3.Graph.AddCurve(this.TemperatureCurve);
                this.TempSelCurve.Shape = GraphCurve.ShapeEnum.Diamond;
                this.TempSelCurve.Width = 2;

                // select axes

                GraphAxis graphTimeAxis = this.graphControl3.Graph.GetAxis(GraphAxis.PositionEnum.Bottom);
                // Both the bottom and left axes of the temperature graph show whole numbers
                // without minor ticks. The bottom axis uses the same time formatter and
                // calculators as the overview.
                GraphAxis graph3LeftAxis = this.graphControl3.Graph.GetAxis(GraphAxis.PositionEnum.Left);

                // view axes

                graphTimeAxis.ValueFormat = GraphAxis.ValueEnum.Integer;
                graphTimeAxis.Minor = GraphAxis.MinorEnum.NoMinor;
                graphTimeAxis.ValueUnit = "s";

                graph3LeftAxis.ValueFormat = GraphAxis.ValueEnum.Integer;
                graph3LeftAxis.Minor = GraphAxis.MinorEnum.NoMinor;
                graph3LeftAxis.ValueUnit = "°C";

                graphTimeAxis.ValueFormatter = this.TimeValueFormatter;
                graphTimeAxis.StepCalculator = this.TimeStepCalculator;
                graphTimeAxis.OffsetCalculator = this.TimeOffsetCalculator;

                graphTimeAxis.ButtonVisible = false;
                graphTimeAxis.Label = Translate.T("Time");

                // register to development mode changed

                AppCore.application.DevelopmentModeChanged += new EventHandler(this.OnDevelopmentModeChanged);
            }

            // register to settings changed

            Settings.Settings.FrequencyListChanged += new EventHandler<StringEventArgs>(this.OnFrequencyListChanged);
            // The multi-tone frequency list event shares the frequency-list handler. Each of these
            // handlers rebuilds the frequency list from the current stop-frequency selection.
            Settings.Settings.MultiToneFreqsChanged += new EventHandler<StringEventArgs>(this.OnFrequencyListChanged);
            Settings.Settings.MultiToneChanged += new EventHandler<BoolEventArgs>(this.OnMultiToneChanged);
            Settings.Settings.MonitorLevelChanged += new EventHandler<AnalyserLevelEventArgs>(this.OnMonitorLevelChanged);
            Settings.Settings.MonitoringSleepTimeChanged += new EventHandler<DoubleEventArgs>(this.OnMonitoringSleepTimeChanged);
            Settings.Settings.MonitoringTimeFormatChanged += new EventHandler<TimeFormatArgs>(this.OnMonitorTimeFormatChanged);

            // A Windows Forms timer raises Tick on the UI thread. That lets dataSourceTimer_Tick
            // change controls and show message boxes directly.
            this.dataSourceTimer.Tick += new EventHandler(this.dataSourceTimer_Tick);

            // The saved value is parsed with bool.Parse and int.Parse. Text other than
            // "True"/"False" or a number makes the constructor throw. When nothing is saved, the
            // defaults "false" and "0" are used.
            this.checkBox1.Checked = bool.Parse(SettingsManager.UserSettings.Get("Monitor", "DataSourceEnabled", "false"));
            // Setting the index fires comboBox1_SelectedIndexChanged. That shows the matching
            // source control, enables the start and stop buttons, and saves the index back.
            this.comboBox1.SelectedIndex = int.Parse(SettingsManager.UserSettings.Get("Monitor", "DataSourceIndex", "0"));
            this.tooltip.EnableAutoClose = false;
            this.tooltip.CenteredText = true;
            // The data-source panel starts expanded only when the saved flag is true.
            // checkBox1_Click keeps the checkbox, the expander and the saved flag in step
            // afterwards.
            this.expanderContainer1.Collapsed = !this.checkBox1.Checked;
        }

        #endregion

        #region Public properties

        public IControlSettingsSkin SettingsSkin
        {
            get { return this.settingsSkin; }
        }

        public string Caption
        {
            get { return Translate.T("Monitoring"); }
        }

        public bool Measured
        {
            // Setting this flag disables the mode, voltage and stop-frequency inputs while true.
            // Clearing it enables them again. Each change goes through that control's UIThread
            // helper.
            get { return this.measured; }

            set
            {
                this.measured = value;

                this.settingsSkin.comboMode.UIThread(delegate() { this.settingsSkin.comboMode.Enabled = !this.measured; });
                this.settingsSkin.textVoltage.UIThread(delegate() { this.settingsSkin.textVoltage.Enabled = !this.measured; });
                this.settingsSkin.comboStopFreq.UIThread(delegate() { this.settingsSkin.comboStopFreq.Enabled = !this.measured; });
            }
        }

        public SweepChild MeasuringChild
        {
            // Only MonitorSweepChild values are kept; any other child type stores null.
            set { this.measuringChild = value as MonitorSweepChild; }
        }

        public SweepChild SelectedChild
        {
            set
            {
                // A child of another type becomes null, which also clears selectedSweep and leaves
                // the graphs as they were.
                this.selectedChild = value as MonitorSweepChild;
                this.selectedSweep = this.selectedChild == null ? null : this.selectedChild.SweepData.Sweep;

                if (this.selectedChild != null)
                {
                    // Before repopulating, every per-measurement sweep curve is detached from the
                    // sweep graph and every overview curve is emptied. This makes PopulateGraphs
                    // append every point again for the new child, because it only adds points past
                    // each curve's current count.
                    foreach (ListViewItem i in this.listView1.Items)
                    {
                        (i.Tag as MeasureCurves).Remove(this.graphControl2.Graph);
                    }

                    this.TempSelCurve.RemoveAll();
                    this.TempCurve.RemoveAll();
                    this.CCurve.RemoveAll();
                    this.CbisCurve.RemoveAll();
                    this.TanDeltaCurve.RemoveAll();
                    this.PowerFactorCurve.RemoveAll();
                    this.MoistCurve.RemoveAll();

                    this.PopulateGraphs();
                }
            }
        }

        public MeasureSettings MeasureSettings
        {
            get { return this.measureSettings; }
        }

        #endregion

        #region Static private methods

        private static DateTime GetStartingTime(MonitorSweepChild monitorChild)
        {
            // A child that has not started yet has StartTime equal to DateTime.MinValue. In that
            // case the creation time of the file selected in the test browser serves as time zero
            // for the axis labels.
            if (monitorChild.StartTime == DateTime.MinValue) return AppCore.testBrowser.browserController.SelectedFile.File.CreationTime;
            else return monitorChild.StartTime;
        }
        
        #endregion

        #region Public methods

        public void DrawExportGraph(System.Drawing.Graphics graphics, SweepChild child, int width, int height, int index)
        {
            // The graph draws through a raw device context. GetHdc locks the Graphics object until
            // ReleaseHdc, so no other drawing on it may happen in between. The child and index
            // arguments are not used; the overview graph is always drawn.
            IntPtr hdc = graphics.GetHdc();
            this.graphControl1.Graph.Draw(hdc, width, height);
            graphics.ReleaseHdc(hdc);
        }

        public void ExportReport(ReportGenerator.Generator generator)
        {
            // Reporting needs a selected child whose sweep carries monitor data. Otherwise nothing
            // is added to the report.
            if (this.selectedChild == null) return;
            if (!(this.selectedSweep.MeasureData is MonitorSweepData)) return;

            MonitorSettings monitorSettings = this.selectedSweep.Settings as MonitorSettings;

            // Each value is added as text through ToString. A sweep without a moisture table is
            // reported as the translated "None".
            generator.AddParameter("SelectedSweep.Monitoring.Settings.ActEnergy", monitorSettings.ActEnergy.ToString());
            generator.AddParameter("SelectedSweep.Monitoring.Settings.CalcFrequency", monitorSettings.CalcFrequency.ToString());
            generator.AddParameter("SelectedSweep.Monitoring.Settings.ItcTemperature", monitorSettings.ItcTemperature.ToString());
            generator.AddParameter("SelectedSweep.Monitoring.Settings.StopFrequency", monitorSettings.StopFrequency.ToString());
            generator.AddParameter("SelectedSweep.Monitoring.Settings.TableName", monitorSettings.Table == null ? Translate.T("None") : monitorSettings.Table.Name);

            // The picture callbacks are run by the generator, not here. They draw whatever the
            // three graphs hold when the generator calls them, sized by the width and height it
            // passes.
            generator.AddPicture("SelectedSweep.Monitoring.Graph.Owerview", 7765, delegate(System.Drawing.Graphics graphics, int width, int height, int index)
            {
                this.DrawExportGraph(graphics, this.selectedChild, width, height, index);
            });

            // The sweep and temperature pictures use the same GetHdc/ReleaseHdc pattern as
            // DrawExportGraph, on their own graphs.
            generator.AddPicture("SelectedSweep.Monitoring.Graph.Sweep", 7766, delegate(System.Drawing.Graphics graphics, int width, int height, int index)
            {
                IntPtr hdc = graphics.GetHdc();
                this.graphControl2.Graph.Draw(hdc, width, height);
                graphics.ReleaseHdc(hdc);
            });

            generator.AddPicture("SelectedSweep.Monitoring.Graph.Temperature", 7768, delegate(System.Drawing.Graphics graphics, int width, int height, int index)
            {
                IntPtr hdc = graphics.GetHdc();
                this.graphControl3.Graph.Draw(hdc, width, height);
                graphics.ReleaseHdc(hdc);
            });
            
        }

        public void VerifyStartable(SweepChild child)
        {
            return;
        }

        public void RefreshSettings()
        {
            // While this flag is set, every combo and text handler returns at once. The
            // programmatic selections below therefore do not write the file or repopulate the
            // graphs. Precondition: selectedSweep is set and holds MonitorSettings.
            this.loadingSettings = true;

            // The combos are rebuilt from the current moisture tables on each refresh, so entries
            // removed from those tables also disappear here.
            this.settingsSkin.comboTemp.Items.Clear();
            this.settingsSkin.comboCalcFreq.Items.Clear();
            this.settingsSkin.comboActEnergy.Items.Clear();
            this.settingsSkin.comboTable.Items.Clear();
            this.settingsSkin.comboAssessment.Items.Clear();

            // comboTemp_SelectedIndexChanged treats index 0 as "no temperature correction" (NaN).
            // The first value in TemperatureTable therefore takes that role here.
            foreach (double temperature in MoistureTables.TemperatureTable)
            {
                this.settingsSkin.comboTemp.Items.Add(new DoubleItem(temperature, "F0"));
            }

            foreach (double frequency in MoistureTables.FrequencyTable)
            {
                this.settingsSkin.comboCalcFreq.Items.Add(new DoubleItem(frequency, "F1"));
            }

            foreach (double actEnergy in MoistureTables.ActivationEnergyTable)
            {
                this.settingsSkin.comboActEnergy.Items.Add(new DoubleItem(actEnergy, "F2"));
            }

            // The leading TableItem(null) entry shows as "None" and means "no moisture table".
            // ActivateTableSettings matches a null table to it.
            this.settingsSkin.comboTable.Items.Add(new TableItem(null));

            foreach (MoistureTable table in MoistureTables.Items)
            {
                this.settingsSkin.comboTable.Items.Add(new TableItem(table));
            }

            // One entry per value of the Assessment enum, in declaration order. The selection is
            // later matched by enum value, not by position.
            foreach (MonitorSettings.Assessment assessment in Enum.GetValues(typeof(MonitorSettings.Assessment)))
            {
                this.settingsSkin.comboAssessment.Items.Add(new AssessmentItem(assessment));
            }

            // The settings cast with "as" gives null for a sweep whose settings are not
            // MonitorSettings. The lines below would then fail on dereference.
            MonitorSettings settings = this.selectedSweep.Settings as MonitorSettings;

            // set static description to the default setting

            foreach (MeasurementObject.TestMode mode in MeasurementObject.ObjectFromId(this.selectedSweep.ObjectTypeId).Modes)
            {
                // The mode flagged first becomes the default tag. If a mode with the stored
                // TestModeId is found later, it replaces the default and also sets the text and
                // tooltip, then the loop stops.
                if (mode.first) this.settingsSkin.comboMode.Tag = mode;
                if (mode.id == settings.TestModeId)
                {
                    this.settingsSkin.comboMode.Tag = mode;
                    // Windows Forms treats "&" in control text as a mnemonic prefix. Doubling it
                    // makes a literal ampersand show, for example "A&B" is shown as "A&B" instead
                    // of "AB" with an underlined B.
                    this.settingsSkin.comboMode.Text = mode.name.Replace("&", "&&");
                    this.tooltip.SetToolTipTitle(this.settingsSkin.comboMode, mode.name);
                    this.tooltip.SetToolTip(this.settingsSkin.comboMode, MeasureSettings.ConfigToNiceString(mode.config));
                    break;
                }
            }

            // set combo boxes to selected values

            int index = 0;

            // The last list entry whose frequency equals the stored stop frequency wins. If none
            // matches, index stays 0 and the first stop frequency is shown.
            for (int i = 0; i < Settings.Settings.StopFreqList.Length; i++)
            {
                if (settings.StopFrequency == Settings.Settings.StopFreqList[i].Frequency) index = i;
            }

            this.settingsSkin.comboStopFreq.SelectedIndex = index;

            // Matching uses exact double equality. A stored value that is not in the table leaves
            // that combo's previous selection, or no selection, in place.
            foreach (DoubleItem item in this.settingsSkin.comboCalcFreq.Items)
            {
                if (item.Value == settings.CalcFrequency) this.settingsSkin.comboCalcFreq.SelectedItem = item;
            }

            foreach (DoubleItem item in this.settingsSkin.comboActEnergy.Items)
            {
                if (item.Value == settings.ActEnergy) this.settingsSkin.comboActEnergy.SelectedItem = item;
            }

            foreach (DoubleItem item in this.settingsSkin.comboTemp.Items)
            {
                if (item.Value == settings.ItcTemperature) this.settingsSkin.comboTemp.SelectedItem = item;
            }

            foreach (AssessmentItem item in this.settingsSkin.comboAssessment.Items)
            {
                if (item.Assessment == settings.AssessmentParameter) this.settingsSkin.comboAssessment.SelectedItem = item;
            }

            // Called after the three calc combos are set. When a table is stored, it overrides
            // them with the table's own activation energy, frequency and temperature, and disables
            // them.
            this.ActivateTableSettings(settings.Table);

            // A NaN ITC temperature never equals any item, so the loop above cannot select it.
            // Index 0 is chosen here to mean "none".
            if (Number.CheckIfNaN(settings.ItcTemperature)) this.settingsSkin.comboTemp.SelectedIndex = 0;

            // The control-level list always follows the current stop frequency. It is copied into
            // the sweep only while the sweep is still unmeasured, so measured data keeps the
            // settings it was taken with.
            this.measureSettings.MeasureTail.FrequencyList = GetFrequencyList(settings.StopFrequency);
            if (!this.selectedSweep.MeasureData.IsMeasured) this.selectedSweep.MeasureSettings.MeasureTail.FrequencyList = this.measureSettings.MeasureTail.FrequencyList;

            // The stored amplitude is a peak value and the box shows RMS volts. For example, an
            // amplitude of 14.142 gives 14.142 / 1.4142 = 10, shown as "10".
            // textVoltage_TextChanged multiplies by √2 on the way back.
            this.settingsSkin.textVoltage.Text = (this.selectedSweep.MeasureSettings.MeasureTail.Amplitude / System.Math.Sqrt(2.0)).ToString("0.##");

            this.loadingSettings = false;
        }

        public void PopulateMeasureSettings(SoltaVia.MeasCapabilities capabilities)
        {
            // The sweep gets two measure parts: an initial impedance part at 930.0 built from the
            // tail amplitude, then an averaged RMS-with-phase part. The second part reuses the
            // tail's amplitude and frequency list, so RefreshSettings or the handlers must have
            // set those first.
            this.selectedSweep.MeasureSettings.FrequencyLine = Settings.Settings.NetFreq;
            this.selectedSweep.MeasureSettings.Measurements = new MeasureSettings.MeasurePart[]
            {
                MeasureSettings.MeasurePart.CreateInitMeasureZPart(930.0, this.selectedSweep.MeasureSettings.MeasureTail.Amplitude),
                new MeasureSettings.MeasurePart()
                {
                   Method = MeasureSettings.MeasureMethod.AverageRMSWithPhase,
                   Amplitude = this.selectedSweep.MeasureSettings.MeasureTail.Amplitude,
                   FrequencyList = this.selectedSweep.MeasureSettings.MeasureTail.FrequencyList,
                   Repeat = -1,
                   Standalone = true
                }
            };
        }

        public void RegisterEvents()
        {
            // Pairs with UnregisterEvents. Each call adds one more subscription, so calling this
            // twice without unregistering makes each handler run twice per event.
            AppCore.measureEventRouter.MeasStartedEvent += new EventHandler<SoltaVia.MeasStartedEventArgs>(this.OnMeasStartedEvent);
            AppCore.measureEventRouter.MeasFinishedEvent += new EventHandler<SoltaVia.MeasFinishedEventArgs>(this.OnMeasFinishedEvent);
            AppCore.file.SweepUpdatedEvent += new EventHandler<SweepUpdatedEventArgs>(OnSweepUpdatedEvent);
        }

        public void UnregisterEvents()
        {
            // Removing a newly built delegate works because C# delegates compare equal when target
            // and method match.
            AppCore.measureEventRouter.MeasStartedEvent -= new EventHandler<SoltaVia.MeasStartedEventArgs>(this.OnMeasStartedEvent);
            AppCore.measureEventRouter.MeasFinishedEvent -= new EventHandler<SoltaVia.MeasFinishedEventArgs>(this.OnMeasFinishedEvent);
            AppCore.file.SweepUpdatedEvent -= new EventHandler<SweepUpdatedEventArgs>(this.OnSweepUpdatedEvent);
        }

        #endregion

        #region Private methods

        private string GetFrequencyList(double stopFrequency)
        {
            // Precondition: the stripped list for the stop frequency has at least one entry, since
            // the last element is edited below.
            MeasureSettings.FrequencySetting[] freqStop = MeasureSettings.ConvertFreqList(Settings.Settings.GetStrippedFrequencyList(stopFrequency));

            // check sleep-time and edit frequency-list

            if (Number.CheckIfNaN(Settings.Settings.MonitoringSleepTime) || Settings.Settings.MonitoringSleepTime == 0)
            {
                // Only the last frequency gets the "s" special. A sleep time of NaN or 0 removes
                // it. Any other value, for example 30, stores "30" under "s".
                freqStop[freqStop.Length - 1].ForgetSpecial("s");
            }
            else freqStop[freqStop.Length - 1].AddSpecial("s", "" + Settings.Settings.MonitoringSleepTime);

            // The settings are joined with single spaces and the trailing space is trimmed. Two
            // settings "a" and "b" become "a b".
            string res = "";
            foreach (MeasureSettings.FrequencySetting setting in freqStop) res += setting + " ";

            return res.Trim();
        }

        private void PopulateGraphs()
        {
            // Counts measurements that produced a computed point. It is compared against the
            // overview curves' point counts so that only missing points are appended.
            int cCount = 0;

            // Preconditions: selectedChild and selectedSweep are set and the sweep holds
            // MonitorSettings.
            MonitorSettings monitorSettings = this.selectedSweep.Settings as MonitorSettings;

            // BeginUpdate on both lists suppresses repainting until the matching EndUpdate calls
            // at the end of the method.
            this.listView1.BeginUpdate();
            this.listView2.BeginUpdate();

            // The temperature overview curve is always rebuilt in full. The other overview curves
            // are only appended to, unless the caller emptied them first.
            this.TempCurve.RemoveAll();

            // Each row's tag owns four sweep-graph curves. They are detached before the rows are
            // cleared, so no orphaned curves stay on the graph.
            foreach (ListViewItem oldItem in this.listView1.Items)
            {
                (oldItem.Tag as MeasureCurves).Remove(this.graphControl2.Graph);
            }

            this.listView1.Items.Clear();

            // Setting the property also redraws the sweep graph once. While it is true,
            // listView1_ItemChecked skips its own redraw.
            this.DisableRedrawGraph = true;
            for (int i = 0; i < this.selectedChild.Measurements.Count; i++)
            {
                MonitorMeasurement measurement = this.selectedChild.Measurements[i];
                // Measurements without points get no list row and no overview point. Row indexes
                // therefore follow only the non-empty measurements.
                if (measurement.Points.Count == 0) continue;

                // Point times are in milliseconds from the child's start. For example, a first
                // point at 90000 ms is listed as StartTime plus 90 s and plotted at x = 90.
                DateTime measTime = this.selectedChild.StartTime.AddSeconds(measurement.Points[0].Time / 1000.0);
                double measTimeDouble = measurement.Points[0].Time / 1000.0;

                MeasureCurves measCurves = null;
                ListViewItem item = null;

                if (this.listView1.Items.Count > i)
                {
                    item = this.listView1.Items[i];
                    measCurves = item.Tag as MeasureCurves;
                }
                else {
                    // New rows start checked. Their curves are enabled according to the sweep-tab
                    // toggle buttons, the same rule OnSweepModelClick applies later.
                    measCurves = new MeasureCurves(this.graphControl2.Graph, measurement, Color.Red);

                    measCurves.c.Enabled = !this.btnSweepC.Hidden && this.btnSweepC.Pushed;
                    measCurves.cbis.Enabled = !this.btnSweepCbis.Hidden && this.btnSweepCbis.Pushed;
                    measCurves.df.Enabled = !this.btnSweepDF.Hidden && this.btnSweepDF.Pushed;
                    measCurves.pf.Enabled = !this.btnSweepPF.Hidden && this.btnSweepPF.Pushed;

                    item = new ListViewItem();
                    item.Text = measTime.ToString();
                    item.Checked = true;
                    item.Tag = measCurves;
                    this.listView1.Items.Add(item);
                }

                // Curve visibility follows the row's check box. Enabled follows the toggle
                // buttons. The two properties are set separately.
                measCurves.pf.Visible = item.Checked;
                measCurves.df.Visible = item.Checked;
                measCurves.cbis.Visible = item.Checked;
                measCurves.c.Visible = item.Checked;

                // Sweep points are recomputed only when the stored point count differs from the
                // measurement's. A measurement still growing is refreshed, and a finished one is
                // left alone.
                if (measCurves.c.Count() != measurement.Points.Count) measCurves.Populate();

                MonitorFreqPoint p = null;

                // The test conditions' air temperature is used unless the child has logged
                // temperatures. In that case the temperature at the first point's time comes from
                // Temperatures.Calc.
                double tct = this.selectedSweep.Sequence.TestConditions.AirTemp;
                if (this.selectedChild.Temperatures.Count > 0)
                {
                    tct = this.selectedChild.Temperatures.Calc(measurement.Points[0].Time).Temperature;
                }

                // This adds one point per non-empty measurement, at its start time in seconds.
                this.TempCurve.AddXY(measTimeDouble, tct);

                // A NaN ITC temperature means no temperature correction: the point is computed at
                // the calc frequency only. Otherwise it is corrected from the measured temperature
                // tct to the ITC temperature with the chosen activation energy.
                if (Number.CheckIfNaN(monitorSettings.ItcTemperature))
                {
                    p = measurement.CalcPoint(monitorSettings.CalcFrequency);
                }
                else p = measurement.CalcPoint(monitorSettings.CalcFrequency, tct, monitorSettings.ItcTemperature, monitorSettings.ActEnergy);

                // A null point adds nothing to the C, C'', DF, PF or moisture curves, so those
                // curves can have fewer points than TempCurve.
                if (p != null)
                {
                    cCount++;
                    // Only the cCount-th computed point is added, and only when the curve holds
                    // fewer points. For example, with 3 points already kept, the first three
                    // computed points are skipped and the fourth is appended.
                    if (this.CCurve.Count() < cCount)
                    {
                        this.CCurve.AddXY(measTimeDouble, p.C);
                        this.CbisCurve.AddXY(measTimeDouble, p.Cbis);
                        // Tan delta and power factor are stored as ratios and plotted as
                        // percentages, so 0.005 is drawn as 0.5.
                        this.TanDeltaCurve.AddXY(measTimeDouble, p.TanDelta * 100);
                        this.PowerFactorCurve.AddXY(measTimeDouble, p.PowerFactor * 100);

                        // Moisture is only plotted when a table is chosen. It is computed from the
                        // percentage tan delta, the same value that is drawn on the DF curve.
                        if (monitorSettings.Table != null) this.MoistCurve.AddXY(measTimeDouble, monitorSettings.Table.CalcMoisture(p.TanDelta * 100));
                    }
                }
            }

            // The while loop below drops rows from the front until listView2 has no more rows than
            // the child has temperatures. The loop after it rewrites the rows that remain in
            // place.
            this.DisableRedrawGraph = false;

            // clean up graph 3 list

            while (this.listView2.Items.Count > this.selectedChild.Temperatures.Count) this.listView2.Items.RemoveAt(0);

            this.TemperatureCurve.RemoveAll();
            // Row i always shows Temperatures[i]. The selection, double-click and delete handlers
            // rely on this and index the temperature list with the row index.
            for (int i = 0; i < this.selectedChild.Temperatures.Count; i++)
            {
                MonitorTemperature temp = this.selectedChild.Temperatures[i];
                this.TemperatureCurve.AddXY(temp.Time / 1000.0, temp.Temperature);

                DateTime dateTime = this.selectedChild.StartTime.AddMilliseconds(temp.Time);

                ListViewItem item = null;

                if (this.listView2.Items.Count > i)
                {
                    item = this.listView2.Items[i];
                    item.Text = dateTime.ToString();
                    item.SubItems[1].Text = temp.Temperature.ToString();
                }
                else
                {
                    item = new ListViewItem();
                    item.Text = dateTime.ToString();
                    item.SubItems.Add(temp.Temperature.ToString());
                    this.listView2.Items.Add(item);
                }
            }

            // setup level indications

            this.graphControl1.Graph.GetAxis(GraphAxis.PositionEnum.Left).DelRange(0);
            // The four level bands from the previous call are deleted by index before new ones are
            // added, so repeated calls do not stack bands.
            this.graphControl1.Graph.GetAxis(GraphAxis.PositionEnum.Left).DelRange(1);
            this.graphControl1.Graph.GetAxis(GraphAxis.PositionEnum.Left).DelRange(2);
            this.graphControl1.Graph.GetAxis(GraphAxis.PositionEnum.Left).DelRange(3);

            // The bands use the levels of the current assessment parameter, looked up by the
            // enum's integer value. Red lies above OrangeValue, orange lies between Orange and
            // Yellow, yellow between Yellow and Green, and green below GreenValue. ±1e15 serves as
            // the open outer edge.
            GraphAxis leftAxis = this.graphControl1.Graph.GetAxis(GraphAxis.PositionEnum.Left);
            leftAxis.AddRange(1e15, Settings.Settings.MonitorLevel[(int)monitorSettings.AssessmentParameter].OrangeValue, ColorHandler.LightenColor(Color.Red, 70), false);
            leftAxis.AddRange(Settings.Settings.MonitorLevel[(int)monitorSettings.AssessmentParameter].OrangeValue,
                              Settings.Settings.MonitorLevel[(int)monitorSettings.AssessmentParameter].YellowValue,
                              ColorHandler.LightenColor(Color.Orange, 70), false);
            leftAxis.AddRange(Settings.Settings.MonitorLevel[(int)monitorSettings.AssessmentParameter].YellowValue,
                              Settings.Settings.MonitorLevel[(int)monitorSettings.AssessmentParameter].GreenValue,
                              ColorHandler.LightenColor(Color.Yellow, 70), false);
            leftAxis.AddRange(Settings.Settings.MonitorLevel[(int)monitorSettings.AssessmentParameter].GreenValue,
                              -1e15, ColorHandler.LightenColor(Color.Green, 70), false);

            // All three graphs are redrawn after their data is rebuilt. The two handler calls then
            // reapply axis labels, curve visibility and band display, since new curves start out
            // with defaults.
            this.graphControl3.Graph.RedrawGraph();
            this.graphControl2.Graph.RedrawGraph();
            this.graphControl1.Graph.RedrawGraph();

            this.OnOverviewModelClick(null, EventArgs.Empty);
            this.OnSweepModelClick(null, EventArgs.Empty);

            // Matches the BeginUpdate calls at the top. Neither call sits in a finally, unlike
            // SetSelectionForAllItems.
            this.listView1.EndUpdate();
            this.listView2.EndUpdate();
        }

        private void SetSelectionForAllItems(bool selection)
        {
            // Each Checked change raises listView1_ItemChecked, which toggles that row's curves.
            // The finally block ends the list update even if one of those handlers throws.
            try
            {
                this.listView1.BeginUpdate();
                foreach (ListViewItem item in this.listView1.Items)
                {
                    item.Checked = selection;
                }
            }
            finally
            {
                this.listView1.EndUpdate();
            }
        }
        
        #region Events

        private void OnSweepUpdatedEvent(object sender, SweepUpdatedEventArgs e)
        {
            // This runs for any sweep update the file object reports, including the one
            // comboMode_Click raises. It needs selectedChild to be set as well.
            if (this.selectedSweep != null) this.PopulateGraphs();
        }

        private void OnMeasFinishedEvent(object sender, SoltaVia.MeasFinishedEventArgs e)
        {
            // After a measurement, the inputs follow the measured flag. If the Measured property
            // was set meanwhile, they stay disabled.
            this.settingsSkin.comboMode.UIThread(delegate() { this.settingsSkin.comboMode.Enabled = !this.measured; });
            this.settingsSkin.textVoltage.UIThread(delegate() { this.settingsSkin.textVoltage.Enabled = !this.measured; });
            this.settingsSkin.comboStopFreq.UIThread(delegate() { this.settingsSkin.comboStopFreq.Enabled = !this.measured; });
        }

        private void OnMeasStartedEvent(object sender, SoltaVia.MeasStartedEventArgs e)
        {
            // While a measurement runs, mode, voltage and stop frequency cannot be changed,
            // whatever the measured flag says.
            this.settingsSkin.comboMode.UIThread(delegate() { this.settingsSkin.comboMode.Enabled = false; });
            this.settingsSkin.textVoltage.UIThread(delegate() { this.settingsSkin.textVoltage.Enabled = false; });
            this.settingsSkin.comboStopFreq.UIThread(delegate() { this.settingsSkin.comboStopFreq.Enabled = false; });
        }

        private void comboMode_Click(object sender, EventArgs e)
        {
            // The dialog opens on the mode held in the combo's Tag. RefreshSettings or an earlier
            // accepted dialog sets that Tag, so one of them must have run first.
            TestObjectModeDialog dialog = new TestObjectModeDialog(MeasurementObject.ObjectFromId(this.selectedSweep.ObjectTypeId), (MeasurementObject.TestMode)this.settingsSkin.comboMode.Tag);

            if (dialog.ShowDialog() != DialogResult.OK) return;

            // On OK the chosen mode updates the combo's tag, text and tooltip. It also updates the
            // stored mode id and the sweep's measure configuration.
            this.settingsSkin.comboMode.Tag = dialog.TestMode;
            this.settingsSkin.comboMode.Text = dialog.TestMode.name.Replace("&", "&&");

            this.tooltip.SetToolTipTitle(this.settingsSkin.comboMode, dialog.TestMode.name);
            this.tooltip.SetToolTip(this.settingsSkin.comboMode, MeasureSettings.ConfigToNiceString(dialog.TestMode.config));

            (this.selectedSweep.Settings as MonitorSettings).TestModeId = dialog.TestMode.id;
            this.selectedSweep.MeasureSettings.Config = dialog.TestMode.config;
            // The data processor is told that settings changed. The first child is renamed after
            // the mode's first channel, so the sweep must have at least one child.
            this.selectedSweep.MeasureData.DataProcessor.SettingsChanged();
            this.selectedSweep.MeasureData.Children[0].Name = dialog.TestMode.channel1;
            // The file is written before the update notice. Listeners of NotifyUpdatedSweep,
            // including OnSweepUpdatedEvent here when registered, then see the saved state.
            this.selectedSweep.Sequence.TestObject.File.Write();

            this.graphControl1.Graph.RedrawGraph();
            this.graphControl2.Graph.RedrawGraph();

            AppCore.file.NotifyUpdatedSweep(this.selectedSweep.Sequence.TestObject.File, this.selectedSweep);
        }

        private void textVoltage_TextChanged(object sender, EventArgs e)
        {
            // Ignored while settings load, without a sweep, or once the sweep is measured. The
            // amplitude of measured data cannot be changed from here.
            if (this.loadingSettings || this.selectedSweep == null || this.selectedSweep.MeasureData.IsMeasured) return;

            // The typed RMS voltage is turned back into a peak amplitude. For example, "10"
            // becomes 10 × 1.4142 = 14.142. The value is stored in the control-level settings and
            // in the sweep.
            this.measureSettings.MeasureTail.Amplitude = Helpers.ParseDouble(this.settingsSkin.textVoltage.Text) * System.Math.Sqrt(2);
            this.selectedSweep.MeasureSettings.MeasureTail.Amplitude = this.measureSettings.MeasureTail.Amplitude;
            this.selectedSweep.Sequence.TestObject.File.Write();
        }

        private void comboStopFreq_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.loadingSettings || this.selectedSweep == null || this.selectedSweep.MeasureData.IsMeasured) return;

            // The combo items were added from StopFreqList in the same order in the constructor,
            // so the selected index picks the matching list entry.
            MonitorSettings settings = this.selectedSweep.Settings as MonitorSettings;

            // set frequency values

            settings.StopFrequency = Settings.Settings.StopFreqList[this.settingsSkin.comboStopFreq.SelectedIndex].Frequency;

            // get frequency list

            this.measureSettings.MeasureTail.FrequencyList = GetFrequencyList(settings.StopFrequency);
            // The sweep gets the same frequency list string as the control-level settings, and the
            // file is written right after.
            this.selectedSweep.MeasureSettings.MeasureTail.FrequencyList = this.measureSettings.MeasureTail.FrequencyList;

            this.selectedSweep.Sequence.TestObject.File.Write();
        }

        private void comboCalcFreq_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The value is parsed back from the item's displayed text. The stored frequency is
            // therefore the value as shown with the "F1" format.
            if (this.loadingSettings || this.selectedSweep == null) return;

            (this.selectedSweep.Settings as MonitorSettings).CalcFrequency = Helpers.ParseDouble(this.settingsSkin.comboCalcFreq.SelectedItem.ToString());

            // All overview curves are emptied before PopulateGraphs. Because that method only
            // appends past existing counts, every point is recomputed at the new calc frequency.
            this.selectedSweep.Sequence.TestObject.File.Write();

            this.TempCurve.RemoveAll();
            this.CCurve.RemoveAll();
            this.CbisCurve.RemoveAll();
            this.TanDeltaCurve.RemoveAll();
            this.PowerFactorCurve.RemoveAll();
            this.MoistCurve.RemoveAll();

            this.PopulateGraphs();
        }

        private void comboTemp_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 stands for no ITC correction and is stored as NaN. Any other entry is parsed
            // from its "F0" text.
            if (this.loadingSettings || this.selectedSweep == null) return;

            (this.selectedSweep.Settings as MonitorSettings).ItcTemperature = (this.settingsSkin.comboTemp.SelectedIndex == 0 ? Double.NaN :
                                                                               Helpers.ParseDouble(this.settingsSkin.comboTemp.SelectedItem.ToString()));

            // The curves are emptied for the same reason as in comboCalcFreq_SelectedIndexChanged:
            // every point depends on the ITC temperature.
            this.selectedSweep.Sequence.TestObject.File.Write();

            this.TempCurve.RemoveAll();
            this.MoistCurve.RemoveAll();
            this.CCurve.RemoveAll();
            this.CbisCurve.RemoveAll();
            this.TanDeltaCurve.RemoveAll();
            this.PowerFactorCurve.RemoveAll();

            this.PopulateGraphs();
        }

        private void comboTable_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.loadingSettings || this.selectedSweep == null) return;

            MonitorSettings settings = this.selectedSweep.Settings as MonitorSettings;

            // The table item is read from the skin's combo. Its Table is null for the "None"
            // entry.
            TableItem item = this.settingsSkin.comboTable.SelectedItem as TableItem;

            // loadingSettings is false here, so each calc combo that ActivateTableSettings changes
            // fires its own handler. Each such handler stores its value, writes the file and
            // repopulates the graphs before this method continues.
            if (item.Table != null) ActivateTableSettings(item.Table);

            // The table is stored after the calc values it implies, and then the file is written.
            settings.Table = item.Table;

            this.selectedSweep.Sequence.TestObject.File.Write();

            // The calc combos are usable only without a table. EnableCalcCombos enables the
            // moisture button in the opposite case.
            this.EnableCalcCombos(item == null || item.Table == null);

            this.TempCurve.RemoveAll();
            this.CCurve.RemoveAll();
            this.CbisCurve.RemoveAll();
            this.TanDeltaCurve.RemoveAll();
            this.PowerFactorCurve.RemoveAll();
            this.MoistCurve.RemoveAll();

            this.PopulateGraphs();
        }

        private void comboActEnergy_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Parsed from the "F2" display text of the item and stored as the activation energy
            // used for temperature correction.
            if (this.loadingSettings || this.selectedSweep == null) return;

            (this.selectedSweep.Settings as MonitorSettings).ActEnergy = Helpers.ParseDouble(this.settingsSkin.comboActEnergy.SelectedItem.ToString());

            this.selectedSweep.Sequence.TestObject.File.Write();

            this.TempCurve.RemoveAll();
            this.MoistCurve.RemoveAll();
            this.CCurve.RemoveAll();
            this.CbisCurve.RemoveAll();
            this.TanDeltaCurve.RemoveAll();
            this.PowerFactorCurve.RemoveAll();

            this.PopulateGraphs();
        }

        private void comboAssessment_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.loadingSettings || this.selectedSweep == null) return;

            MonitorSettings settings = this.selectedSweep.Settings as MonitorSettings;

            // Changing the assessment parameter only changes which level bands PopulateGraphs
            // draws and when UpdateUiCoordingToModels shows them. No point values change, so the
            // curves are not emptied.
            settings.AssessmentParameter = (this.settingsSkin.comboAssessment.SelectedItem as AssessmentItem).Assessment;

            this.selectedSweep.Sequence.TestObject.File.Write();

            // update curves

            this.PopulateGraphs();
            this.UpdateUiCoordingToModels();
        }

        private void ActivateTableSettings(MoistureTable table)
        {
            // Passing null enables the calc combos and selects the "None" table entry. A table
            // disables them and selects matching entries.
            this.EnableCalcCombos(table == null);

            foreach (TableItem item in this.settingsSkin.comboTable.Items)
            {
                // A table matches its combo entry through AreSame, not by reference. The null
                // entry matches only when table is null.
                if (item.Table == null && table == null) { this.settingsSkin.comboTable.SelectedItem = item; break; }
                else
                {
                    if (item.Table != null && item.Table.AreSame(table)) { this.settingsSkin.comboTable.SelectedItem = item; break; }
                }
            }

            if (table != null)
            {
                // Each calc combo is set to the entry equal to the table's value. If no entry is
                // exactly equal, that combo's selection stays as it was.
                foreach (DoubleItem item in this.settingsSkin.comboActEnergy.Items)
                {
                    if (item.Value == table.ActivationEnergy) { this.settingsSkin.comboActEnergy.SelectedItem = item; break; }
                }

                foreach (DoubleItem item in this.settingsSkin.comboCalcFreq.Items)
                {
                    if (item.Value == table.Frequency) { this.settingsSkin.comboCalcFreq.SelectedItem = item; break; }
                }

                foreach (DoubleItem item in this.settingsSkin.comboTemp.Items)
                {
                    if (item.Value == table.Temperature) { this.settingsSkin.comboTemp.SelectedItem = item; break; }
                }
            }
        }

        private void EnableCalcCombos(bool enable)
        {
            this.settingsSkin.comboActEnergy.Enabled = enable;
            this.settingsSkin.comboCalcFreq.Enabled = enable;
            this.settingsSkin.comboTemp.Enabled = enable;

            // Moisture can only be shown with a table. Because calc combos are enabled exactly
            // when there is no table, the moisture button gets the opposite state.
            this.btnMoist.Enabled = !enable;
        }

        private void OnMonitorTimeFormatChanged(object sender, TimeFormatArgs e)
        {
            // Both time axes, overview and temperature, switch together. Neither graph is redrawn
            // here, so the new format shows on the next redraw.
            GraphAxis overviewTimeAxis = this.graphControl1.Graph.GetAxis(GraphAxis.PositionEnum.Bottom);
            GraphAxis temperatureTimeAxis = this.graphControl3.Graph.GetAxis(GraphAxis.PositionEnum.Bottom);

            switch (e.value)
            {
                case MeasureSettings.TimeFormat.DateTime:
                    // Date-and-time mode labels ticks with absolute times. TimeOffsetCalculator
                    // aligns the ticks to whole hours, days, months or years from the start time.
                    overviewTimeAxis.ValueFormatter = this.TimeValueFormatter;
                    overviewTimeAxis.StepCalculator = this.TimeStepCalculator;
                    overviewTimeAxis.OffsetCalculator = this.TimeOffsetCalculator;
                    temperatureTimeAxis.ValueFormatter = this.TimeValueFormatter;
                    temperatureTimeAxis.StepCalculator = this.TimeStepCalculator;
                    temperatureTimeAxis.OffsetCalculator = this.TimeOffsetCalculator;
                    break;

                case MeasureSettings.TimeFormat.ProcessTime:
                    // Process-time mode labels ticks as elapsed time and uses no offset, so ticks
                    // fall on multiples of the step from zero.
                    overviewTimeAxis.ValueFormatter = this.ProcessValueFormatter;
                    overviewTimeAxis.StepCalculator = this.TimeStepCalculator;
                    overviewTimeAxis.OffsetCalculator = null;
                    temperatureTimeAxis.ValueFormatter = this.ProcessValueFormatter;
                    temperatureTimeAxis.StepCalculator = this.TimeStepCalculator;
                    temperatureTimeAxis.OffsetCalculator = null;
                    break;
            }
        }

        private void OnMonitorLevelChanged(object sender, AnalyserLevelEventArgs e)
        {
            // New level thresholds are picked up by PopulateGraphs, which deletes and re-adds the
            // four bands.
            if (this.selectedSweep != null) this.PopulateGraphs();
        }

        private void OnDevelopmentModeChanged(object sender, EventArgs e)
        {
            // The copy-data dropdown entry on each graph follows the application's development
            // mode.
            this.graphControl1.Graph.DropdownCopyDataEnabled = AppCore.application.DevelopmentMode;
            this.graphControl2.Graph.DropdownCopyDataEnabled = AppCore.application.DevelopmentMode;
            this.graphControl3.Graph.DropdownCopyDataEnabled = AppCore.application.DevelopmentMode;
        }

        private void OnFrequencyListChanged(object sender, StringEventArgs e)
        {
            // The list is rebuilt from the stop frequency selected in the skin combo. The sweep
            // only takes it when one is selected and still unmeasured.
            this.measureSettings.MeasureTail.FrequencyList = GetFrequencyList(Settings.Settings.StopFreqList[this.settingsSkin.comboStopFreq.SelectedIndex].Frequency);
            if (this.selectedSweep != null && !this.selectedSweep.MeasureData.IsMeasured) this.selectedSweep.MeasureSettings.MeasureTail.FrequencyList = this.measureSettings.MeasureTail.FrequencyList;
        }

        private void OnMultiToneChanged(object sender, BoolEventArgs e)
        {
            // Same rebuild as OnFrequencyListChanged, run when multi-tone mode is switched.
            this.measureSettings.MeasureTail.FrequencyList = GetFrequencyList(Settings.Settings.StopFreqList[this.settingsSkin.comboStopFreq.SelectedIndex].Frequency);
            if (this.selectedSweep != null && !this.selectedSweep.MeasureData.IsMeasured) this.selectedSweep.MeasureSettings.MeasureTail.FrequencyList = this.measureSettings.MeasureTail.FrequencyList;
        }

        private void OnMonitoringSleepTimeChanged(object sender, DoubleEventArgs e)
        {
            // The sleep time goes into the last frequency's "s" special through GetFrequencyList,
            // so a changed time needs the whole list rebuilt.
            this.measureSettings.MeasureTail.FrequencyList = GetFrequencyList(Settings.Settings.StopFreqList[this.settingsSkin.comboStopFreq.SelectedIndex].Frequency);
            if (this.selectedSweep != null && !this.selectedSweep.MeasureData.IsMeasured) this.selectedSweep.MeasureSettings.MeasureTail.FrequencyList = this.measureSettings.MeasureTail.FrequencyList;
        }

        private void OnOverviewModelClick(object sender, EventArgs e)
        {
            // PopulateGraphs also calls this with a null sender, so it must not use its arguments.
            this.UpdateUiCoordingToModels();
            this.graphControl1.Graph.RedrawGraph();
        }

        private void UpdateUiCoordingToModels()
        {
            string leftLabel = "";
            string rightLabel = "";
            // The C and C'' curves sit on the right axis, so either one shown gives that axis the
            // capacitance label.
            if ((!this.btnC.Hidden && this.btnC.Pushed) || (!this.btnCbis.Hidden && this.btnCbis.Pushed)) rightLabel = Translate.T("Capacitance (F)");
            if (!this.btnDF.Hidden && this.btnDF.Pushed)
            {
                // The DF label reads "%TD" only when the global setting is exactly "%TD". Any
                // other value gives "%DF".
                switch (Settings.Settings.TanDPFSel)
                {
                    case "%TD": leftLabel = "%TD"; break;
                    default: leftLabel = "%DF"; break;
                }
            }

            // Needs selectedSweep; the overview buttons can be clicked before a child is selected.
            MonitorSettings settings = this.selectedSweep.Settings as MonitorSettings;

            bool rangesEnabled = false;

            // Level bands are shown only while the curve of the assessed quantity is visible. For
            // example, with DF assessed and the DF button released, no bands are drawn.
            switch (settings.AssessmentParameter)
            {
                case MonitorSettings.Assessment.DF: rangesEnabled = !this.btnDF.Hidden && this.btnDF.Pushed; break;
                case MonitorSettings.Assessment.PF: rangesEnabled = !this.btnPF.Hidden && this.btnPF.Pushed; break;
                case MonitorSettings.Assessment.Moisture: rangesEnabled = !this.btnMoist.Hidden && this.btnMoist.Pushed; break;
            }

            this.graphControl1.Graph.RangesEnabled = rangesEnabled;

            // Labels are joined with ", ". For example, DF, PF and temperature pushed with "%TD"
            // selected give "%TD, %PF, °C".
            if (!this.btnPF.Hidden && this.btnPF.Pushed) leftLabel += (leftLabel.Length > 0 ? ", %PF" : "%PF");
            if (!this.btnTemp.Hidden && this.btnTemp.Pushed) leftLabel += (leftLabel.Length > 0 ? ", °C" : "°C");
            // Moisture also needs the button enabled, which EnableCalcCombos only allows while a
            // table is chosen.
            if (!this.btnMoist.Hidden && this.btnMoist.Enabled && this.btnMoist.Pushed) leftLabel += (leftLabel.Length > 0 ? ", %Moist" : "%Moist");

            GraphAxis rightAxis = this.graphControl1.Graph.GetAxis(GraphAxis.PositionEnum.Right);
            rightAxis.Label = rightLabel;
            // An axis is shown when it has a label. When neither axis has one, both stay visible
            // so the graph still has scales.
            rightAxis.Visible = (rightLabel.Length > 0 ? true : (leftLabel.Length > 0 ? false : true));

            GraphAxis leftAxis = this.graphControl1.Graph.GetAxis(GraphAxis.PositionEnum.Left);
            leftAxis.Label = leftLabel;
            leftAxis.Visible = (leftLabel.Length > 0 ? true : (rightLabel.Length > 0 ? false : true));

            this.TempCurve.Visible = !this.btnTemp.Hidden && this.btnTemp.Pushed;

            this.CCurve.Visible = !this.btnC.Hidden && this.btnC.Pushed;
            this.CbisCurve.Visible = !this.btnCbis.Hidden && this.btnCbis.Pushed;
            this.TanDeltaCurve.Visible = !this.btnDF.Hidden && this.btnDF.Pushed;
            this.PowerFactorCurve.Visible = !this.btnPF.Hidden && this.btnPF.Pushed;
            // Each overview curve shows only when its button is visible and pushed. Moisture also
            // needs the button enabled, matching the label rule above.
            this.MoistCurve.Visible = !this.btnMoist.Hidden && this.btnMoist.Enabled && this.btnMoist.Pushed;
        }

        private void OnSweepModelClick(object sender, EventArgs e)
        {
            string leftLabel = "";
            string rightLabel = "";
            // Same label and axis rules as UpdateUiCoordingToModels, but for the sweep graph and
            // its four quantities, without temperature, moisture or bands.
            if ((!this.btnSweepC.Hidden && this.btnSweepC.Pushed) || (!this.btnSweepCbis.Hidden && this.btnSweepCbis.Pushed)) rightLabel = Translate.T("Capacitance (F)");
            if (!this.btnSweepDF.Hidden && this.btnSweepDF.Pushed)
            {
                switch (Settings.Settings.TanDPFSel)
                {
                    case "%TD": leftLabel = "%TD"; break;
                    default: leftLabel = "%DF"; break;
                }
            }
            if (!this.btnSweepPF.Hidden && this.btnSweepPF.Pushed) leftLabel += (leftLabel.Length > 0 ? ", %PF" : "%PF");

            GraphAxis rightAxis = this.graphControl2.Graph.GetAxis(GraphAxis.PositionEnum.Right);
            rightAxis.Label = rightLabel;
            rightAxis.Visible = (rightLabel.Length > 0 ? true : (leftLabel.Length > 0 ? false : true));

            GraphAxis leftAxis = this.graphControl2.Graph.GetAxis(GraphAxis.PositionEnum.Left);
            leftAxis.Label = leftLabel;
            leftAxis.Visible = (leftLabel.Length > 0 ? true : (rightLabel.Length > 0 ? false : true));

            // Every row's four curves are enabled from the buttons. Their visibility stays under
            // the row's check box.
            foreach (ListViewItem item in this.listView1.Items)
            {
                MeasureCurves curves = item.Tag as MeasureCurves;
                curves.c.Enabled = !this.btnSweepC.Hidden && this.btnSweepC.Pushed;
                curves.cbis.Enabled = !this.btnSweepCbis.Hidden && this.btnSweepCbis.Pushed;
                curves.df.Enabled = !this.btnSweepDF.Hidden && this.btnSweepDF.Pushed;
                curves.pf.Enabled = !this.btnSweepPF.Hidden && this.btnSweepPF.Pushed;
            }

            this.graphControl2.Graph.RedrawGraph();
        }

        /// <summary>
        /// IsSplitterFixed doubles as the "dragging" flag. Fixing the splitter stops its built-in
        /// drag, and splitter_MouseMove moves it instead.
        /// </summary>
        private void splitter_MouseDown(object sender, MouseEventArgs e)
        {
            ((SplitContainer)sender).IsSplitterFixed = true;
        }

        private void splitter_MouseMove(object sender, MouseEventArgs e)
        {
            SplitContainer splitter = (SplitContainer)sender;

            // Moves only while a press started on this splitter.
            if (!splitter.IsSplitterFixed) return;

            if (e.Button.Equals(MouseButtons.Left))
            {
                if (splitter.Orientation.Equals(System.Windows.Forms.Orientation.Vertical))
                {
                    // The splitter follows the mouse only inside the container. For example, with
                    // width 927, e.X = 300 sets the distance to 300, while 0 or 927 are ignored.
                    if (e.X > 0 && e.X < splitter.Width) splitter.SplitterDistance = e.X;
                }
                else if (e.Y > 0 && e.Y < splitter.Height) splitter.SplitterDistance = e.Y;

                // Refresh repaints at once so the panels follow the mouse during the drag.
                splitter.Refresh();
            }
            else splitter.IsSplitterFixed = false;
        }

        /// <summary>
        /// Releasing the button ends the drag. Moving with any button other than the left one ends
        /// it as well.
        /// </summary>
        private void splitter_MouseUp(object sender, MouseEventArgs e)
        {
            ((SplitContainer)sender).IsSplitterFixed = false;
        }

        private void listView1_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            // The row tag always holds the row's MeasureCurves, as set by PopulateGraphs.
            MeasureCurves curves = e.Item.Tag as MeasureCurves;
            curves.c.Visible = e.Item.Checked;
            curves.cbis.Visible = e.Item.Checked;
            curves.df.Visible = e.Item.Checked;
            curves.pf.Visible = e.Item.Checked;

            // A bulk change such as PopulateGraphs sets the flag to avoid one redraw per row. The
            // select-all and select-none buttons do not set it.
            if (!this.DisableRedrawGraph) this.graphControl2.Graph.RedrawGraph();
        }

        private void belrilioButtonSelectAll_Click(object sender, EventArgs e)
        {
            // Each row still triggers its own ItemChecked redraw. A final redraw follows after all
            // rows are set.
            this.SetSelectionForAllItems(true);
            this.graphControl2.Graph.RedrawGraph();
        }

        private void belrilioButtonSelectNone_Click(object sender, EventArgs e)
        {
            this.SetSelectionForAllItems(false);
            this.graphControl2.Graph.RedrawGraph();
        }

        private void listView2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Without a child there is no temperature list to index, and the marker is left
            // unchanged.
            if (this.selectedChild == null) return;

            this.TempSelCurve.RemoveAll();

            if (this.listView2.SelectedItems.Count > 0)
            {
                // Relies on row i showing Temperatures[i]. The marker is placed at the entry's
                // time converted from milliseconds to seconds.
                MonitorTemperature temperature = this.selectedChild.Temperatures[this.listView2.SelectedItems[0].Index];
                this.TempSelCurve.AddXY(temperature.Time / 1000.0, temperature.Temperature);
            }

            this.graphControl3.Graph.RedrawGraph();
        }

        private void belrilioButton1_Click_1(object sender, EventArgs e)
        {
            if (this.selectedChild == null) return;

            // Temperatures are stored as millisecond offsets from StartTime, so none can be added
            // before the child has started.
            if (this.selectedChild.StartTime == DateTime.MinValue)
            {
                MessageBox.Show(Translate.T("It is not possible to add temperatures before measurement has been started.\nPlease start a measurement and try again."),
                                Translate.T("No Measurements Found"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The dialog opens on the current time, or on the selected row's time so that nearby
            // values can be entered quickly.
            DateTime dateTime = DateTime.Now;

            if (this.listView2.SelectedItems.Count > 0)
            {
                MonitorTemperature selected = this.selectedChild.Temperatures[this.listView2.SelectedItems[0].Index];
                dateTime = this.selectedChild.StartTime.AddMilliseconds(selected.Time);
            }

            MonitorTemperatureDialog dialog = new MonitorTemperatureDialog();
            dialog.DateTime = dateTime;

            if (dialog.ShowDialog() != DialogResult.OK) return;

            // The chosen time is stored as its offset from StartTime. For example, 90 minutes
            // after start gives 5,400,000 ms. A time before the start gives a negative offset.
            TimeSpan offset = dialog.DateTime - this.selectedChild.StartTime;
            this.selectedChild.Temperatures.Add(offset.TotalMilliseconds, dialog.Temperature);
            this.selectedSweep.Sequence.TestObject.File.Write();

            this.PopulateGraphs();
        }

        private void listView2_DoubleClick(object sender, EventArgs e)
        {
            if (this.selectedChild == null || this.listView2.SelectedItems.Count == 0) return;

            // Editing replaces the entry. The old one is removed by row index and a new one is
            // added with the edited time and value.
            MonitorTemperature temperature = this.selectedChild.Temperatures[this.listView2.SelectedItems[0].Index];

            MonitorTemperatureDialog dialog = new MonitorTemperatureDialog();
            dialog.DateTime = this.selectedChild.StartTime.AddMilliseconds(temperature.Time);
            dialog.Temperature = temperature.Temperature;

            if (dialog.ShowDialog() != DialogResult.OK) return;

            TimeSpan offset = dialog.DateTime - this.selectedChild.StartTime;
            this.selectedChild.Temperatures.RemoveAt(this.listView2.SelectedItems[0].Index);
            this.selectedChild.Temperatures.Add(offset.TotalMilliseconds, dialog.Temperature);
            this.selectedSweep.Sequence.TestObject.File.Write();

            this.TempSelCurve.RemoveAll();
            // The marker is set directly at the new position in seconds. PopulateGraphs does not
            // clear TempSelCurve, so it stays on the edited point.
            this.TempSelCurve.AddXY(offset.TotalSeconds, dialog.Temperature);

            this.PopulateGraphs();
        }

        private void belrilioButton2_Click(object sender, EventArgs e)
        {
            if (this.selectedChild == null || this.listView2.SelectedItems.Count == 0) return;

            // The selected row indexes are sorted and removed from the highest down, so earlier
            // removals do not shift the remaining ones. For example, rows 1 and 3 are removed as
            // 3, then 1.
            List<int> indices = new List<int>();
            foreach (ListViewItem item in this.listView2.SelectedItems) indices.Add(item.Index);
            indices.Sort();

            for (int i = indices.Count - 1; i >= 0; i--)
            {
                this.selectedChild.Temperatures.RemoveAt(indices[i]);
            }

            this.selectedSweep.Sequence.TestObject.File.Write();

            this.TempSelCurve.RemoveAll();
            this.PopulateGraphs();
        }

        private void belrilioButton3_Click(object sender, EventArgs e)
        {
            // Removes every logged temperature for the child and saves the file. The overview then
            // falls back to the test conditions' air temperature.
            this.selectedChild.Temperatures.Clear();
            this.selectedSweep.Sequence.TestObject.File.Write();

            this.TempSelCurve.RemoveAll();
            this.PopulateGraphs();
        }

        private void belrilioButton4_Click(object sender, EventArgs e)
        {
            // A log file is only read for a child that has measurements.
            if (this.selectedChild.Measurements.Count == 0)
            {
                MessageBox.Show("No sweeps found...");
                return;
            }

            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "CSV files (*.csv)|*.csv|" + Translate.T("All files (*.*)") + "|*.*";

            if (dialog.ShowDialog() != DialogResult.OK) return;

            string[] lines = System.IO.File.ReadAllLines(dialog.FileName);

            // The first line must be exactly the expected header. Otherwise the file is rejected
            // before any existing temperature is touched.
            if (lines.Length < 1 || lines[0] != "LogTime;N3178_TC5")
            {
                MessageBox.Show("Unknown file format!\nMissing line \"LogTime;N3178_TC5\"");
                return;
            }

            // A loaded file replaces every existing temperature.
            this.selectedChild.Temperatures.Clear();

            foreach (string line in lines)
            {
                string[] fields = line.Split(';');
                // Only lines with exactly two semicolon-separated fields are used. The header line
                // passes this check but fails the time parse below, so it is skipped too.
                if (fields.Length != 2) continue;

                DateTime time = DateTime.Now;
                // Times must be "yyyy-MM-dd HH:mm" in the invariant culture, so they have minute
                // precision. Lines that fail to parse are dropped silently.
                if (DateTime.TryParseExact(fields[0], "yyyy-MM-dd HH:mm", CultureInfo.InvariantCulture, DateTimeStyles.None, out time))
                {
                    TimeSpan offset = time - this.selectedChild.StartTime;
                    this.selectedChild.Temperatures.Add(new MonitorTemperature() { Time = offset.TotalMilliseconds, Temperature = Helpers.ParseDouble(fields[1]) });
                }
            }

            this.selectedSweep.Sequence.TestObject.File.Write();

            this.TempSelCurve.RemoveAll();
            this.PopulateGraphs();
        }

        #endregion

        private void checkBox1_Layout(object sender, LayoutEventArgs e)
        {
        }

        private void expanderContainer1_Layout(object sender, LayoutEventArgs e)
        {
            // The surrounding square grows and shrinks with the expander, plus its vertical
            // padding of 4 + 4. For example, an expander of height 679 gives a square of height
            // 687.
            this.squareDataSource.Height = this.expanderContainer1.Height + this.squareDataSource.Padding.Vertical;
        }

        #region ModBus

        private void dataSourceTimer_Tick(object sender, EventArgs e)
        {
            // Polls only while a source runs and a child is selected.
            if (this.dataSource == null || this.selectedChild == null) return;

            try
            {
                // The source is given the child's start time and returns the readings to append.
                // They are added to the child's list and saved before the graphs are rebuilt.
                IEnumerable<MonitorTemperature> temperatures = this.dataSource.GetTemperature(this.selectedChild.StartTime);
                foreach (MonitorTemperature temperature in temperatures)
                {
                    this.selectedChild.Temperatures.Add(temperature);
                }

                this.selectedSweep.Sequence.TestObject.File.Write();

                this.TempSelCurve.RemoveAll();
                this.PopulateGraphs();

                // A green border marks the last poll as successful. A red border marks it as
                // failed.
                this.squareDataSource.BorderColor = Color.Green;
            }
            catch (Exception ex)
            {
                this.squareDataSource.BorderColor = Color.Red;

                string currentMessage = ex.Message;
                // The message is stored before the box is shown. Timer ticks handled while the
                // modal box is open therefore see the same text and do not open a second box.
                if (!currentMessage.Equals(this.prevDataSourceTimerErrorMessage))
                {
                    this.prevDataSourceTimerErrorMessage = currentMessage;
                    DialogResult res = MessageBox.Show(currentMessage, "Failed to get temperature from data source", MessageBoxButtons.AbortRetryIgnore, MessageBoxIcon.Error);
                    // Abort stops the source. Retry forgets the message, so the same failure is
                    // shown again. Ignore keeps it, so further identical failures stay silent.
                    if (res == DialogResult.Abort) this.stopModbusTemperatureDataSource();
                    else if (res == DialogResult.Retry) this.prevDataSourceTimerErrorMessage = "";
                }
            }
        }

        private void dataSourceStartButton_Click(object sender, EventArgs e)
        {
            this.startModbusTemperatureDataSource();
        }

        private void dataSourceStopButton_Click(object sender, EventArgs e)
        {
            this.stopModbusTemperatureDataSource();
        }

        private void startModbusTemperatureDataSource()
        {
            try
            {
                // If the combo index has no matching control, the controller is null. The GetSetup
                // call then throws, and the failure is reported by the catch below.
                DataSourceControl dataSourceControl = this.GetDataSourceController();
                DataSourceSettings dataSourceSettings = dataSourceControl.GetSetup();

                this.dataSource = dataSourceControl.CreateDataSource();
                this.dataSource.Setup(dataSourceSettings);
                this.dataSource.Start();

                // Interval is cast to int before being scaled. An interval of 2.5 therefore gives
                // 2000 ms, not 2500.
                this.dataSourceTimer.Interval = (int)dataSourceSettings.Interval * 1000;
                this.dataSourceTimer.Start();
                // Start and stop buttons both fill panel7 with the start button on top. Hiding it
                // reveals the stop button, and the source controls and combo are disabled while it
                // is hidden.
                this.dataSourceStartButton.Visible = false;
                this.querxPT100Control1.Enabled = this.dataSourceStartButton.Visible;
                this.temperatureFileControl1.Enabled = this.dataSourceStartButton.Visible;
                this.comboBox1.Enabled = this.dataSourceStartButton.Visible;
                this.squareDataSource.BorderColor = Color.Green;
                // A fresh start forgets the last error, so the first failure of this run is shown.
                this.prevDataSourceTimerErrorMessage = "";
            }
            catch (Exception ex)
            {
                this.squareDataSource.BorderColor = Color.Red;
                MessageBox.Show(ex.Message, "Failed to start temperature data source", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private DataSourceControl GetDataSourceController()
        {
            DataSourceControl dataSourceControl = null;
            // The indexes match the order of comboBox1's items: 0 for the Querx control, 1 for the
            // log file control. Any other index gives null.
            switch (this.comboBox1.SelectedIndex)
            {
                case 0: dataSourceControl = this.querxPT100Control1; break;
                case 1: dataSourceControl = this.temperatureFileControl1; break;
            }
            return dataSourceControl;
        }

        private void stopModbusTemperatureDataSource()
        {
            // With no source running, only the buttons and source controls are reset.
            if (this.dataSource == null)
            {
                this.dataSourceStartButton.Visible = true;
                this.querxPT100Control1.Enabled = this.dataSourceStartButton.Visible;
                this.temperatureFileControl1.Enabled = this.dataSourceStartButton.Visible;
                this.comboBox1.Enabled = this.dataSourceStartButton.Visible;
                return;
            }
            // The timer stops before the source, so no tick polls a source that is stopping.
            this.dataSourceTimer.Stop();
            this.dataSource.Stop();
            this.dataSource = null;
            this.squareDataSource.BorderColor = Color.Black;

            this.dataSourceStartButton.Visible = true;
            this.querxPT100Control1.Enabled = this.dataSourceStartButton.Visible;
            this.temperatureFileControl1.Enabled = this.dataSourceStartButton.Visible;
            this.comboBox1.Enabled = this.dataSourceStartButton.Visible;
        }

        #endregion

        private void checkBox1_Click(object sender, EventArgs e)
        {
            // checkBox1 has AutoCheck off, so this handler changes Checked itself. When unchecking
            // while a source runs (start button hidden), the user must agree to stop it first.
            if (this.checkBox1.Checked && !this.dataSourceStartButton.Visible)
            {
                DialogResult dr = MessageBox.Show(Translate.T("You have an ongoing temperature data source. Would you like to stop that data source?"),
                             Translate.T("Disable temperature data source"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dr == DialogResult.No) return;
                this.stopModbusTemperatureDataSource();
                // After stopping, the start button is visible again, so this call takes the else
                // branch and toggles the box.
                this.checkBox1_Click(sender, e);
            }
            else
            {
                this.checkBox1.Checked = !this.checkBox1.Checked;
                this.expanderContainer1.Collapsed = !this.checkBox1.Checked;
                // Saved under the same section and key that the constructor reads at start-up.
                SettingsManager.UserSettings.Set("Monitor", "DataSourceEnabled", this.checkBox1.Checked.ToString());
            }
        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only the control for the chosen source is shown. Start and stop are enabled only
            // when that index has a controller.
            this.querxPT100Control1.Visible = this.comboBox1.SelectedIndex == 0;
            this.temperatureFileControl1.Visible = this.comboBox1.SelectedIndex == 1;
            this.dataSourceStartButton.Enabled = this.GetDataSourceController() != null;
            this.dataSourceStopButton.Enabled = this.GetDataSourceController() != null;

            // Saved so the constructor can restore the same source next time.
            SettingsManager.UserSettings.Set("Monitor", "DataSourceIndex", this.comboBox1.SelectedIndex.ToString());
        }

        public bool DisableRedrawGraph
        {
            get
            {
                return this.disableRedrawGraph;
            }
            set
            {
                // Every assignment also redraws the sweep graph, including setting it to true at
                // the start of PopulateGraphs' loop.
                this.disableRedrawGraph = value;
                this.graphControl2.Graph.RedrawGraph();
            }
        }

        #endregion

        #region Setup code

        /// <summary>
        /// Shared by the overview curves and every MeasureCurves instance, so each quantity keeps
        /// one marker shape on both graphs.
        /// </summary>
        public static readonly GraphCurve.ShapeEnum ShapeC = GraphCurve.ShapeEnum.Filled;
        public static readonly GraphCurve.ShapeEnum ShapeCBis = GraphCurve.ShapeEnum.Dotted;
        public static readonly GraphCurve.ShapeEnum ShapeDF = GraphCurve.ShapeEnum.Diamond;
        public static readonly GraphCurve.ShapeEnum ShapePF = GraphCurve.ShapeEnum.Square;
        public static readonly GraphCurve.ShapeEnum ShapeTemp = GraphCurve.ShapeEnum.DiamondOutline;
        public static readonly GraphCurve.ShapeEnum ShapeMoist = GraphCurve.ShapeEnum.Cross;

        /// <summary>
        /// Set by RefreshSettings while it fills and selects the settings combos. The change
        /// handlers return early while it is true.
        /// </summary>
        private bool loadingSettings;

        /// <summary>
        /// C and C'' use the right axis; DF, PF, temperature and moisture use the left.
        /// UpdateUiCoordingToModels labels the axes on this basis.
        /// </summary>
        private GraphCurve CCurve = GraphClr.GraphControl.CreateCurve(GraphAxis.PositionEnum.Bottom, GraphAxis.PositionEnum.Right, Color.Blue);
        private GraphCurve CbisCurve = GraphClr.GraphControl.CreateCurve(GraphAxis.PositionEnum.Bottom, GraphAxis.PositionEnum.Right, Color.Purple);
        private GraphCurve TanDeltaCurve = GraphClr.GraphControl.CreateCurve(GraphAxis.PositionEnum.Bottom, GraphAxis.PositionEnum.Left, Color.Red);
        private GraphCurve PowerFactorCurve = GraphClr.GraphControl.CreateCurve(GraphAxis.PositionEnum.Bottom, GraphAxis.PositionEnum.Left, Color.Green);
        private GraphCurve TempCurve = GraphClr.GraphControl.CreateCurve(GraphAxis.PositionEnum.Bottom, GraphAxis.PositionEnum.Left, Color.Orange);
        private GraphCurve MoistCurve = GraphClr.GraphControl.CreateCurve(GraphAxis.PositionEnum.Bottom, GraphAxis.PositionEnum.Left, Color.Black);

        /// <summary>
        /// Curves of the temperature tab: the full log, and the marker for the selected row.
        /// </summary>
        private GraphCurve TemperatureCurve = GraphClr.GraphControl.CreateCurve(GraphAxis.PositionEnum.Bottom, GraphAxis.PositionEnum.Left, Color.Red);
        private GraphCurve TempSelCurve = GraphClr.GraphControl.CreateCurve(GraphAxis.PositionEnum.Bottom, GraphAxis.PositionEnum.Left, Color.DarkGreen);

        private GraphAxis.FormatValue ProcessValueFormatter = delegate(GraphAxis a, double v)
        {
            try
            {
                double diffR = System.Math.Abs(a.Max - a.Min);
                // Splits seconds into days, hours, minutes and seconds. For example, 93784 s gives
                // 1 day, 2 h, 3 min, 4 s and is shown as "1 day 02:03:04".
                double vd = System.Math.Floor(v / (24.0 * 60.0 * 60.0));
                double vH = System.Math.Floor((v - vd * 24.0 * 60.0 * 60.0) / (60.0 * 60.0));
                double vM = System.Math.Floor((v - (vd * 24.0 * 60.0 * 60.0 + vH * 60.0 * 60.0)) / 60.0);
                double vS = v - (vd * 24.0 * 60.0 * 60.0 + vH * 60.0 * 60.0 + vM * 60.0);
                string vdStr = "";

                // The day prefix is left out below one day and uses "days" from two upwards.
                if (vd == 1.0) vdStr += vd + " day ";
                else if (vd > 1.0) vdStr += vd + " days ";
                
                return string.Format("{0}{1:00}:{2:00}:{3:00}", vdStr, vH, vM, vS);
            }
            catch (Exception)
            {
                return "Exception";
            }
        };

        private GraphAxis.FormatValue TimeValueFormatter = delegate(GraphAxis a, double v)
        {
            try
            {
                // Labels are the start time of the child currently selected in the test browser,
                // plus v seconds. Any failure, such as no selected node, shows "Exception" instead
                // of the time.
                DateTime time = GetStartingTime(AppCore.testBrowser.browserController.SelectedNode.SelectedChild as MonitorSweepChild);
                time = time.AddSeconds(v);
                return time.ToString();
            }
            catch (Exception)
            {
                return "Exception";
            }
        };

        private GraphAxis.CalcSteps TimeStepCalculator = delegate(GraphAxis a, double range, double pixelsPerStep)
        {
            try
            {
                // All values are range in seconds divided by a unit. The one named days uses a
                // 365.24-day year, and daysR uses a single day. The chain returns the first step,
                // in seconds, whose condition holds.
                double days = range / (365.24 * 24.0 * 60.0 * 60.0);
                double weeks = range / (7.0 * 24.0 * 60.0 * 60.0);
                double daysR = range / (24.0 * 60.0 * 60.0);
                double hours = range / (60.0 * 60.0);
                double min = range / 60.0;
                if (days > 5.0) return System.Math.Ceiling(days) / 6.0 * (365.24 * 24.0 * 60.0 * 60.0);
                if (days > 1.0) return 0.5 * 365.24 * 24.0 * 60.0 * 60.0;
                if (days > 0.5) return 28.0 * 24.0 * 60.0 * 60.0;
                if (weeks > 1.0) return 7.0 * 24.0 * 60.0 * 60.0;
                if (daysR > 4.0) return 1.0 * 24.0 * 60.0 * 60.0;
                if (daysR > 2.0) return 0.5 * 24.0 * 60.0 * 60.0;
                if (hours > 12.0) return 6.0 * 60.0 * 60.0;
                // For example, a 3-hour range has hours = 3, which is over 2, so ticks fall every
                // 3600 s. A 10-minute range gives 300 s, and a 30-second range falls through to 1
                // s.
                if (hours > 2.0) return 1.0 * 60.0 * 60.0;
                if (hours > 1.0) return 0.5 * 60.0 * 60.0;
                if (min > 30.0) return 10.0 * 60.0;
                if (min > 1.0) return 5.0 * 60.0;
                if (min > 1.0) return 30.0;

                return 1.0;
            }
            catch (Exception)
            {
                // On any failure the step is one second.
                return 1.0;
            }
        };

        private GraphAxis.CalcOffset TimeOffsetCalculator = delegate(GraphAxis a, double range)
        {
            try
            {
                double days = range / (365.24 * 24.0 * 60.0 * 60.0);
                double weeks = range / (7.0 * 24.0 * 60.0 * 60.0);
                double daysR = range / (24.0 * 60.0 * 60.0);
                double hours = range / (60.0 * 60.0);
                double min = range / 60.0;
                DateTime startTime = GetStartingTime(AppCore.testBrowser.browserController.SelectedNode.SelectedChild as MonitorSweepChild);
                DateTime nextTime = DateTime.Now;

                // Aligns ticks to the start of the year, month, day or hour containing the start
                // time, depending on the range. For example, a start at 14:25:10 with a short
                // range aligns to 14:00:00 and returns -1510 s.
                if (days > 0.5) nextTime = new DateTime(startTime.Year, 1, 1, 0, 0, 0);
                else if (daysR > 30.0) nextTime = new DateTime(startTime.Year, startTime.Month, 1, 0, 0, 0);
                else if (daysR > 1.0) nextTime = new DateTime(startTime.Year, startTime.Month, startTime.Day, 0, 0, 0);
                else nextTime = new DateTime(startTime.Year, startTime.Month, startTime.Day, startTime.Hour, 0, 0);

                TimeSpan span = nextTime - startTime;
                return span.TotalSeconds;
            }
            catch (Exception)
            {
                // On failure there is no offset, so ticks count from zero.
                return 0.0;
            }
        };

        /// <summary>
        /// Four curves for one measurement's frequency sweep, added to the sweep graph when
        /// created. A list row's tag holds one; Remove detaches it and Populate fills it.
        /// </summary>
        private class MeasureCurves
        {

            public MonitorMeasurement measurement { get; set; }
            
            public GraphCurve c { get; set; }
            public GraphCurve cbis { get; set; }
            public GraphCurve df { get; set; }
            public GraphCurve pf { get; set; }

            public MeasureCurves(GraphCtrl graph, MonitorMeasurement meas, Color color) {

                measurement = meas;

                // The colours and axes match the overview curves: capacitances on the right,
                // percentages on the left.
                c = GraphClr.GraphControl.CreateCurve(GraphAxis.PositionEnum.Bottom, GraphAxis.PositionEnum.Right, Color.Blue);
                cbis = GraphClr.GraphControl.CreateCurve(GraphAxis.PositionEnum.Bottom, GraphAxis.PositionEnum.Right, Color.Purple);
                pf = GraphClr.GraphControl.CreateCurve(GraphAxis.PositionEnum.Bottom, GraphAxis.PositionEnum.Left, Color.Green);
                df = GraphClr.GraphControl.CreateCurve(GraphAxis.PositionEnum.Bottom, GraphAxis.PositionEnum.Left, Color.Red);

                // set shapes

                c.Shape = ShapeC;
                cbis.Shape = ShapeCBis;
                pf.Shape = ShapePF;
                df.Shape = ShapeDF;

                // add curves

                graph.AddCurve(c);
                graph.AddCurve(cbis);
                graph.AddCurve(pf);
                graph.AddCurve(df);
            }

            public void Remove(GraphCtrl graph) {
                graph.DelCurve(c);
                graph.DelCurve(cbis);
                graph.DelCurve(pf);
                graph.DelCurve(df);
            }

            public void Populate() {
                // Every curve is emptied first, so calling this again does not duplicate points.
                c.RemoveAll();
                cbis.RemoveAll();
                pf.RemoveAll();
                df.RemoveAll();

                foreach (MonitorMeasPoint point in this.measurement.Points)
                {
                    // Capacitance is computed as the complex value 1/(2π·f·Z). The imaginary part
                    // is plotted as C and the real part as C''.
                    Complex cap = 1.0 / (2.0 * System.Math.PI * point.Frequency * point.Z);

                    c.AddXY(point.Frequency, cap.Imag);
                    cbis.AddXY(point.Frequency, cap.Real);
                    // DF is C''/C in percent. PF is C'' over the magnitude in percent. For
                    // example, real 0.01 and imaginary 1 give DF = 1% and PF ≈ 0.99995%.
                    df.AddXY(point.Frequency, cap.Real / cap.Imag * 100.0);
                    pf.AddXY(point.Frequency, cap.Real / System.Math.Sqrt(System.Math.Pow(cap.Real, 2) + System.Math.Pow(cap.Imag, 2)) * 100.0);
                }
            }
        };

        /// <summary>
        /// Combo entry for a numeric setting. The handlers parse its displayed text back into a
        /// number.
        /// </summary>
        private class DoubleItem
        {
            public string Format
            {
                get;
                set;
            }
            public double Value
            {
                get;
                set;
            }

            public DoubleItem(double v, string f) { this.Value = v; this.Format = f; }

            public override string ToString()
            {
                // NaN shows as the translated "None". Otherwise the value is formatted with
                // Format, such as "F1".
                if (Number.CheckIfNaN(this.Value)) return Translate.T("None");
                else return this.Value.ToString(this.Format);
            }
        }

        /// <summary>
        /// Combo entry for a moisture table. A null table shows as "None" and means no table.
        /// </summary>
        private class TableItem
        {
            public MoistureTable Table
            {
                get;
                set;
            }

            public TableItem(MoistureTable t) { this.Table = t; }

            public override string ToString()
            {
                if (this.Table == null) return Translate.T("None");
                else return this.Table.Name;
            }
        }

        /// <summary>
        /// Combo entry for one assessment parameter. The text names the quantity and falls back to
        /// "UNKNOWN: " plus the value for any other enum value.
        /// </summary>
        private class AssessmentItem
        {
            public MonitorSettings.Assessment Assessment
            {
                get;
                set;
            }

            public AssessmentItem(MonitorSettings.Assessment a) { this.Assessment = a; }

            public override string ToString()
            {
                switch (this.Assessment)
                {
                    case MonitorSettings.Assessment.DF: return Translate.T("%DF");
                    case MonitorSettings.Assessment.PF: return Translate.T("%PF");
                    case MonitorSettings.Assessment.Moisture: return Translate.T("%Moisture");
                    default: return "UNKNOWN: " + this.Assessment;
                }
            }
        }

        #endregion
    }
}
