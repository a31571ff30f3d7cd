/*
 * Draws one sweep child's frequency sweep as a log-log curve of percent dissipation factor, power
 * factor or tan delta against frequency, and keeps a separate settings panel (mSettingsSkin) in
 * step with the selected sweep. Assigning SelectedChild calls RefreshSelected, which colours and
 * rebuilds the curve through GenerateMeasureCurve and then sets Measured, which locks or unlocks
 * the mode, voltage and stop frequency inputs. Edits in the panel are written into the selected
 * sweep or child and saved to its file. The shared flag mLoadingSettings is raised while
 * RefreshSettings or RefreshSelected fill the panel, so the change handlers that check it ignore
 * those programmatic updates. Measurement start and finish events and sweep updates arrive only
 * between RegisterEvents and UnregisterEvents.
 */
using System;
using Belrilio.ManualControl.ControlSkins;
using Belrilio.Math;
using Belrilio.ManualControl.Settings;
using Belrilio300.DataTypes;
using Belrilio.Controls;
using SoltaVia;
using Belrilio300;
using System.Drawing;
using System.Windows.Forms;
using ReportGenerator;

namespace Belrilio.ManualControl.ControlSkins
{
	partial class FreqSweepControl : UserControl, IControlSkin
	{
		/// <summary>
		/// The only curve on graphControl2, built by SetupCurve in the constructor; at design time
		/// that call is skipped and this stays null.
		/// </summary>
		private GraphClr.GraphCurve mCurve;
		/// <summary>
		/// True while RefreshSettings or RefreshSelected push values into the panel; the
		/// temperature, voltage and stop frequency handlers return early on it, so filling the
		/// panel does not write back to the file.
		/// </summary>
		private bool mLoadingSettings = false;
		/// <summary>
		/// The sweep that owns mSelectedChild, or null when nothing is selected; RefreshSettings
		/// empties the view in the null case.
		/// </summary>
		private Sweep mSelectedSweep = null;
		/// <summary>
		/// Holds the assigned child only when it is a DFRSweepChild, because SelectedChild casts
		/// with "as".
		/// </summary>
		private DFRSweepChild mSelectedChild = null;
		/// <summary>
		/// Used only by ExportReport, which skips the export when this is the selected child.
		/// </summary>
		private SweepChild mMeasuringChild = null;
		/// <summary>
		/// True locks the inputs. OnMeasFinishedEvent reads it but never changes it, so it
		/// re-enables the inputs only if Measured was last set to false.
		/// </summary>
		private bool mMeasured = true;
        /// <summary>
        /// Shows the chosen test mode's name as its title and its config as its text on comboMode;
        /// the constructor turns off auto-close and centres the text.
        /// </summary>
        private ToolTipEx tooltip = new ToolTipEx();

		/// <summary>
		/// Working settings whose MeasureTail frequency list and amplitude the handlers update;
		/// they are copied into the selected sweep only while that sweep is unmeasured.
		/// </summary>
		private MeasureSettings mMeasureSettings;

        /// <summary>
        /// Handed out through SettingsSkin; the constructor wires its editors to the handlers in
        /// this class.
        /// </summary>
        private FreqSweepSettingsControl mSettingsSkin = new FreqSweepSettingsControl();

