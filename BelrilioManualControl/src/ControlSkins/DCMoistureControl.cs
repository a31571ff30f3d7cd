using System.Linq;
using GraphClr;
using Belrilio.ManualControl.Settings;
using Belrilio300.DataTypes;
using MODSClr;

namespace Belrilio.ManualControl.ControlSkins
{
    /// <summary>
    /// View of a DC sweep child analysed for moisture: the DC view on its settings panel, the DC
    /// moisture panel. Its static members draw, for reports, the frequency points the DC sweep
    /// measured before its polarisation, the model of the child's MODS match over the match's
    /// frequency range, and give the assessment at the line frequency.
    /// </summary>
    class DCMoistureControl : DCControl, IControlSkin
    {
        public new string Caption => Translate.T("DC Moisture");

        public static void SetUpCurveDFR(ref GraphControl graphControl, ref GraphCurve curveMeasured, ref GraphCurve curveModel)
        {
            MoistureControl.SetUpCurve(ref graphControl, ref curveMeasured, ref curveModel);
        }

        /// <summary>
        /// Plots the loss at the frequencies the DC sweep measured and gives the channel's loss
        /// factor (as a fraction) and capacitance (F) at the line frequency.
        /// </summary>
        public static void GenerateMeasureCurveDFR(GraphCurve curve, Sweep sweep, DCSweepChild child, GraphAxis yAxis,
            ref double lineFreqValue, ref double lineFreqCap, ref string resultsText)
        {
            DCSweepData data = (DCSweepData)sweep.MeasureData;
            DFRSweepChild frequencies = new DFRSweepChild();
            frequencies.Points.AddRange(data.FreqSweep);
            FreqSweepControl.GenerateMeasureCurve(frequencies, curve, yAxis);

            lineFreqValue = lineFreqCap = double.NaN;
            if (data.NetFreqPoint != null)
            {
                PFSweepChild.PFPoint point = data.NetFreqPoint.Calculate(sweep.MeasureData.Children.IndexOf(child) + 1);
                lineFreqValue = Settings.Settings.TanDPFSel == "%PF" ? point.PF : point.DF;
                lineFreqCap = point.Capacitance;
            }
            resultsText = MoistureControl.LineFreqText(lineFreqValue, lineFreqCap);
        }

        public static Coolant GetCoolant(DCSweepChild child)
        {
            return FreqSweepChannelControl.GetCurrentCoolant(child);
        }

        public static AnalyzingSettings.AnalyzingLevels GetAnalyzingLevelsForCoolant(Coolant coolant)
        {
            return MoistureControl.GetAnalyzingLevelsForCoolant(coolant);
        }

        /// <summary>
        /// The model of the child's MODS match: in the frequency domain at the measured
        /// frequencies (MODS), in the time domain at the polarisation readings (MODSTime), the
        /// match's frequency range (MODSParameters), and the assessment as
        /// MoistureControl.GenerateModelCurve gives it.
        /// </summary>
        public static void UpdateModelParameters(Sweep sweep, DCSweepChild child, AnalyzingSettings analyzingSettings, double lineFreqValue,
            ref double lineFreqFactor, ref double lineFreqCapacitance, ref double lineM, ref double line20OilCond, ref double line20OilCond2,
            ref ModelData[] MODS, ref ModelTimeData[] MODSTime, ref MatchSettings.MatchRange MODSParameters)
        {
            MatchSettings matchSettings = child.GetGeneric("MODS") as MatchSettings;
            double[] freqs = ((DCSweepData)sweep.MeasureData).FreqSweep.Select(p => p.Frequency).ToArray();
            MODS = MoistureControl.CalculateModel(matchSettings, freqs, matchSettings?.Temperature ?? 0, matchSettings?.Conductivity ?? 0);
            MODSParameters = matchSettings?.FreqRange;
            MoistureControl.ModelResults(matchSettings, lineFreqValue, ref lineFreqFactor, ref lineFreqCapacitance, ref lineM, ref line20OilCond, ref line20OilCond2);
            if (MODS == null)
                return;
            MeasureTimeData[] readings = child.GetPolarisationPoints().Select(p => new MeasureTimeData(p.Time / 1000.0, p.Current, p.Voltage)).ToArray();
            lock (AppCore.application.MODSLock)
            {
                MODSTime = AppCore.application.MODS.TransformModel(readings, matchSettings.C0, matchSettings.X, matchSettings.Y,
                    MaterialRouter.MaterialIndex(matchSettings.Material1), matchSettings.Temperature, matchSettings.Moisture, 0,
                    matchSettings.Material2.Permitivity, matchSettings.Conductivity);
            }
        }

        public static void GenerateModelCurveDFR(ref GraphCurve curveModel, ref GraphControl graphControl, Sweep sweep, DCSweepChild child,
            AnalyzingSettings analyzingSettings, MatchSettings.MatchRange MODSParameters, double lineFreqValue, ModelData[] MODS)
        {
            MoistureControl.PlotModel(curveModel, MODS, MODSParameters);
            graphControl.Graph.RedrawGraph();
        }
    }
}
