/*
 * Shows the capacitance and loss factor of one frequency sweep, interpolated at the ITC frequency
 * from the settings. When the sweep carries a fitted model, it also shows a temperature-corrected
 * conductivity, coloured against warning levels. Setting SweepChild runs Populate, which fills the
 * value boxes through UpdateResults and then refreshes the labels with UpdateLabels. The
 * constructor loads material files into a model instance and subscribes to static settings events;
 * each handler stores what it needs and recomputes, and Dispose removes the same handlers. The
 * static UpdateLineFreqResults pair lets other code get the interpolated values, as numbers or as
 * display text, without a control, while GetCurrentCoolant picks the coolant whose levels drive
 * the colouring.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Jalrera;
using Belrilio;
using Belrilio.Math;
using Belrilio.ManualControl.Settings;
using MODSClr;

namespace Belrilio.ManualControl.ControlSkins
{
    /// <summary>
    /// Panel showing one sweep's capacitance and loss factor at Settings.ITCFreq, plus a modelled
    /// oil conductivity that is coloured against warning levels. With no sweep set, the two fields
    /// stay empty.
    /// </summary>
    public class FreqSweepChannelControl : UserControl
    {
        /// <summary>
        /// Model engine used for both model calculations in UpdateResults. It stays null in the
        /// designer, where the constructor skips creating it.
        /// </summary>
        private MODSClr.MODS mMODS = null;
        /// <summary>
        /// Holds the levels written by the level-change handlers. UpdateResults reads back
        /// OilCondat20C as the fallback when no coolant is found.
        /// </summary>
        private Settings.AnalyzingSettings mAnalysisSetting = new Settings.AnalyzingSettings();
        /// <summary>
        /// Sentinel compared exactly with the value Helpers.CondToDisplay returns.
        /// </summary>
        private const double mInvalidValue = -1E-100;
        /// <summary>
        /// Text shown for a value that could not be computed. UpdateMatchResult also compares
        /// against it to choose neutral colours.
        /// </summary>
        private const string mInvalidStr = "---";

        /// <summary>
        /// Backing field for SweepChild; null means no sweep is selected, and most methods below
        /// return early or clear the boxes in that case.
        /// </summary>
        Belrilio300.DataTypes.DFRSweepChild sweepChild;

        /// <summary>
        /// Designer component container, disposed only when Dispose runs with disposing set.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox textLineFreqCap;
        private System.Windows.Forms.TextBox textLineFreqFactor;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Label labelLineFreqFactor;
        private System.Windows.Forms.Label labelLineFreqCap;
        /// <summary>
        /// Receives the conductivity text and colours from UpdateMatchResult, and
        /// OnTanDPFAnalysisChanged parses its text back into a number.
        /// </summary>
        private System.Windows.Forms.TextBox textOilDummy;

        public FreqSweepChannelControl()
        {
            // Creates the labels and text boxes, which the translation call and UpdateLabels below
            // both write to, so it has to run first.
            InitializeComponent();
            Translate.TranslateControls(this);
            // In the designer, skip the model instance, the material files and the static settings
            // events, so that only the layout is built.
            if (LicenseManager.UsageMode != LicenseUsageMode.Designtime)
            {
                // One model instance per control. The materials loaded below stay on this instance
                // and are what CalculateModel works against.
                mMODS = MODSCore.CreateInstance();
                // Loads every .mpf file next to the executable, in the order GetFiles returns
                // them. If there are none, no material is loaded.
                string[] matDB = System.IO.Directory.GetFiles(
                   System.IO.Path.GetDirectoryName(Application.ExecutablePath),
                   "*.mpf");
                foreach (string s in matDB)
                {
                    mMODS.LoadMaterial1(s);
                }
                // Static events keep a reference to this control until Dispose removes them;
                // Dispose removes the same seven handlers that are added here.
                Settings.Settings.ITCFreqChanged += new EventHandler<Belrilio.ManualControl.Settings.IntEventArgs>(OnITCFreqChanged);
                Settings.Settings.NetFreqChanged += new EventHandler<Belrilio.ManualControl.Settings.DoubleEventArgs>(OnNetFreqChanged);
                Settings.Settings.TanDPFChanged += new EventHandler<Belrilio.ManualControl.Settings.StringEventArgs>(OnTanDPFSettingChanged);
                Settings.Settings.MoistureLevelChanged += new EventHandler<Belrilio.ManualControl.Settings.AnalyserLevelEventArgs>(OnMoistureLevelChanged);
                Settings.Settings.TanDLevelChanged += new EventHandler<Belrilio.ManualControl.Settings.AnalyserLevelEventArgs>(OnTanDLevelChanged);
                Settings.Settings.OilCondLevelChanged += new EventHandler<Belrilio.ManualControl.Settings.AnalyserLevelEventArgs>(OnOilCondLevelChanged);
                Settings.Settings.TanDPFAnalysisChanged += new EventHandler<Belrilio.ManualControl.Settings.StringEventArgs>(OnTanDPFAnalysisChanged);
                // SweepChild is still null at this point, so the labels get no frequency suffix
                // and Populate only clears the two value boxes, replacing the designer's sample
                // texts.
                UpdateLabels();
                Populate();
            }
            // Shrinks the control to the table's height so that only the two label and value rows
            // show.
            this.Height = tableLayoutPanel2.Bottom;
        }

        /// <summary>
        /// Assigning a sweep, or null, refreshes the display at once through Populate. The getter
        /// returns the stored reference.
        /// </summary>
        public Belrilio300.DataTypes.DFRSweepChild SweepChild
        {
            get
            {
                return sweepChild;
            }
            set
            {
                // Stored before Populate because Populate and everything it calls read the
                // property, not the incoming value.
                sweepChild = value;
                Populate();
            }
        }

        /// <summary>
        /// The frequency suffix appears only when a sweep is set. A TanDPFSel value other than the
        /// three cases leaves the factor label as it was.
        /// </summary>
        void UpdateLabels()
        {
            String freqStr = "";
            if (SweepChild != null)
            {
                // For example, with ITCFreq 50 and Translate.T returning "Hz" unchanged, the cap
                // label reads "Capacitance (pF) @ 50Hz".
                freqStr = " @ "
                   + Settings.Settings.ITCFreq.ToString()
                   + Translate.T("Hz");
            }
            labelLineFreqCap.Text = Translate.T("Capacitance (pF)") + freqStr;
            // The cases are compared as exact, case-sensitive strings.
            switch (Settings.Settings.TanDPFSel)
            {
                case "%DF":
                    labelLineFreqFactor.Text = Translate.T("%DF") + freqStr; break;
                case "%TD":
                    labelLineFreqFactor.Text = Translate.T("%TD") + freqStr; break;
                case "%PF":
                    labelLineFreqFactor.Text = Translate.T("%PF") + freqStr; break;
            }
        }

        /// <summary>
        /// Public so that callers can force a refresh. With no sweep, only the two value boxes are
        /// cleared; the labels and the oil box keep their text.
        /// </summary>
        public void Populate()
        {
            if (SweepChild == null)
            {
                textLineFreqCap.Text = "";
                textLineFreqFactor.Text = "";
            }
            else
            {
                // Results are written before the labels, and both read the current settings at the
                // time of the call.
                UpdateResults();
                UpdateLabels();
            }
        }

        /// <summary>
        /// The parameter shadows the SweepChild property, so this uses only the sweep it is given.
        /// It returns null when there is no sweep and no catalogue.
        /// </summary>
        internal static Belrilio300.DataTypes.Coolant GetCurrentCoolant(Belrilio300.DataTypes.SweepChild SweepChild)
        {
            Belrilio300.DataTypes.Coolant found = null;
            if (SweepChild == null)
            {
                if (Belrilio300.DataTypes.Coolants.Items == null)
                { return null; }
                // With no sweep, use the catalogue default. Return null when the catalogue is not
                // loaded.
                found = Belrilio300.DataTypes.Coolants.Default(Belrilio300.DataTypes.Coolants.Items);
            }
            else
            {
                // A sweep without "MODS" settings gets a fresh MatchSettings. The sweep's own
                // Material2 is used unless a catalogue entry AreSame as it, in which case that
                // entry supplies the levels.
                Belrilio300.DataTypes.MatchSettings ms = (Belrilio300.DataTypes.MatchSettings)SweepChild.Generic.GetValue("MODS", new Belrilio300.DataTypes.MatchSettings());
                // The sweep's own material is kept as the comparison target while found may be
                // replaced by a catalogue entry.
                Belrilio300.DataTypes.Coolant selection = ms.Material2;
                found = ms.Material2;
                // Without a catalogue, the sweep's material is returned as is. With one, the first
                // entry that matches wins because of the break.
                if (Belrilio300.DataTypes.Coolants.Items != null)
                foreach (Belrilio300.DataTypes.Coolant c in Belrilio300.DataTypes.Coolants.Items)
                {
                    if (selection.AreSame(c))
                    {
                        found = c;
                        break;
                    }
                }
            }
            return found;
        }



        /// <summary>
        /// Static so the values can be computed without a control. Both results are interpolated on
        /// a log-frequency scale between the points bracketing ITCFreq. If either bound comes back
        /// null, both results are NaN.
        /// </summary>
        public static void UpdateLineFreqResults(
		    Belrilio300.DataTypes.DFRSweepChild SweepChild, 
		    ref double lineFreqFactor, ref double lineFreqCap)
			{
			// Both start as null, so a side that GetAboveAndBelow leaves unfilled sends the method
			// to the NaN branch.
			MODSClr.MeasureData max = null;
    		MODSClr.MeasureData min = null;
    		// The two points come back by ref in min, max order, and both are then read at their
    		// own frequencies.
    		Helpers.GetAboveAndBelow(SweepChild, Settings.Settings.ITCFreq, ref min, ref max);
            if (min != null && max != null)
            {
                // The loss factor of each bracketing point comes from GetTDPFValueFor, while the
                // capacitance below is the real part of each point's complex capacitance.
                double minTDPF = Helpers.GetTDPFValueFor(min);
                double maxTDPF = Helpers.GetTDPFValueFor(max);
                // Each value is interpolated between its (frequency, value) pair at min and max,
                // evaluated at ITCFreq.
                lineFreqFactor = LogInterpolate.Interpolate(min.freq, minTDPF, max.freq, maxTDPF, Settings.Settings.ITCFreq);
                lineFreqCap = LogInterpolate.Interpolate(min.freq, min.complexc.re, max.freq, max.complexc.re, Settings.Settings.ITCFreq);
            }
            else
            {
                lineFreqFactor = double.NaN;
                lineFreqCap = double.NaN;
            }
			}

		/// <summary>
		/// Wraps the numeric overload and formats each result separately, so one field can show
		/// "---" while the other shows a number.
		/// </summary>
		public static void UpdateLineFreqResults(
		    Belrilio300.DataTypes.DFRSweepChild SweepChild, 
		    ref string lineFreqFactorText, ref string lineFreqCapText)
		{
			// Starts as NaN; the numeric overload assigns both values in either branch.
			double lineFreqFactor = double.NaN;
			double lineFreqCap = double.NaN;
		    UpdateLineFreqResults(SweepChild, ref lineFreqFactor, ref lineFreqCap);
			
			if (Number.CheckIfNaN(lineFreqFactor))
			{
				lineFreqFactorText = mInvalidStr;
			}
			else
			{
				// Fraction to percent with 3 significant digits, e.g. 0.00342 gives "0.342".
				lineFreqFactorText = Number.ToString(lineFreqFactor * 100, 3, false, "", null);
			}

			
			if (Number.CheckIfNaN(lineFreqCap))
			{
				lineFreqCapText = mInvalidStr;
			}
			else
			{
				// Farads to pF with 4 significant digits, e.g. 5.885E-12 gives "5.885".
				lineFreqCapText = Number.ToString(lineFreqCap * 1.0E12, 4, false, "", null);
			}
		}

		
				
        /// <summary>
        /// Fills the two line-frequency boxes and, when a fitted model exists, the oil conductivity
        /// box and its colours. Populate and every settings handler call it.
        /// </summary>
        private void UpdateResults()
        {
            // Handlers can fire while no sweep is set; the early return leaves every box
            // untouched.
            if (SweepChild == null) { return; }
            // Preset to "---", although the text overload overwrites both.
            string tempLineFreqFactor = mInvalidStr;
            string tempLineFreqCap = mInvalidStr;
            UpdateLineFreqResults(SweepChild, ref tempLineFreqFactor, ref tempLineFreqCap);
            textLineFreqFactor.Text = tempLineFreqFactor;
            textLineFreqCap.Text = tempLineFreqCap;

            // model calculation 
            Belrilio300.DataTypes.MatchSettings matchSettings = (Belrilio300.DataTypes.MatchSettings)SweepChild.GetGeneric("MODS");
            // With no fitted model or no points, the oil field keeps its previous text and colour.
            if (matchSettings == null || Number.CheckIfNaN(matchSettings.Error) || SweepChild.Points.Count == 0)
            {
                // Resets the height to the table so that only the label and value rows stay
                // visible.
                this.Height = tableLayoutPanel2.Bottom;
                return;
            }
            // The model call takes the material as an index rather than as the object.
            int materialIndex = Belrilio300.DataTypes.MaterialRouter.MaterialIndex(matchSettings.Material1);
            // A single-frequency model at the measured temperature, so the result is read as
            // model[0].
            ModelData[] model = mMODS.CalculateModel(new double[] { Settings.Settings.ITCFreq },
                matchSettings.X, matchSettings.Y, materialIndex,
                matchSettings.Temperature, matchSettings.Moisture, 0,
                matchSettings.Material2.Permitivity, matchSettings.Conductivity);

            // Arrhenius factor from the measured temperature to 20 °C. Multiplying eV by
            // 1.6022E-19 and dividing by the Boltzmann constant 1.3809E-23 gives Ea/k in kelvin.
            // For example, 0.5 eV at 30 °C gives Ea/k ≈ 5801 K, a bracket of ≈ 1.125E-4 and a
            // factor of ≈ 0.52. At exactly 20 °C the factor is 1.
            double arrheniusLine = System.Math.Exp(
                -matchSettings.Material2.ActivationEnergy * 1.6022E-19
                / 1.3809E-23
                * (1.0 / (273.15 + 20) - 1.0 / (273.15 + matchSettings.Temperature)));
            // The same single-frequency model at 20 °C, with the conductivity scaled by
            // arrheniusLine to carry it from the measured temperature.
            ModelData[] model20C = mMODS.CalculateModel(new double[] { Settings.Settings.ITCFreq },
                matchSettings.X, matchSettings.Y, materialIndex,
                20, matchSettings.Moisture, 0,
                matchSettings.Material2.Permitivity, matchSettings.Conductivity * arrheniusLine);
            // Each Complex is built with epsilon's imaginary part as its real component and
            // epsilon's real part as its imaginary component.
            Complex compXXAt20CControl = new Complex(model[0].epsilon.im, model[0].epsilon.re);
            Complex compYYAt20CControl = new Complex(model20C[0].epsilon.im, model20C[0].epsilon.re);
            // Same Arrhenius form, but referenced to 25 °C. This factor is the one applied to the
            // displayed conductivity.
            double arrheniusCond = System.Math.Exp(
                -matchSettings.Material2.ActivationEnergy * 1.6022E-19
                / 1.3809E-23
                * (1.0 / (273.15 + 25) - 1.0 / (273.15 + matchSettings.Temperature)));

            // Scaled by 1E12 so that it compares with the levels, which are scaled the same way
            // below.
            double condAt15C = matchSettings.Conductivity * arrheniusCond * 1.0E12;

            // For example, 0.5 eV at 30 °C gives a 25 °C factor of exp(−5801 × 5.53E-5) ≈ 0.726,
            // so a fitted conductivity of 2E-12 becomes condAt15C ≈ 1.45.
            Settings.AnalyzingSettings.AnalyzingLevels oilCondLevels;

            // Coolant levels take priority; the stored levels are only a fallback.
            Belrilio300.DataTypes.Coolant c = GetCurrentCoolant(SweepChild);
            if (c != null)
            {
                oilCondLevels = Helpers.CoolantToAnalyzingLevels(c);
                // For example, a green level of 1E-12 becomes 1.0 here, which puts it on the same
                // scale as condAt15C ≈ 1.45.
                oilCondLevels.GreenValue *= 1.0E12;
                oilCondLevels.YellowValue *= 1.0E12;
                oilCondLevels.OrangeValue *= 1.0E12;

                // A match with X or Y at exactly 1.0 shows "---" and neutral colours instead of a
                // conductivity.
                UpdateMatchResult(((matchSettings.X == 1.0) || (matchSettings.Y == 1.0)) ? double.NaN : condAt15C, oilCondLevels, 3, textOilDummy);
            }
            else
            {
                // With no coolant, the levels fall back to those last set by
                // OnOilCondLevelChanged.
                UpdateMatchResult(((matchSettings.X == 1.0) || (matchSettings.Y == 1.0)) ? double.NaN : condAt15C, mAnalysisSetting.OilCondat20C, 3, textOilDummy);
            }

            // Undoes the 1E12 display scaling.
            double cm = condAt15C / 1.0E12;
            // Runs only when the analysis selection is neither "Cond" nor "Res". It converts the
            // unscaled conductivity using the coolant's permittivity at ITCFreq.
            if (Settings.Settings.TanDPFAnalysisSel != "Cond" && Settings.Settings.TanDPFAnalysisSel != "Res")
            {
                double tanD = Helpers.CondToDisplay(cm, matchSettings.Material2.Permitivity, Settings.Settings.ITCFreq);
                if (tanD != mInvalidValue)
                {
                    Number.ToString(tanD, 2, false, "", null);                            
                }
            }

        }

        /// <summary>
        /// Bands are: below Green is green, [Green, Yellow) is yellow, [Yellow, Orange) is orange,
        /// and above Orange is red. NaN shows "---" with system colours.
        /// </summary>
        void UpdateMatchResult(double result, Belrilio.ManualControl.Settings.AnalyzingSettings.AnalyzingLevels level, int significantDigits,  TextBox text)
        {
            // Formatting comes first, and NaN is then replaced by "---", so the colour choice
            // below depends on the resulting text.
            string resultText = Number.ToString(result, significantDigits, false, "", null);
            if (Number.CheckIfNaN(result))
            {
                resultText = mInvalidStr;
            }
            if (resultText != mInvalidStr)
            {
                // Three equal levels turn the banding off.
                if ((level.GreenValue == level.YellowValue) && (level.GreenValue == level.OrangeValue))
                {
                    text.BackColor = SystemColors.Control;
                    text.ForeColor = SystemColors.ControlText;
                }
                else if (result < level.GreenValue)
                {
                    // For example, with levels 1, 2 and 3, a result of 0.8 lands here, while 1.45
                    // goes to the yellow branch.
                    text.BackColor = System.Drawing.Color.FromArgb(157, 222, 88);
                    text.ForeColor = System.Drawing.Color.Black;
                }
                else if ((result >= level.GreenValue) && (result < level.YellowValue))
                {
                    text.BackColor = System.Drawing.Color.Yellow;
                    text.ForeColor = System.Drawing.Color.Black;
                }
                else if ((result >= level.YellowValue) && (result < level.OrangeValue))
                {
                    text.BackColor = System.Drawing.Color.FromArgb(255, 128, 0);
                    text.ForeColor = System.Drawing.Color.Black;
                }
                else if (result > level.OrangeValue)
                {
                    text.BackColor = System.Drawing.Color.FromArgb(220, 0, 0);
                    text.ForeColor = System.Drawing.Color.White;
                }
            }
            else
            {                
                text.BackColor = SystemColors.Control;
                text.ForeColor = SystemColors.ControlText;
            }
            // The text is written last, after the colours for it have been chosen.
            text.Text = resultText;
        }


        private void OnMoistureLevelChanged(object sender, Belrilio.ManualControl.Settings.AnalyserLevelEventArgs e)
        {
            // Stores the new moisture level, then recomputes the display.
            mAnalysisSetting.Moisture = e.value;
            UpdateResults();
        }

        private void OnTanDLevelChanged(object sender, Belrilio.ManualControl.Settings.AnalyserLevelEventArgs e)
        {
            // A single loss-factor level drives both the PF and DF thresholds.
            mAnalysisSetting.PFat20C = e.value;
            mAnalysisSetting.DFat20C = e.value;
            UpdateResults();
        }

        private void OnOilCondLevelChanged(object sender, Belrilio.ManualControl.Settings.AnalyserLevelEventArgs e)
        {
            // The event's value is not used. Levels are rebuilt from the current coolant.
            mAnalysisSetting.OilCondat20C = Helpers.CoolantToAnalyzingLevels(GetCurrentCoolant(SweepChild));
            UpdateResults();
        }

        private void OnTanDPFSettingChanged(object sender, Belrilio.ManualControl.Settings.StringEventArgs e)
        {
            UpdateResults();
        }

        /// <summary>
        /// The frequency is both the interpolation point and part of the label suffix, so both the
        /// labels and the results are refreshed.
        /// </summary>
        private void OnITCFreqChanged(object sender, Belrilio.ManualControl.Settings.IntEventArgs e)
        {
            UpdateLabels();
            UpdateResults();
        }

        /// <summary>
        /// Refreshes in the same way as an ITC frequency change.
        /// </summary>
        private void OnNetFreqChanged(object sender, Belrilio.ManualControl.Settings.DoubleEventArgs e)
        {
            UpdateLabels();
            UpdateResults();
        }

        private void OnTanDPFAnalysisChanged(object sender, Belrilio.ManualControl.Settings.StringEventArgs e)
        {
            // Needs both a sweep and a fitted model; otherwise the handler does nothing.
            if (SweepChild == null) { return; }
            Belrilio300.DataTypes.MatchSettings matchSettings = (Belrilio300.DataTypes.MatchSettings)SweepChild.GetGeneric("MODS");
            if (matchSettings == null) { return; }
            // Reads back the displayed conductivity and reverses its 1E12 scaling.
            double cm2 = Helpers.ParseDouble(textOilDummy.Text) / 1.0E12;
            // Only "Cond" is excluded here, whereas UpdateResults also excludes "Res".
            if (e.value != "Cond")
            {
                double tanD = Helpers.CondToDisplay(cm2, matchSettings.Material2.Permitivity, Settings.Settings.ITCFreq);
                if (tanD != mInvalidValue)
                {
                    Number.ToString(tanD, 2, false, "", null);                            
                }
            }                    
        }

        /// <summary>
        /// Exports the displayed text, so the report gets "---" or an empty string when there are
        /// no values.
        /// </summary>
        public void ExportReport(ReportGenerator.Generator generator)
        {
            // The report keys are fixed strings, and their values are the box texts as currently
            // displayed.
            generator.AddParameter("SelectedSweep.DFR.FreqCap", textLineFreqCap.Text);
            generator.AddParameter("SelectedSweep.DFR.FreqFactor", textLineFreqFactor.Text);
        }

        protected override void Dispose(bool disposing)
        {
            // Removing with new delegate instances works because delegates compare equal by target
            // and method, so these remove the handlers added in the constructor.
            if (disposing)
            {
                Settings.Settings.ITCFreqChanged -= new EventHandler<Belrilio.ManualControl.Settings.IntEventArgs>(OnITCFreqChanged);
                Settings.Settings.NetFreqChanged -= new EventHandler<Belrilio.ManualControl.Settings.DoubleEventArgs>(OnNetFreqChanged);
                Settings.Settings.TanDPFChanged -= new EventHandler<Belrilio.ManualControl.Settings.StringEventArgs>(OnTanDPFSettingChanged);
                Settings.Settings.MoistureLevelChanged -= new EventHandler<Belrilio.ManualControl.Settings.AnalyserLevelEventArgs>(OnMoistureLevelChanged);
                Settings.Settings.TanDLevelChanged -= new EventHandler<Belrilio.ManualControl.Settings.AnalyserLevelEventArgs>(OnTanDLevelChanged);
                Settings.Settings.OilCondLevelChanged -= new EventHandler<Belrilio.ManualControl.Settings.AnalyserLevelEventArgs>(OnOilCondLevelChanged);
                Settings.Settings.TanDPFAnalysisChanged -= new EventHandler<Belrilio.ManualControl.Settings.StringEventArgs>(OnTanDPFAnalysisChanged);
            }
            // The designer container is released only on explicit disposal.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout, a two-by-two table of labels over read-only boxes. The sample texts
        /// set here are replaced at runtime by UpdateLabels and Populate.
        /// </summary>
        private void InitializeComponent()
        {
            this.textOilDummy = new System.Windows.Forms.TextBox();
            this.textLineFreqCap = new System.Windows.Forms.TextBox();
            this.textLineFreqFactor = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.labelLineFreqFactor = new System.Windows.Forms.Label();
            this.labelLineFreqCap = new System.Windows.Forms.Label();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // textOilDummy
            // 
            this.textOilDummy.Location = new System.Drawing.Point(0, 0);
            this.textOilDummy.Name = "textOilDummy";
            this.textOilDummy.Size = new System.Drawing.Size(100, 22);
            this.textOilDummy.TabIndex = 0;
            // 
            // textLineFreqCap
            // 
            this.textLineFreqCap.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textLineFreqCap.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textLineFreqCap.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textLineFreqCap.Location = new System.Drawing.Point(4, 24);
            this.textLineFreqCap.Margin = new System.Windows.Forms.Padding(4);
            this.textLineFreqCap.Name = "textLineFreqCap";
            this.textLineFreqCap.ReadOnly = true;
            this.textLineFreqCap.Size = new System.Drawing.Size(321, 27);
            this.textLineFreqCap.TabIndex = 8;
            this.textLineFreqCap.Text = "5,885";
            // 
            // textLineFreqFactor
            // 
            this.textLineFreqFactor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textLineFreqFactor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textLineFreqFactor.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textLineFreqFactor.Location = new System.Drawing.Point(333, 24);
            this.textLineFreqFactor.Margin = new System.Windows.Forms.Padding(4);
            this.textLineFreqFactor.Name = "textLineFreqFactor";
            this.textLineFreqFactor.ReadOnly = true;
            this.textLineFreqFactor.Size = new System.Drawing.Size(787, 27);
            this.textLineFreqFactor.TabIndex = 9;
            this.textLineFreqFactor.Text = "0,342";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.AutoSize = true;
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 29.31442F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 70.68558F));
            this.tableLayoutPanel2.Controls.Add(this.labelLineFreqFactor, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.labelLineFreqCap, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.textLineFreqFactor, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.textLineFreqCap, 0, 1);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(4);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(1124, 55);
            this.tableLayoutPanel2.TabIndex = 47;
            // 
            // labelLineFreqFactor
            // 
            this.labelLineFreqFactor.AutoSize = true;
            this.labelLineFreqFactor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelLineFreqFactor.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.labelLineFreqFactor.Location = new System.Drawing.Point(333, 0);
            this.labelLineFreqFactor.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelLineFreqFactor.Name = "labelLineFreqFactor";
            this.labelLineFreqFactor.Size = new System.Drawing.Size(787, 20);
            this.labelLineFreqFactor.TabIndex = 51;
            this.labelLineFreqFactor.Text = "%DF @ 50Hz";
            this.labelLineFreqFactor.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // labelLineFreqCap
            // 
            this.labelLineFreqCap.AutoSize = true;
            this.labelLineFreqCap.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelLineFreqCap.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.labelLineFreqCap.Location = new System.Drawing.Point(4, 0);
            this.labelLineFreqCap.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelLineFreqCap.Name = "labelLineFreqCap";
            this.labelLineFreqCap.Size = new System.Drawing.Size(321, 20);
            this.labelLineFreqCap.TabIndex = 51;
            this.labelLineFreqCap.Text = "Capacitance (pF) @ 50Hz";
            this.labelLineFreqCap.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // FreqSweepChannelControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel2);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "FreqSweepChannelControl";
            this.Size = new System.Drawing.Size(1124, 111);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    
    }
}