        public FreqSweepControl()
        {
            InitializeComponent();

            Translate.TranslateControls( this );

            // Fetched once here; afterwards the handlers change this object in place rather than
            // fetching it again.
            mMeasureSettings = AppCore.application.GetMeasureSettings(140, true);

            // The handlers are attached before the initial SelectedIndex assignments below, so
            // those assignments already raise them.
            mSettingsSkin.comboStopFreq.SelectedIndexChanged += comboStopFreq_SelectedIndexChanged;
            mSettingsSkin.textTemperature.TextChanged += textTemperature_TextChanged;
            mSettingsSkin.textVoltage.TextChanged += textVoltage_TextChanged;
            // comboMode reacts to Click rather than to a selection: the click opens a dialog that
            // picks the test mode.
            mSettingsSkin.comboMode.Click += comboMode_Click;
            mSettingsSkin.color.ColorChanged += color_ColorChanged;
            mSettingsSkin.comboAnalysisView.SelectedIndexChanged += comboAnalysisView_SelectedIndexChanged;

            // At design time the graph is not built and no application-wide events are subscribed.
            if( System.ComponentModel.LicenseManager.UsageMode != System.ComponentModel.LicenseUsageMode.Designtime )
            {
                SetupCurve(graphControl2, ref mCurve);

                Settings.Settings.TanDPFChanged += OnTanDPFSettingChanged;
                AppCore.application.DevelopmentModeChanged += OnDevelopmentModeChanged;
            }
       
            // The combo entries follow StopFreqList order, so a combo SelectedIndex is used
            // directly as a StopFreqList index by RefreshSettings and by the frequency handlers.
            foreach (var item in Settings.Settings.StopFreqList)
                mSettingsSkin.comboStopFreq.Items.Add(item.Name);
            // This raises comboStopFreq_SelectedIndexChanged while mSelectedSweep is still null,
            // so it returns at once; the next line likewise runs the analysis view handler with no
            // sweep selected.
            mSettingsSkin.comboStopFreq.SelectedIndex = 0;
            mSettingsSkin.comboAnalysisView.SelectedIndex = 0;
				
            // The "---" cue appears when a box is empty; an empty temperature box stands for NaN.
            CueProvider.SetCue(mSettingsSkin.textVoltage, "---");
            CueProvider.SetCue(mSettingsSkin.textTemperature, "---");

            // A change to the frequency list and a change to the multi-tone frequencies both
            // recompute the working frequency list in the same way.
            Settings.Settings.FrequencyListChanged += OnFrequencyListChanged;
            Settings.Settings.MultiToneFreqsChanged += OnFrequencyListChanged;
            Settings.Settings.MultiToneChanged += OnMultiToneChanged;

            tooltip.EnableAutoClose = false;
            tooltip.CenteredText = true;
        }


        /// <summary>
        /// Adds logarithmic bottom (Hz) and left axes, both starting at 1 to 1000, plus one red
        /// line curve, and hands the curve back through the ref parameter. The left label starts as
        /// %DF; GenerateMeasureCurve relabels it from TanDPFSel.
        /// </summary>
        public static void SetupCurve(GraphClr.GraphControl graphControl, ref GraphClr.GraphCurve curve)
        {
            graphControl.Graph.AddAxis(GraphClr.GraphAxis.TypeEnum.Logarithmic, 
                GraphClr.GraphAxis.PositionEnum.Bottom, 1.0, 1000.0, true);
            graphControl.Graph.GetAxis(GraphClr.GraphAxis.PositionEnum.Bottom).ValueUnit = Translate.T("Hz");
            graphControl.Graph.GetAxis(GraphClr.GraphAxis.PositionEnum.Bottom).Minor =
                GraphClr.GraphAxis.MinorEnum.Angle45;
            graphControl.Graph.GetAxis(GraphClr.GraphAxis.PositionEnum.Bottom).ValueFormat =
                GraphClr.GraphAxis.ValueEnum.Normal;

            graphControl.Graph.AddAxis(GraphClr.GraphAxis.TypeEnum.Logarithmic,
                GraphClr.GraphAxis.PositionEnum.Left, 1.0, 1000.0, true);
            graphControl.Graph.CursorLockEnabled = true;

            graphControl.Graph.GetAxis(GraphClr.GraphAxis.PositionEnum.Bottom);
            graphControl.Graph.GetAxis(GraphClr.GraphAxis.PositionEnum.Left).Label = Translate.T("%DF");

            curve = GraphClr.GraphControl.CreateCurve(
                GraphClr.GraphAxis.PositionEnum.Bottom, GraphClr.GraphAxis.PositionEnum.Left, Color.Red);
            curve.Shape = GraphClr.GraphCurve.ShapeEnum.Line;

            graphControl.Graph.AddCurve(curve);
        }

        #region IControlSkin Members

        public IControlSettingsSkin SettingsSkin
        {
            get { return mSettingsSkin; }
        }

        public string Caption
        {
            get { return Translate.T("DFR"); }
        }

