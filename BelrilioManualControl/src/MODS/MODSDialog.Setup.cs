/*
 * Builds a dialog that sets a model against measured data and prepares it for use. The constructor
 * sets up three graphs: frequency (graphControl1), temperature (graphControl2) and time
 * (graphControl3). It then creates the model, temperature and measurement curves, fills the input
 * fields from the MatchSettings object returned by Helpers.CloneObject, and subscribes the
 * TextUpdate handlers only after those values are written. UpdateMeasureCurve later refills the
 * measurement curves from TimeData and MeasureData and trims the UI for Time and DC measurement
 * types. OnRangeChanged keeps textStartF, textStopF and the shaded match range on the frequency
 * axis in step. Two static converters turn time-domain current samples into complex capacitance
 * per frequency.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Belrilio.ManualControl;
using Belrilio.Math;
using Belrilio.Parser;
using Belrilio.Popup;
using MODSClr;
using Jalrera.Settings;
using Belrilio.ManualControl.Settings;
using GraphClr;
using Belrilio.Controls;
using Belrilio300.DataTypes;

namespace Belrilio.ManualControl.MODS
{
    public partial class MODSDialog : Form
    {
        /// <summary>
        /// Fill colour of the match-range band that OnRangeChanged adds to the bottom axis of
        /// graphControl1.
        /// </summary>
        private Color mMatchRangeColor = Color.FromArgb(200, 230, 255);
        /// <summary>
        /// Replaced by child.Type in the constructor; decides whether the time tab survives outside
        /// service mode and how UpdateMeasureCurve trims the dialog.
        /// </summary>
        private MeasurementType mMeasurementType = MeasurementType.MODS;

        public MODSDialog(MeasurementObject obj, MatchSettings settings, Belrilio300.DataTypes.SweepChild child, Belrilio300.DataTypes.Sweep sweep)
        {
            InitializeComponent();
            mMeasurementObject = obj;
            SweepInfo = child.Name;
            mMeasurementType = child.Type;
            MeasureColor = child.Color;
            VoltageAmplitude = sweep.MeasureSettings.MeasureTail.Amplitude;

            PopupInjector.InjectNumpad(textY, "", ContentAlignment.MiddleRight);
            PopupInjector.InjectNumpad(textX, "", ContentAlignment.MiddleRight);
            PopupInjector.InjectNumpad(textTemp, "", ContentAlignment.MiddleRight);
            PopupInjector.InjectNumpad(textMoist, "", ContentAlignment.MiddleRight);
            PopupInjector.InjectNumpadExtended(textCondDFPF, "", ContentAlignment.MiddleRight);
            PopupInjector.InjectNumpadExtended(textCap, "", ContentAlignment.MiddleRight);

            // From here on the dialog reads and writes the object returned by Helpers.CloneObject,
            // not the settings argument itself.
            MatchSettings = Helpers.CloneObject<MatchSettings>(settings);
            // When Number.CheckIfNaN reports the stored Error, X and Y restart from XRange.Default
            // and YRange.Default; otherwise the stored X and Y are kept.
            MatchSettings.X = Number.CheckIfNaN(MatchSettings.Error) ? MatchSettings.XRange.Default : MatchSettings.X;
            MatchSettings.Y = Number.CheckIfNaN(MatchSettings.Error) ? MatchSettings.YRange.Default : MatchSettings.Y;
            
            //MODS
            graphControl1.Graph.DropdownEnabled = AppCore.application.ServiceMode;
            // Frequency graph: the data-copy dropdown entry depends on DevelopmentMode, while the
            // dropdown itself (set just above) depends on ServiceMode.
            graphControl1.Graph.CursorLockEnabled = true;
            graphControl1.Graph.OverviewEnabled = true;
            graphControl1.Graph.DropdownCopyDataEnabled = AppCore.application.DevelopmentMode;
            // Bottom axis is logarithmic in Hz with an initial span of 10 to 1000; the measure and
            // model curves below use it as their X axis.
            graphControl1.Graph.AddAxis(GraphAxis.TypeEnum.Logarithmic, GraphAxis.PositionEnum.Bottom, 10, 1000, true);
            graphControl1.Graph.GetAxis(GraphAxis.PositionEnum.Bottom).ValueUnit = Translate.T("Hz");
            graphControl1.Graph.GetAxis(GraphAxis.PositionEnum.Bottom).Minor = GraphAxis.MinorEnum.LogPoints3;
            graphControl1.Graph.GetAxis(GraphAxis.PositionEnum.Bottom).ValueFormat = GraphAxis.ValueEnum.Exponential;
            // Moving an end of a range on this axis calls OnRangeChanged, which copies the value
            // into textStartF or textStopF and redraws the match band.
            graphControl1.Graph.GetAxis(GraphAxis.PositionEnum.Bottom).RangeChanged += new GraphAxis.RangeChange(OnRangeChanged);
            graphControl1.Graph.AddAxis(GraphAxis.TypeEnum.Logarithmic, GraphAxis.PositionEnum.Left, 10, 1000, true);
            // The left axis shows %TD only when TanDPFSel is exactly "%TD"; any other setting
            // labels it %DF.
            graphControl1.Graph.GetAxis(GraphAxis.PositionEnum.Left).Label = Settings.Settings.TanDPFSel == "%TD" ? Translate.T("%TD") : Translate.T("%DF");
            graphControl1.Graph.GetAxis(GraphAxis.PositionEnum.Left).Minor = GraphAxis.MinorEnum.LogPoints3;
            // The right axis holds the capacitance curves (C' and C'') in farads, and the left
            // axis holds the PF and DF percentages.
            graphControl1.Graph.AddAxis(GraphAxis.TypeEnum.Logarithmic, GraphAxis.PositionEnum.Right, 10, 1000, true);
            graphControl1.Graph.GetAxis(GraphAxis.PositionEnum.Right).Label = Translate.T("Capacitance");
            graphControl1.Graph.GetAxis(GraphAxis.PositionEnum.Right).Minor = GraphAxis.MinorEnum.LogPoints3;
            graphControl1.Graph.GetAxis(GraphAxis.PositionEnum.Right).ValueUnit = Translate.T("F");
            graphControl1.Graph.GetAxis(GraphAxis.PositionEnum.Right).ValueFormat = GraphAxis.ValueEnum.Exponential;
    
            graphControl2.Graph.DropdownEnabled = AppCore.application.ServiceMode;
            graphControl2.Graph.CursorLockEnabled = true;
            graphControl2.Graph.OverviewEnabled = true;
            graphControl2.Graph.DropdownCopyDataEnabled = AppCore.application.DevelopmentMode;
            // Temperature graph: a linear bottom axis from 0 to 80 °C, with the same left %DF/%TD
            // and right capacitance axes as the frequency graph.
            graphControl2.Graph.AddAxis(GraphAxis.TypeEnum.Linear, GraphAxis.PositionEnum.Bottom, 0, 80, true);
            graphControl2.Graph.GetAxis(GraphAxis.PositionEnum.Bottom).ValueUnit = Translate.T("C");
            graphControl2.Graph.GetAxis(GraphAxis.PositionEnum.Bottom).Label = Translate.T("Temperature");
            graphControl2.Graph.GetAxis(GraphAxis.PositionEnum.Bottom).ValueFormat = GraphAxis.ValueEnum.Exponential;
            graphControl2.Graph.AddAxis(GraphAxis.TypeEnum.Logarithmic, GraphAxis.PositionEnum.Left, 10, 1000,true);
            graphControl2.Graph.GetAxis(GraphAxis.PositionEnum.Left).Label = Settings.Settings.TanDPFSel == "%TD" ? Translate.T("%TD") : Translate.T("%DF");
            graphControl2.Graph.GetAxis(GraphAxis.PositionEnum.Left).Minor = GraphAxis.MinorEnum.LogPoints3;
            graphControl2.Graph.AddAxis(GraphAxis.TypeEnum.Logarithmic, GraphAxis.PositionEnum.Right, 10, 1000, true);
            graphControl2.Graph.GetAxis(GraphAxis.PositionEnum.Right).Label = Translate.T("Capacitance");
            graphControl2.Graph.GetAxis(GraphAxis.PositionEnum.Right).Minor = GraphAxis.MinorEnum.LogPoints3;
            graphControl2.Graph.GetAxis(GraphAxis.PositionEnum.Right).ValueUnit = Translate.T("F");
            graphControl2.Graph.GetAxis(GraphAxis.PositionEnum.Right).ValueFormat = GraphAxis.ValueEnum.Exponential;

            //Time
            graphControl3.Graph.DropdownEnabled = AppCore.application.ServiceMode;
            graphControl3.Graph.CursorLockEnabled = true;
            graphControl3.Graph.OverviewEnabled = true;
            graphControl3.Graph.DropdownCopyDataEnabled = AppCore.application.DevelopmentMode;
            // Time graph: the bottom axis is in seconds from 0.1 to 1000, which is why
            // UpdateMeasureCurve divides the millisecond Time values by 1000.
            graphControl3.Graph.AddAxis(GraphAxis.TypeEnum.Logarithmic, GraphAxis.PositionEnum.Bottom, 0.1, 1000, true);
            graphControl3.Graph.GetAxis(GraphAxis.PositionEnum.Bottom).Label = Translate.T("Time (s)");
            graphControl3.Graph.GetAxis(GraphAxis.PositionEnum.Bottom).ValueFormat = GraphAxis.ValueEnum.Exponential;
            graphControl3.Graph.AddAxis(GraphAxis.TypeEnum.Logarithmic, GraphAxis.PositionEnum.Left, 10, 1000, true);
            graphControl3.Graph.GetAxis(GraphAxis.PositionEnum.Left).Label = Translate.T("Current");
            graphControl3.Graph.GetAxis(GraphAxis.PositionEnum.Left).Minor = GraphAxis.MinorEnum.LogPoints3;
            graphControl3.Graph.GetAxis(GraphAxis.PositionEnum.Left).ValueUnit = "A";
            graphControl3.Graph.GetAxis(GraphAxis.PositionEnum.Left).ValueFormat = GraphAxis.ValueEnum.Exponential;

            // Both time curves are created DarkGreen; UpdateMeasureCurve later recolours
            // mTimeMeasure with MeasureColor.
            mTime = GraphControl.CreateCurve(GraphAxis.PositionEnum.Bottom, GraphAxis.PositionEnum.Left, Color.DarkGreen);
            mTime.Shape = GraphCurve.ShapeEnum.ThickLine;
            mTime.Name = Translate.T("Model (A)");
            graphControl3.Graph.AddCurve(mTime);

            mTimeMeasure = GraphControl.CreateCurve(GraphAxis.PositionEnum.Bottom, GraphAxis.PositionEnum.Left, Color.DarkGreen);
            mTimeMeasure.Shape = GraphCurve.ShapeEnum.ThickLine;
            mTimeMeasure.Name = Translate.T("Measure (A)");
            graphControl3.Graph.AddCurve(mTimeMeasure);

            // The model curves follow one pattern: C' as a line and C'' as dots on the right axis,
            // PF as line-with-dots and DF as dashes on the left axis. All four start hidden.
            mModelCprim = GraphControl.CreateCurve(GraphAxis.PositionEnum.Bottom, GraphAxis.PositionEnum.Right, Color.DarkGreen);
            mModelCprim.Shape = GraphCurve.ShapeEnum.ThickLine;
            mModelCprim.Visible = false;
            mModelCbis = GraphControl.CreateCurve(GraphAxis.PositionEnum.Bottom, GraphAxis.PositionEnum.Right, Color.DarkGreen);
            mModelCbis.Shape = GraphCurve.ShapeEnum.ThickDots;
            mModelCbis.Visible = false;
            mModelPF = GraphControl.CreateCurve(GraphAxis.PositionEnum.Bottom, GraphAxis.PositionEnum.Left, Color.DarkGreen);
            mModelPF.Shape = GraphCurve.ShapeEnum.ThickLineWithDots;
            mModelPF.Visible = false;
            mModelDF = GraphControl.CreateCurve(GraphAxis.PositionEnum.Bottom, GraphAxis.PositionEnum.Left, Color.DarkGreen);
            mModelDF.Shape = GraphCurve.ShapeEnum.ThickDashes;
            mModelDF.Visible = false;
            // mModel keeps its default visibility and gets a name, unlike the four hidden model
            // curves; UpdateMeasureCurve disables it for Time and DC types.
            mModel = GraphControl.CreateCurve(GraphAxis.PositionEnum.Bottom, GraphAxis.PositionEnum.Left, Color.DarkGreen);
            mModel.Name = Translate.T("Model");
            mModel.Shape = GraphCurve.ShapeEnum.ThickCross;

            // Temperature curves use the same four shapes and are added only to graphControl2.
            mTempCprim = GraphControl.CreateCurve(GraphAxis.PositionEnum.Bottom, GraphAxis.PositionEnum.Right, Color.DarkGreen);
            mTempCprim.Shape = GraphCurve.ShapeEnum.ThickLine;
            mTempCprim.Visible = false;
            mTempCbis = GraphControl.CreateCurve(GraphAxis.PositionEnum.Bottom, GraphAxis.PositionEnum.Right, Color.DarkGreen);
            mTempCbis.Shape = GraphCurve.ShapeEnum.ThickDots;
            mTempCbis.Visible = false;
            mTempPF = GraphControl.CreateCurve(GraphAxis.PositionEnum.Bottom, GraphAxis.PositionEnum.Left, Color.DarkGreen);
            mTempPF.Shape = GraphCurve.ShapeEnum.ThickLineWithDots;
            mTempPF.Visible = false;
            mTempDF = GraphControl.CreateCurve(GraphAxis.PositionEnum.Bottom, GraphAxis.PositionEnum.Left, Color.DarkGreen);
            mTempDF.Shape = GraphCurve.ShapeEnum.ThickDashes;
            mTempDF.Visible = false;

            // Measured C', C'', PF and DF curves start red and hidden; UpdateMeasureCurve
            // recolours them with MeasureColor and refills their points.
            mMeasureCprim = GraphControl.CreateCurve(GraphAxis.PositionEnum.Bottom, GraphAxis.PositionEnum.Right, Color.Red);
            mMeasureCprim.Shape = GraphCurve.ShapeEnum.ThickLine;
            mMeasureCprim.Visible = false;
            mMeasureCbis = GraphControl.CreateCurve(GraphAxis.PositionEnum.Bottom, GraphAxis.PositionEnum.Right, Color.Red);
            mMeasureCbis.Shape = GraphCurve.ShapeEnum.ThickDots;
            mMeasureCbis.Visible = false;
            mMeasurePF = GraphControl.CreateCurve(GraphAxis.PositionEnum.Bottom, GraphAxis.PositionEnum.Left, Color.Red);
            mMeasurePF.Shape = GraphCurve.ShapeEnum.ThickLineWithDots;
            mMeasurePF.Visible = false;
            mMeasureDF = GraphControl.CreateCurve(GraphAxis.PositionEnum.Bottom, GraphAxis.PositionEnum.Left, Color.Red);
            mMeasureDF.Shape = GraphCurve.ShapeEnum.ThickDashes;
            mMeasureDF.Visible = false;
            mMeasure = GraphControl.CreateCurve(GraphAxis.PositionEnum.Bottom, GraphAxis.PositionEnum.Left, Color.DarkGreen);
            mMeasure.Name = Translate.T("Measure");
            mMeasure.Shape = GraphCurve.ShapeEnum.ThickCross;

            // A hidden dashed curve added to the frequency graph; for Time measurements
            // UpdateMeasureCurve calls GenerateITC1Curve after trimming the UI.
            mTmpCurve = GraphControl.CreateCurve(GraphAxis.PositionEnum.Bottom, GraphAxis.PositionEnum.Left, Color.RoyalBlue);
            mTmpCurve.Name = Translate.T("ITC1");
            mTmpCurve.Shape = GraphCurve.ShapeEnum.ThickDashes;
            mTmpCurve.Visible = false;
            // Only the frequency graph receives the measure and model curves; the temperature
            // curves go to graphControl2 just below.
            graphControl1.Graph.AddCurve(mMeasureCprim);
            graphControl1.Graph.AddCurve(mMeasureCbis);
            graphControl1.Graph.AddCurve(mMeasurePF);
            graphControl1.Graph.AddCurve(mMeasureDF);
            graphControl1.Graph.AddCurve(mMeasure);
            graphControl1.Graph.AddCurve(mTmpCurve);
            graphControl1.Graph.AddCurve(mModelCprim);
            graphControl1.Graph.AddCurve(mModelCbis);
            graphControl1.Graph.AddCurve(mModelPF);
            graphControl1.Graph.AddCurve(mModelDF);
            graphControl1.Graph.AddCurve(mModel);

            graphControl2.Graph.AddCurve(mTempCprim);
            graphControl2.Graph.AddCurve(mTempCbis);
            graphControl2.Graph.AddCurve(mTempPF);
            graphControl2.Graph.AddCurve(mTempDF);

            // Percent fields show one decimal, conductivity and capacitance use three-digit
            // exponent notation, and the frequency limits use g3.
            textY.Format = "0.0";
            textX.Format = "0.0";
            textMinX.Format = "0.0";
            textMaxX.Format = "0.0";
            textMinY.Format = "0.0";
            textMaxY.Format = "0.0";
            textTemp.Format = "0.0";
            textMoist.Format = "0.0";
            textCond.Format = "e3";
            textCondDFPF.Format = "0.00";
            textCap.Format = "e3";
            textStartF.Format = "g3";
            textStopF.Format = "g3";

			// Each of these fields gets the same "---" cue text.
			CueProvider.SetCue(textY, "---");
			CueProvider.SetCue(textX, "---");
			CueProvider.SetCue(textTemp, "---");
			CueProvider.SetCue(textMoist, "---");
			CueProvider.SetCue(textCond, "---");
			CueProvider.SetCue(textCondDFPF, "---");
            CueProvider.SetCue(textCap, "---");

            // mUpdating stays true while the fields are filled and the material combo handlers are
            // invoked, and it is cleared only after both handlers return.
            mUpdating = true;

            // X and Y are stored as fractions but edited as percent, e.g. X = 0.25 shows as 25.0;
            // the geometry limits further down use the same ×100 scaling.
            textX.SetValue(MatchSettings.X * 100);
            textY.SetValue(MatchSettings.Y * 100);
            textTemp.SetValue(MatchSettings.Temperature);
            textMoist.SetValue(MatchSettings.Moisture);
            textCond.SetValue(MatchSettings.Conductivity);

            // When Material2 has equal minimum and maximum conductivity, the conductivity field
            // and its check box are disabled, and the branches below show "---" instead of a
            // value.
            if (MatchSettings.Material2.ConductivityMin == MatchSettings.Material2.ConductivityMax)
            {
                textCondDFPF.Enabled = false;
                checkCond.Enabled = false;
            }
            else
            {
                textCondDFPF.Enabled = true;
                checkCond.Enabled = true;
            }
            // The second conductivity field depends on TanDPFAnalysisSel. "Cond" shows
            // conductivity in S/m, "Res" shows its reciprocal in Ωm, and any other value is
            // converted to a loss figure at NetFreq.
            if (Settings.Settings.TanDPFAnalysisSel == "Cond")
            {
                textCondDFPF.Format = "e3";
                labelCond.Text = string.Format("Conductivity (S/m)");
                if (MatchSettings.Material2.ConductivityMin == MatchSettings.Material2.ConductivityMax)
                {
                    textCondDFPF.Text = "---";
                }
                else
                {
                    textCondDFPF.SetValue(MatchSettings.Conductivity);
                }


            }
            else if (Settings.Settings.TanDPFAnalysisSel == "Res")
            {
                textCondDFPF.Format = "e3";
                labelCond.Text = string.Format("Resistivity (Ωm)");
                if (MatchSettings.Material2.ConductivityMin == MatchSettings.Material2.ConductivityMax)
                {
                    textCondDFPF.Text = "---";
                }
                else
                {
                    // Resistivity is 1/Conductivity, e.g. 1e-12 S/m shows as 1e12 Ωm; a
                    // conductivity of zero gives infinity here.
                    textCondDFPF.SetValue(1 / MatchSettings.Conductivity);
                }
            }
            else
            {
                // The label combines the selected analysis name with the mains frequency from
                // Settings.
                labelCond.Text = Translate.T("{0} @ {1}Hz", Settings.Settings.TanDPFAnalysisSel, Settings.Settings.NetFreq);
                textCondDFPF.Format = "";
                double Display = Helpers.CondToAnalysisDisplay(textCond.Value, MatchSettings.Material2.Permitivity, Settings.Settings.NetFreq);
                if (MatchSettings.Material2.ConductivityMin == MatchSettings.Material2.ConductivityMax)
                {
                    textCondDFPF.Text = "---";
                }
                else
                {
                    textCondDFPF.SetValue(Display);
                }


            }
            // The geometry limits use the same fraction-to-percent scaling as X and Y. The
            // override box is checked if either the X or Y range is overridden.
            textCap.SetValue(MatchSettings.C0);
            textMinX.Value = MatchSettings.XRange.Min * 100;
            textMaxX.Value = MatchSettings.XRange.Max * 100;
            textMinY.Value = MatchSettings.YRange.Min * 100;
            textMaxY.Value = MatchSettings.YRange.Max * 100;
            checkGeoOverride.Checked = MatchSettings.XRange.Override || MatchSettings.YRange.Override;

            // A value differs from itself only when it is NaN, so an unknown temperature leaves
            // the field blank instead of showing NaN.
            if (MatchSettings.Temperature != MatchSettings.Temperature)
                textTemp.Text = "";

            // Handlers are subscribed only after every initial value has been written, so those
            // writes all happen before any handler is attached.
            textY.TextUpdate += new TextUpdate(OnModelUpdate);
            textX.TextUpdate += new TextUpdate(OnModelUpdate);
            textTemp.TextUpdate += new TextUpdate(OnModelUpdate);
            textMoist.TextUpdate += new TextUpdate(OnModelUpdate);
            textCond.TextUpdate += new TextUpdate(OnModelUpdate);
            textCap.TextUpdate += new TextUpdate(OnModelUpdate);
            textMinX.TextUpdate += new TextUpdate(OnGeoLimitUpdate);
            textMaxX.TextUpdate += new TextUpdate(OnGeoLimitUpdate);
            textMinY.TextUpdate += new TextUpdate(OnGeoLimitUpdate);
            textMaxY.TextUpdate += new TextUpdate(OnGeoLimitUpdate);
            textStartF.TextUpdate += new TextUpdate(OnMatchRangeUpdate);
            textStopF.TextUpdate += new TextUpdate(OnMatchRangeUpdate);
            // X, Y and temperature step linearly by 1 (fine) and 10 (coarse); moisture uses 0.1
            // and 1.
            textX.SetFine(FineCourseEdit.StepMode.Linear, 1);
            textX.SetCourse(FineCourseEdit.StepMode.Linear, 10);
            textY.SetFine(FineCourseEdit.StepMode.Linear, 1);
            textY.SetCourse(FineCourseEdit.StepMode.Linear, 10);
            textTemp.SetFine(FineCourseEdit.StepMode.Linear, 1);
            textTemp.SetCourse(FineCourseEdit.StepMode.Linear, 10);
    
            textMoist.SetFine(FineCourseEdit.StepMode.Linear, 0.1);
            textMoist.SetCourse(FineCourseEdit.StepMode.Linear, 1);

            // Conductivity, capacitance and the frequency limits use logarithmic steps with 1.1
            // for fine and 2 for coarse, so they can move across several decades.
            textCond.SetFine(FineCourseEdit.StepMode.Logarithmic, 1.1);
            textCond.SetCourse(FineCourseEdit.StepMode.Logarithmic, 2);
            textCap.SetFine(FineCourseEdit.StepMode.Logarithmic, 1.1);
            textCap.SetCourse(FineCourseEdit.StepMode.Logarithmic, 2);

            textStartF.SetCourse(FineCourseEdit.StepMode.Logarithmic, 2);
            textStartF.SetFine(FineCourseEdit.StepMode.Logarithmic, 1.1);
            textStopF.SetCourse(FineCourseEdit.StepMode.Logarithmic, 2);
            textStopF.SetFine(FineCourseEdit.StepMode.Logarithmic, 1.1);

            // The method index comes straight from MatchSettings.Method and must be a valid index
            // in comboMethod.
            comboMethod.SelectedIndex = MatchSettings.Method;

            // Material lists are filled first; the two selection handlers are then called by hand
            // with a null sender while mUpdating is still true.
            UpdateMaterials();
            comboMaterial1_SelectedIndexChanged(null, EventArgs.Empty);
            comboMaterial2_SelectedIndexChanged(null, EventArgs.Empty);
            mUpdating = false;

            // Method, time, minimum-found and capacitance controls appear only in service mode.
            labelMethod.Visible = AppCore.application.ServiceMode;
            comboMethod.Visible = AppCore.application.ServiceMode;

            labelTime.Visible = AppCore.application.ServiceMode;
            textTime.Visible = AppCore.application.ServiceMode;
            labelMinFound.Visible = AppCore.application.ServiceMode;
            textMinFound.Visible = AppCore.application.ServiceMode;
            labelCap.Visible = AppCore.application.ServiceMode;
            textCap.Visible = AppCore.application.ServiceMode;
            checkCap.Visible = AppCore.application.ServiceMode;

            // The window placement is stored and restored under the key "MODSDialog".
            SettingsManager.AutoSaveLoadPlacement("MODSDialog", this, null);
            Translate.T("Cellulose");
            Translate.T("Kraft paper");
            // Outside service mode, only PDC measurements keep the time tab and groupExtra.
            if(!AppCore.application.ServiceMode)
            {
                if (mMeasurementType != MeasurementType.PDC)
                {
                    tabControl1.TabPages.Remove(tabTime);
                    groupExtra.Visible = false;
                }
                        
                
            }

            checkGeoOverride_CheckedChanged(checkGeoOverride, EventArgs.Empty);
            // The curve check boxes start from the stored model display settings.
            checkCprim.Checked = Settings.Settings.ModelC;
            checkCbis.Checked = Settings.Settings.ModelCbis;
            checkPF.Checked = Settings.Settings.ModelPF;
            checkDF.Checked = Settings.Settings.ModelTand;
            // Translation runs last, after labelCond and every other label text has been set
            // above.
            Translate.TranslateControls(this);
        }

        /// <summary>
        /// Called by the bottom axis of graphControl1 when an end of a range moves. The range index
        /// is not used. Start writes textStartF and Stop writes textStopF; range 0 is then deleted
        /// and rebuilt from both fields when checkRange is checked. For example, dragging the start
        /// to 20 Hz with the stop at 500 Hz gives a 20–500 Hz band.
        /// </summary>
        private void OnRangeChanged(int range, GraphAxis.RangeValueEnum endPoint, double value)
        {
            switch (endPoint)
            {
                case GraphAxis.RangeValueEnum.Start:
                    textStartF.Value = value;
                    break;
                case GraphAxis.RangeValueEnum.Stop:
                    textStopF.Value = value;
                    break;
            }

            GraphAxis axis = graphControl1.Graph.GetAxis(GraphAxis.PositionEnum.Bottom);
            axis.DelRange(0);

            if (checkRange.Checked)
            {
                axis.AddRange(textStartF.Value, textStopF.Value, mMatchRangeColor, true);
            }
        }

        /// <summary>
        /// Converts DC current samples to complex capacitance at fixed frequencies from
        /// createLogSpace(0.001, 1, 75, true), each multiplied by 2π. For each interval the average
        /// current times (sin ωt₂ − sin ωt₁)/ω is a trapezoid estimate of ∫ i·cos(ωt) dt. The
        /// cosine difference gives −∫ i·sin(ωt) dt. Both are divided by the voltage at the
        /// interval's left sample, and times are converted from ms to s. With fewer than two points
        /// every sum stays zero, so C' equals the capacitance argument and C'' is 0.
        /// </summary>
        public static MeasureData[] ConvertTimeToFreq1(DCChannelPoint[] data, double capacitance)
        {
            //Method 1
            double[] iomega = MODSHelper.createLogSpace(0.001, 1, 75, true);
            double[] cBis = new double[iomega.Length];
            double[] sinSum = new double[iomega.Length];
            for (int i = 0; i < iomega.Length; i++)
            {
                double omega = 6.283185307179586 * iomega[i];
                for (int j = 0; j < data.Length - 1; j++)
                {
                    sinSum[i] = sinSum[i] + (data[j].Current + data[j + 1].Current) / 2.0 * (System.Math.Sin(omega * (data[j + 1].Time / 1000.0)) - System.Math.Sin(omega * (data[j].Time / 1000.0))) / omega / data[j].Voltage;
                    cBis[i] = cBis[i] + (data[j].Current + data[j + 1].Current) / 2.0 * (System.Math.Cos(omega * (data[j + 1].Time / 1000.0)) - System.Math.Cos(omega * (data[j].Time / 1000.0))) / omega / data[j].Voltage;
                }
            }
            double[] cPrim = new double[iomega.Length];

            for (int i = 0; i < sinSum.Length; i++)
            {
                // The capacitance argument is added to the sine sum to form C'; C'' is the cosine
                // sum alone.
                cPrim[i] = sinSum[i] + 1.0 * capacitance;
            }

            MeasureData[] result = new MeasureData[cPrim.Length];
            for (int j = 0; j < cPrim.Length; j++)
            {
                result[j] = new MeasureData(iomega[j], new ComplexC(cPrim[j], cBis[j]));
            }
            return result;
        }

        /// <summary>
        /// Same trapezoid integration as ConvertTimeToFreq1, but the frequencies depend on the
        /// record length. data must hold at least one point, because the last element's Time is
        /// read first, and a zero Voltage in any interval makes the sums infinite or NaN.
        /// </summary>
        public static MeasureData[] ConvertTimeToFreq2(DCChannelPoint[] data, double capacitance)
        {
            //Method 2
            double endTime = data[data.Length - 1].Time / 1000.0;
            // Example with a last sample at 1,000,000 ms: endTime is 1000 s, so the span runs from
            // about 0.09 to 100.
            double start = System.Math.Pow(10.0, System.Math.Log(endTime * 9E-05) / System.Math.Log(10.0));
            double stop = System.Math.Pow(10.0, System.Math.Log(endTime * 0.1) / System.Math.Log(10.0));
            double[] logSpace = MODSHelper.createLogSpace(start, stop, 70, true);
            double[] freqSin = new double[logSpace.Length];
            double[] freqCos = new double[logSpace.Length];
            for (int i = 0; i < logSpace.Length; i++)
            {
                // Each log-spaced value is floored and offset so that sine frequencies fall on
                // half-integer cycles and cosine frequencies on quarter-offset cycles of endTime.
                // For example, 3.7 with endTime 1000 s gives freqSin 3.5/1000 = 0.0035 Hz and
                // freqCos 3.25/1000 = 0.00325 Hz.
                freqSin[i] = (System.Math.Floor(logSpace[i]) + 0.5) / endTime;
                freqCos[i] = (System.Math.Floor(logSpace[i]) + 0.25) / endTime;
            }
            double[] cBis = new double[logSpace.Length];
            double[] sinSum = new double[logSpace.Length];
            for (int i = 0; i < logSpace.Length; i++)
            {
                double omegaSin = 6.283185307179586 * freqSin[i];
                double omegaCos = 6.283185307179586 * freqCos[i];
                for (int j = 0; j < data.Length - 1; j++)
                {
                    sinSum[i] = sinSum[i] + (data[j].Current + data[j + 1].Current) / 2.0 * (System.Math.Sin(omegaSin * (data[j + 1].Time / 1000.0)) - System.Math.Sin(omegaSin * (data[j].Time / 1000.0))) / omegaSin / data[j].Voltage;
                    cBis[i] = cBis[i] + (data[j].Current + data[j + 1].Current) / 2.0 * (System.Math.Cos(omegaCos * (data[j + 1].Time / 1000.0)) - System.Math.Cos(omegaCos * (data[j].Time / 1000.0))) / omegaCos / data[j].Voltage;
                }
            }
            double[] cPrim = new double[logSpace.Length];
            for (int i = 0; i < sinSum.Length; i++)
            {
                cPrim[i] = sinSum[i] + 1.0 * capacitance;
            }
            MeasureData[] result = new MeasureData[cPrim.Length];
            for (int j = 0; j < cPrim.Length; j++)
            {
                // Each result is labelled with the sine frequency, even though its C'' was
                // integrated at the slightly lower cosine frequency.
                result[j] = new MeasureData(freqSin[j], new ComplexC(cPrim[j], cBis[j]));
            }
            return result;
        }

        /// <summary>
        /// Clears and refills the measured time curve and the four measured frequency curves from
        /// TimeData and MeasureData, then redraws graphs 1 and 3 and trims the dialog for Time and
        /// DC measurements.
        /// </summary>
        public void UpdateMeasureCurve()
        {
            mTimeMeasure.Color = MeasureColor;
            mTimeMeasure.RemoveAll();
            foreach (DCChannelPoint point in TimeData)
            {
                // Time values are divided by 1000 to match the seconds axis, e.g. 2500 ms plots at
                // 2.5 s.
                mTimeMeasure.AddXY(point.Time / 1000.0, point.Current);
            }

            mMeasureCprim.Color = MeasureColor;
            mMeasureCbis.Color = MeasureColor;
            mMeasurePF.Color = MeasureColor;
            mMeasureDF.Color = MeasureColor;
            mMeasure.Color = MeasureColor;
            mMeasureCprim.RemoveAll();
            mMeasureCbis.RemoveAll();
            mMeasurePF.RemoveAll();
            mMeasureDF.RemoveAll();
            foreach (MeasureData data in MeasureData)
            {
                // C' is the real part and C'' is the negated imaginary part. DF = im/−re·100 and
                // PF = −im/|C|·100. For example, re = 1e-9 and im = −2e-11 give DF = 2.0 % and PF
                // ≈ 1.9996 %.
                mMeasureCprim.AddXY(data.freq, data.complexc.re);
                mMeasureCbis.AddXY(data.freq, -data.complexc.im);
                mMeasureDF.AddXY(data.freq, data.complexc.im / -data.complexc.re * 100);
                mMeasurePF.AddXY(data.freq, -data.complexc.im / System.Math.Sqrt(System.Math.Pow(-data.complexc.im, 2) + System.Math.Pow(data.complexc.re, 2)) * 100);
            }
            graphControl1.Graph.RedrawGraph();
            graphControl3.Graph.RedrawGraph();
            // Time measurements remove the settings and temperature tabs, turn off the C', C'' and
            // PF check boxes (leaving DF), build the ITC1 curve and disable mModel before
            // redrawing.
            if (mMeasurementType == MeasurementType.Time)
            {
                tabControl1.TabPages.Remove(tabSettings);
                tabControl1.TabPages.Remove(tabTemp);

                checkCprim.Enabled = false;
                checkCprim.Checked = false;
                checkCprim.Visible = false;
                checkCbis.Enabled = false;
                checkCbis.Checked = false;
                checkCbis.Visible = false;
                checkPF.Enabled = false;
                checkPF.Checked = false;
                checkPF.Visible = false;

                InvisibleControlLabelCheckboxButton();
                GenerateITC1Curve();
                mModel.Enabled = false;
                graphControl1.Graph.RedrawGraph();
            }
            else if (mMeasurementType == MeasurementType.DC)
            {
                tabControl1.TabPages.Remove(tabSettings);
                tabControl1.TabPages.Remove(tabTemp);

                checkCprim.Enabled = false;
                checkCprim.Checked = false;
                checkCprim.Visible = false;
                checkCbis.Enabled = false;
                checkCbis.Checked = false;
                checkCbis.Visible = false;
                checkPF.Enabled = false;
                checkPF.Checked = false;
                checkPF.Visible = false;

                InvisibleControlLabelCheckboxButton();

                mModel.Enabled = false;
                graphControl1.Graph.RedrawGraph();
            }
        }
    }
}