        /// <summary>
        /// Setting this enables or disables the mode, voltage and stop frequency inputs together,
        /// each through UIThread with the control it touches; true disables all three.
        /// </summary>
        public bool Measured
        {
            get { return mMeasured; }
            set { mMeasured = value;

            this.UIThread( mSettingsSkin.comboMode, delegate() {
                mSettingsSkin.comboMode.Enabled = !mMeasured;
            });
                
            this.UIThread( mSettingsSkin.textVoltage, delegate() {
                mSettingsSkin.textVoltage.Enabled = !mMeasured;
            });

                this.UIThread(mSettingsSkin.comboStopFreq, delegate()
                {
                    mSettingsSkin.comboStopFreq.Enabled = !mMeasured;
                });

            }
        }

        /// <summary>
        /// Write-only. mSelectedSweep comes from the child's SweepData. Assigning null clears both
        /// fields but skips RefreshSelected, so the curve keeps its old points.
        /// </summary>
        public SweepChild SelectedChild
        {
            set { mSelectedChild = value as DFRSweepChild;
            mSelectedSweep = value != null ? mSelectedChild.SweepData.Sweep : null;
            if( value != null ) RefreshSelected(); }
        }

        public SweepChild MeasuringChild
        {
            set { mMeasuringChild = value; }
        }

        public Belrilio300.DataTypes.MeasureSettings MeasureSettings
        {
	        get { return mMeasureSettings; } 
        }

        /// <summary>
        /// Draws whatever graphControl2 currently shows into the given Graphics through its device
        /// context, at the requested size; the handle is released afterwards so the Graphics can be
        /// used again.
        /// </summary>
        public void DrawExportGraph(System.Drawing.Graphics graphics, SweepChild child, int width, int height, int index)
        {
            IntPtr graphics_handle = (IntPtr)graphics.GetHdc();
            graphControl2.Graph.Draw(graphics_handle, width, height);
            graphics.ReleaseHdc( graphics_handle );
        }
        
        /// <summary>
        /// Exports only a selected, measured child that is not currently being measured. The
        /// picture delegate reads mSelectedChild when the report draws it, and the channel table is
        /// added after the graph.
        /// </summary>
        public void ExportReport(Generator generator)
        {
            if (mSelectedChild == null)
                return;
            if (!Measured)
            {
                return;
            }
            if (mMeasuringChild == mSelectedChild)
                return;
            generator.AddPicture("SelectedSweep.DFR.Graph", 634,
                delegate(System.Drawing.Graphics graphics, int width, int height, int index)
                {
                    DrawExportGraph(graphics, mSelectedChild, width, height, index);
                } );
            channelControl.ExportReport(generator);
        }

        public void VerifyStartable(SweepChild child)
        {
        }

        #endregion

        /// <summary>
        /// Fills the settings panel from the selected sweep under mLoadingSettings, so the combo
        /// and text changes made here are not saved back.
        /// </summary>
        public void RefreshSettings()
        {
            // With no sweep selected (no file open) the view is emptied.
            if (mSelectedSweep == null)
            {
                channelControl.SweepChild = null;
                channelControl.Populate();
                GenerateMeasureCurve();
                return;
            }
            mLoadingSettings = true;
            DFRSettings dfrSettings = (DFRSettings)mSelectedSweep.Settings;

            // The sweep's object type supplies the list of test modes searched below.
            MeasurementObject obj = MeasurementObject.ObjectFromId(mSelectedSweep.ObjectTypeId);
            channelControl.SweepChild = mSelectedChild;
            channelControl.Populate();
            belrilioSquare1.Height = channelControl.Height + belrilioSquare1.Padding.Vertical;

            // Tag first takes the mode flagged first as a fallback. The mode whose id matches the
            // sweep overwrites it and ends the loop. If nothing matches, Tag keeps the fallback
            // and the combo text is left unchanged.
            foreach (MeasurementObject.TestMode mode in obj.Modes)
            {
                if (mode.first)
                {
                    mSettingsSkin.comboMode.Tag = mode;
                }
                if (mode.id == dfrSettings.TestModeId)
                {
                    mSettingsSkin.comboMode.Tag = mode;
                    // A single "&" would be read as a mnemonic prefix in control text, so it is
                    // doubled to show literally.
                    mSettingsSkin.comboMode.Text = mode.name.Replace("&", "&&");

                    tooltip.SetToolTipTitle( mSettingsSkin.comboMode, mode.name );
                    tooltip.SetToolTip( mSettingsSkin.comboMode, Belrilio300.DataTypes.MeasureSettings.ConfigToNiceString(
                        mode.config));
                    break;
                }
            }

            // The last matching entry wins; a stop frequency that is not in the list falls back to
            // index 0. For example, a StopFrequency equal to StopFreqList[2].Frequency gives index
            // 2.
            int listIndex = 0;
            for (int i = 0; i < Settings.Settings.StopFreqList.Length; i ++ )
            {
                if (dfrSettings.StopFrequency == Settings.Settings.StopFreqList[i].Frequency)
                    listIndex = i;
            }

            mSettingsSkin.comboStopFreq.SelectedIndex = listIndex;
            mMeasureSettings.MeasureTail.FrequencyList = Settings.Settings.GetStrippedFrequencyList( dfrSettings.StopFrequency );
			// A measured sweep keeps the frequency list it was measured with; only an unmeasured
			// one takes the recomputed list.
			if (!mSelectedSweep.MeasureData.IsMeasured)
			{
				mSelectedSweep.MeasureSettings.MeasureTail.FrequencyList = mMeasureSettings.MeasureTail.FrequencyList;
			}
			
            // The stored amplitude is shown divided by √2 with up to two decimals: 14.142 is shown
            // as "10". textVoltage_TextChanged multiplies by √2 again.
            mSettingsSkin.textVoltage.Text =
                ( mSelectedSweep.MeasureSettings.MeasureTail.Amplitude / System.Math.Sqrt(2.0) ).ToString("0.##");

            MatchSettings coupler = mSelectedChild.GetGeneric("MODS", MatchSettings.CreateDefault()) as MatchSettings;
            // The self-inequality test is true only for NaN, which the temperature handler stores
            // for an empty box, so NaN and a missing match settings object both show as empty.
            mSettingsSkin.textTemperature.Text =
                coupler == null || coupler.Temperature != coupler.Temperature ? "" : coupler.Temperature.ToString();

            // Moisture children select view 2 and every other type selects 0.
            // comboAnalysisView_SelectedIndexChanged has no mLoadingSettings check, so it runs
            // here.
            mSettingsSkin.comboAnalysisView.SelectedIndex = mSelectedChild.Type == MeasurementType.Moisture ? 2 : 0;

            mLoadingSettings = false;
        }

        /// <summary>
        /// Needs a selected sweep. It replaces its measurement plan with two Z parts: an init part
        /// built by CreateInitMeasureZPart, then a standalone single-repeat part. Both use the tail
        /// amplitude, and the second also takes the tail's frequency list.
        /// </summary>
        public void PopulateMeasureSettings( MeasCapabilities capabilities )
        {
            mSelectedSweep.MeasureSettings.FrequencyLine = Settings.Settings.NetFreq;

            mSelectedSweep.MeasureSettings.Measurements = new MeasureSettings.MeasurePart[]
			{
				MeasureSettings.MeasurePart.CreateInitMeasureZPart(930, mSelectedSweep.MeasureSettings.MeasureTail.Amplitude),
			    new MeasureSettings.MeasurePart()
			    {
					Method = MeasureSettings.MeasureMethod.Z,
					Amplitude = mSelectedSweep.MeasureSettings.MeasureTail.Amplitude,
					FrequencyList = mSelectedSweep.MeasureSettings.MeasureTail.FrequencyList,
                    Repeat = 1,
                    Standalone = true,
			    },
			};
        }

        #region Event registry

        /// <summary>
        /// Pair each call with UnregisterEvents; calling this twice attaches every handler twice.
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
        /// Updates to any other sweep are ignored; only the selected one is redrawn.
        /// </summary>
        private void OnSweepUpdatedEvent(object sender, SweepUpdatedEventArgs e)
        {
            if (e.Sweep != this.mSelectedSweep)
            {
                return;
            }

                GenerateMeasureCurve();
        }

        /// <summary>
        /// Restores the inputs according to the current mMeasured, which a finished measurement
        /// does not change here.
        /// </summary>
        private void OnMeasFinishedEvent(object sender, MeasFinishedEventArgs e)
        {
            this.UIThread(mSettingsSkin.comboMode, delegate()
            {
                mSettingsSkin.comboMode.Enabled = !mMeasured;
            });

            this.UIThread(mSettingsSkin.textVoltage, delegate()
            {
                mSettingsSkin.textVoltage.Enabled = !mMeasured;
            });

            this.UIThread(mSettingsSkin.comboStopFreq, delegate()
            {
                mSettingsSkin.comboStopFreq.Enabled = !mMeasured;
            });
        }

        /// <summary>
        /// Empties the curve and disables the three inputs whatever mMeasured says, then redraws
        /// the empty graph.
        /// </summary>
        private void OnMeasStartedEvent(object sender, MeasStartedEventArgs e)
        {
            mCurve.RemoveAll();
            this.UIThread(mSettingsSkin.comboMode, delegate()
            {
                mSettingsSkin.comboMode.Enabled = false;
            });

            this.UIThread(mSettingsSkin.textVoltage, delegate()
            {
                mSettingsSkin.textVoltage.Enabled = false;
            });

            this.UIThread(mSettingsSkin.comboStopFreq, delegate()
            {
                mSettingsSkin.comboStopFreq.Enabled = false;
            });

            graphControl2.Graph.RedrawGraph();
        }

        /// <summary>
        /// Switching between %DF, %PF and %TD rebuilds the curve and its axis label.
        /// </summary>
        private void OnTanDPFSettingChanged(object sender, StringEventArgs e)
        {
            GenerateMeasureCurve();
        }

        #endregion

        /// <summary>
        /// Runs under mLoadingSettings. Measured is set last, so the input lock reflects whether
        /// the selected sweep has been measured.
        /// </summary>
        void RefreshSelected()
        {
            mLoadingSettings = true;
            DFRSettings dfrSettings = (DFRSettings)mSelectedSweep.Settings;
            mCurve.Color = mSelectedChild.Color;
            mSettingsSkin.color.Color = mSelectedChild.Color;
            GenerateMeasureCurve();
            Measured = mSelectedSweep.MeasureData.IsMeasured;

            mLoadingSettings = false;
        }

        /// <summary>
        /// For each point, Z is turned into complex capacitance at that point's frequency. %PF
        /// plots the power factor, while %DF and %TD both plot tan delta, scaled by 100: a tan
        /// delta of 0.005 is drawn as 0.5. Any other TanDPFSel keeps the old label and plots 0. A
        /// null child leaves a named but empty curve.
        /// </summary>
        public static void GenerateMeasureCurve(DFRSweepChild child, GraphClr.GraphCurve curve, GraphClr.GraphAxis yAxis)
        {
            curve.RemoveAll();
            curve.Visible = true;
            curve.RemoveAll();
            curve.Name = Translate.T("Measured") + " - " + Settings.Settings.TanDPFSel;

            switch (Settings.Settings.TanDPFSel)
            {
                case "%DF":
                    yAxis.Label = Translate.T("%DF");
                    break;
                case "%PF":
                    yAxis.Label = Translate.T("%PF");
                    break;
                case "%TD":
                    yAxis.Label = Translate.T("%TD");
                    break;
            }

            if (child != null)
            {
                foreach (DFRMeasPoint listItem in child.Points)
                {
                    Complex complexC = Formulas.CalculateComplexCFromZ(listItem.Frequency, listItem.Z);
                    double dfValue = 0;
                    switch (Settings.Settings.TanDPFSel)
                    {
                        case "%PF":
                            dfValue = Formulas.CalculatePowerFactorFromComplexC(complexC);
                            break;
                        case "%DF":
                        case "%TD":
                            dfValue = Formulas.CalculateTanDeltaFromComplexC(complexC);
                            break;
                    }
                    curve.AddXY(listItem.Frequency, dfValue * 100.0);
                }
            }
        }

        /// <summary>
        /// Rebuilds the selected child's curve on the left axis. The channel table is repopulated
        /// only when a child is selected, and the graph is redrawn in either case.
        /// </summary>
        private void GenerateMeasureCurve()
        {
            GraphClr.GraphAxis yAxis = graphControl2.Graph.GetAxis(GraphClr.GraphAxis.PositionEnum.Left);

            GenerateMeasureCurve(mSelectedChild, mCurve, yAxis);


            if (mSelectedChild != null)
            {
                this.UIThread(channelControl,
                    delegate()
                    {
                        channelControl.Populate();
                    });
            }
            graphControl2.Graph.RedrawGraph();
        }

        /// <summary>
        /// Opens the mode dialog preset to the current Tag; cancelling changes nothing. On OK, the
        /// sweep changed and saved is the one selected in the test browser.
        /// </summary>
        private void comboMode_Click(object sender, EventArgs e)
        {
            var dialog = new TestObjectModeDialog(MeasurementObject.ObjectFromId(mSelectedSweep.ObjectTypeId),
                (MeasurementObject.TestMode)mSettingsSkin.comboMode.Tag);
            if (dialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            mSettingsSkin.comboMode.Tag = dialog.TestMode;
            mSettingsSkin.comboMode.Text = dialog.TestMode.name.Replace("&", "&&");
            tooltip.SetToolTipTitle(mSettingsSkin.comboMode, dialog.TestMode.name);
            tooltip.SetToolTip(mSettingsSkin.comboMode, Belrilio300.DataTypes.MeasureSettings.ConfigToNiceString(
                dialog.TestMode.config));

            BelrilioFile file = AppCore.testBrowser.browserController.SelectedFile.File;
            Sweep sweep = AppCore.testBrowser.browserController.SelectedFile.Selected.Sweep;
            ((DFRSettings)sweep.Settings).TestModeId = dialog.TestMode.id;
            sweep.MeasureSettings.Config = dialog.TestMode.config;
            sweep.MeasureData.DataProcessor.SettingsChanged();

            // Channel 1's name goes to child 0. A second channel's name is applied only when the
            // settings have more than one channel.
            sweep.MeasureData.Children[0].Name = dialog.TestMode.channel1;
            if (sweep.MeasureSettings.Channels > 1)
            {
                sweep.MeasureData.Children[1].Name = dialog.TestMode.channel2;
                if (sweep.MeasureData.Children[1] is DFRSweepChild)
                {
                    // A second DFR child gets fresh default match settings that carry over only
                    // the temperature from child 0's settings.
                    var measMats = ((DFRSweepChild)sweep.MeasureData.Children[0]).GetGeneric("MODS") as MatchSettings;
                    var mats = (MatchSettings)MatchSettings.CreateDefault();
                    if (measMats != null)
                        mats.Temperature = measMats.Temperature;
                    ((DFRSweepChild)sweep.MeasureData.Children[1]).Generic["MODS"] = mats;
                }
            }

            // The file is saved before listeners are notified, and RefreshSelected then reloads
            // the panel from the changed sweep.
            file.Write();

            graphControl2.Graph.RedrawGraph();
            AppCore.file.NotifyUpdatedSweep(file, sweep);

            RefreshSelected();
        }

        /// <summary>
        /// Stores the picked colour on the child and the curve, then saves the file and notifies
        /// listeners; there is no mLoadingSettings check here.
        /// </summary>
        void color_ColorChanged(object sender, EventArgs e)
        {
            Belrilio300.DataTypes.BelrilioFile file =
                mSelectedSweep.Sequence.TestObject.File;
            mSelectedChild.Color = mSettingsSkin.color.Color;
            mCurve.Color = mSelectedChild.Color;
            graphControl2.Graph.RedrawGraph();


            file.Write();
            AppCore.file.NotifyUpdatedSweep(file, mSelectedSweep);
        }

        /// <summary>
        /// Each accepted edit creates the child's match settings if they are missing, saves the
        /// file and calls RefreshSelected to redraw.
        /// </summary>
        void textTemperature_TextChanged(object sender, EventArgs e)
        {
            if (mLoadingSettings || mSelectedChild == null)
                return;

            MatchSettings matchSettings = mSelectedChild.GetGeneric( "MODS" ) as MatchSettings;
			if (matchSettings == null)
			{
				matchSettings = new MatchSettings();
			}

			// An empty box is stored as NaN, which RefreshSettings shows again as empty.
			matchSettings.Temperature = mSettingsSkin.textTemperature.Text == "" ? double.NaN
                : Helpers.ParseDouble(mSettingsSkin.textTemperature.Text);

            mSelectedChild.Generic["MODS"] = matchSettings;

            mSelectedSweep.Sequence.TestObject.File.Write();

            RefreshSelected();
        }

        /// <summary>
        /// The inverse of the display conversion: typing "10" stores 10·√2 ≈ 14.142. Ignored while
        /// loading, with no sweep, or once the sweep is measured.
        /// </summary>
        void textVoltage_TextChanged(object sender, EventArgs e)
        {
            if (mLoadingSettings || mSelectedSweep == null ||
                mSelectedSweep.MeasureData.IsMeasured) return;

            mMeasureSettings.MeasureTail.Amplitude = Helpers.ParseDouble(mSettingsSkin.textVoltage.Text) * System.Math.Sqrt(2);
            mSelectedSweep.MeasureSettings.MeasureTail.Amplitude = mMeasureSettings.MeasureTail.Amplitude;

            mSelectedSweep.Sequence.TestObject.File.Write();
        }

        /// <summary>
        /// Recomputes the list for the stop frequency currently chosen in the combo. The file is
        /// not saved here.
        /// </summary>
        void OnFrequencyListChanged(object sender, StringEventArgs e)
        {
			mMeasureSettings.MeasureTail.FrequencyList =
				Settings.Settings.GetStrippedFrequencyList(Settings.Settings.StopFreqList[mSettingsSkin.comboStopFreq.SelectedIndex].Frequency);
			if (mSelectedSweep != null && !mSelectedSweep.MeasureData.IsMeasured)
			{
				mSelectedSweep.MeasureSettings.MeasureTail.FrequencyList = mMeasureSettings.MeasureTail.FrequencyList;
			}
        }

        /// <summary>
        /// Does the same recomputation as OnFrequencyListChanged, for a multi-tone switch.
        /// </summary>
        void OnMultiToneChanged(object sender, BoolEventArgs e)
        {
            mMeasureSettings.MeasureTail.FrequencyList =
                Settings.Settings.GetStrippedFrequencyList(Settings.Settings.StopFreqList[mSettingsSkin.comboStopFreq.SelectedIndex].Frequency);
            if (mSelectedSweep != null && !mSelectedSweep.MeasureData.IsMeasured)
            {
                mSelectedSweep.MeasureSettings.MeasureTail.FrequencyList = mMeasureSettings.MeasureTail.FrequencyList;
            }
        }
		
		/// <summary>
		/// Ignored while loading, with no sweep, or once the sweep is measured. Otherwise it stores
		/// the chosen stop frequency and its frequency list in the sweep and saves the file.
		/// </summary>
		void comboStopFreq_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (mLoadingSettings || mSelectedSweep == null || mSelectedSweep.MeasureData.IsMeasured) return;

			DFRSettings dfrSettings = (DFRSettings)mSelectedSweep.Settings;
			dfrSettings.StopFrequency = Settings.Settings.StopFreqList[mSettingsSkin.comboStopFreq.SelectedIndex].Frequency;
			
            mMeasureSettings.MeasureTail.FrequencyList = Settings.Settings.GetStrippedFrequencyList(dfrSettings.StopFrequency);
			mSelectedSweep.MeasureSettings.MeasureTail.FrequencyList = mMeasureSettings.MeasureTail.FrequencyList;

			mSelectedSweep.Sequence.TestObject.File.Write();
		}
		
		void comboAnalysisView_SelectedIndexChanged(object sender, EventArgs e)
		{
		    // The helper may replace mSelectedChild through the ref parameter. When it reports no
		    // change, the view is reset to 0, which raises this handler once more with index 0.
		    bool changedChild = FrequencySweepHelper.DisplayIndexChanged(mSelectedSweep, 
				ref mSelectedChild, 
				mSettingsSkin.comboAnalysisView.SelectedIndex, this );
            
            if( !changedChild )
            {
                mSettingsSkin.comboAnalysisView.SelectedIndex = 0;
                return;
            }
		}

        /// <summary>
        /// The graph's copy-data dropdown is offered only in development mode.
        /// </summary>
        void OnDevelopmentModeChanged(object sender, EventArgs e)
        {
            graphControl2.Graph.DropdownCopyDataEnabled = AppCore.application.DevelopmentMode;
        }

        private void channelControl_Load(object sender, EventArgs e)
        {

        }
    }
}
