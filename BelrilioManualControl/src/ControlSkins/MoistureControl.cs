using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using GraphClr;
using Belrilio.Math;
using Belrilio.ManualControl.Settings;
using Belrilio300.DataTypes;
using MODSClr;

namespace Belrilio.ManualControl.ControlSkins
{
    /// <summary>
    /// View of a moisture sweep: a DFR sweep (the moisture creator builds it as one), shown as
    /// the frequency sweep view shows it. Its static members draw the measured and the modelled
    /// (MODS match) curves of a child and give the insulation assessment at the line frequency,
    /// for reports.
    /// </summary>
    class MoistureControl : FreqSweepControl, IControlSkin
    {
        public new string Caption => Translate.T("Moisture");

        /// <summary>
        /// Log-log axes of frequency and the loss value, the measured and the model curve.
        /// </summary>
        public static void SetUpCurve(ref GraphControl graphControl, ref GraphCurve curveMeasured, ref GraphCurve curveModel)
        {
            GraphCurve unused = null;
            SetupCurve(graphControl, ref unused);
            graphControl.Graph.DelCurve(unused);
            curveModel.Name = Translate.T("Modeled") + " - " + Settings.Settings.TanDPFSel;
            curveModel.Shape = GraphCurve.ShapeEnum.Line;
            graphControl.Graph.AddCurve(curveMeasured);
            graphControl.Graph.AddCurve(curveModel);
        }

        /// <summary>
        /// Plots the measured loss of child and gives its loss factor (as a fraction) and
        /// capacitance (F) at the line frequency.
        /// </summary>
        public static void GenerateMeasureCurve(GraphCurve curve, Sweep sweep, DFRSweepChild child, GraphAxis yAxis,
            ref double lineFreqValue, ref double lineFreqCap, ref string resultsText)
        {
            GenerateMeasureCurve(child, curve, yAxis);
            FreqSweepChannelControl.UpdateLineFreqResults(child, ref lineFreqValue, ref lineFreqCap);
            resultsText = LineFreqText(lineFreqValue, lineFreqCap);
        }

        internal static string LineFreqText(double lineFreqValue, double lineFreqCap)
        {
            return Translate.T("{0} @ {1} Hz: {2}, C: {3} pF", Settings.Settings.TanDPFSel, Settings.Settings.ITCFreq,
                FormatValueText(lineFreqValue, 100, 3), FormatValueText(lineFreqCap, 1e12, 4));
        }

        public static Coolant GetCoolant(DFRSweepChild child)
        {
            return FreqSweepChannelControl.GetCurrentCoolant(child);
        }

        /// <summary>
        /// The oil conductivity levels of the coolant, in pS/m as the results are given; without a
        /// coolant, the levels of the settings.
        /// </summary>
        public static AnalyzingSettings.AnalyzingLevels GetAnalyzingLevelsForCoolant(Coolant coolant)
        {
            if (coolant == null)
                return Settings.Settings.OilCondLevel;
            AnalyzingSettings.AnalyzingLevels levels = Helpers.CoolantToAnalyzingLevels(coolant);
            levels.GreenValue *= 1.0E12;
            levels.YellowValue *= 1.0E12;
            levels.OrangeValue *= 1.0E12;
            return levels;
        }

        /// <summary>
        /// Plots the model of the child's MODS match at the measured frequencies and gives the
        /// assessment: the loss at 20 °C (%DF in lineFreqFactor, %PF in lineFreqCapacitance), the
        /// moisture (%) and the oil conductivity at 25 °C (shown as set in the settings, and in
        /// pS/m). Without a match the results are NaN.
        /// </summary>
        public static void GenerateModelCurve(ref GraphCurve curveModel, ref GraphControl graphControl, Sweep sweep, DFRSweepChild child,
            AnalyzingSettings analyzingSettings, double lineFreqValue, ref double lineFreqFactor, ref double lineFreqCapacitance,
            ref double lineM, ref double line20OilCond, ref double line20OilCond2)
        {
            MatchSettings matchSettings = child.GetGeneric("MODS") as MatchSettings;
            double[] freqs = child.Points.Select(p => p.Frequency).ToArray();
            ModelData[] model = CalculateModel(matchSettings, freqs, matchSettings?.Temperature ?? 0, matchSettings?.Conductivity ?? 0);
            PlotModel(curveModel, model, null);
            ModelResults(matchSettings, lineFreqValue, ref lineFreqFactor, ref lineFreqCapacitance, ref lineM, ref line20OilCond, ref line20OilCond2);
            graphControl.Graph.RedrawGraph();
        }

        /// <summary>
        /// The model of a match at the given frequencies, temperature (°C) and oil conductivity
        /// (S/m); null without a match.
        /// </summary>
        internal static ModelData[] CalculateModel(MatchSettings matchSettings, double[] freqs, double temperature, double conductivity)
        {
            if (matchSettings == null || double.IsNaN(matchSettings.Error) || freqs.Length == 0)
                return null;
            lock (AppCore.application.MODSLock)
            {
                return AppCore.application.MODS.CalculateModel(freqs, matchSettings.X, matchSettings.Y,
                    MaterialRouter.MaterialIndex(matchSettings.Material1), temperature, matchSettings.Moisture, 0,
                    matchSettings.Material2.Permitivity, conductivity);
            }
        }

        /// <summary>
        /// Plots the loss of the model in percent, within range when one is given.
        /// </summary>
        internal static void PlotModel(GraphCurve curve, ModelData[] model, MatchSettings.MatchRange range)
        {
            curve.RemoveAll();
            if (model == null)
                return;
            foreach (ModelData m in model)
            {
                if (range != null && (m.freq < range.Min || m.freq > range.Max))
                    continue;
                curve.AddXY(m.freq, LossOf(m) * 100);
            }
        }

        private static double LossOf(ModelData m)
        {
            Complex eps = new Complex(m.epsilon.im, m.epsilon.re);
            return Settings.Settings.TanDPFSel == "%PF"
                ? Formulas.CalculatePowerFactorFromComplexC(eps)
                : Formulas.CalculateTanDeltaFromComplexC(eps);
        }

        internal static void ModelResults(MatchSettings matchSettings, double lineFreqValue, ref double lineFreqFactor,
            ref double lineFreqCapacitance, ref double lineM, ref double line20OilCond, ref double line20OilCond2)
        {
            lineFreqFactor = lineFreqCapacitance = lineM = line20OilCond = line20OilCond2 = double.NaN;
            double[] lineFreq = { Settings.Settings.ITCFreq };
            ModelData[] atTemperature = CalculateModel(matchSettings, lineFreq, matchSettings?.Temperature ?? 0, matchSettings?.Conductivity ?? 0);
            if (atTemperature == null)
                return;
            Coolant oil = matchSettings.Material2;
            ModelData[] atTwenty = CalculateModel(matchSettings, lineFreq, 20,
                matchSettings.Conductivity * Arrhenius(oil.ActivationEnergy, matchSettings.Temperature, 20));

            Complex epsMeasured = new Complex(atTemperature[0].epsilon.im, atTemperature[0].epsilon.re);
            Complex eps20 = new Complex(atTwenty[0].epsilon.im, atTwenty[0].epsilon.re);
            lineFreqFactor = Formulas.CalculateTanDeltaFromComplexC(eps20) / Formulas.CalculateTanDeltaFromComplexC(epsMeasured) * lineFreqValue * 100;
            lineFreqCapacitance = Formulas.CalculatePowerFactorFromComplexC(eps20) / Formulas.CalculatePowerFactorFromComplexC(epsMeasured) * lineFreqValue * 100;
            lineM = matchSettings.Moisture;
            if (matchSettings.X == 1.0 || matchSettings.Y == 1.0)
                return;
            double cond25 = matchSettings.Conductivity * Arrhenius(oil.ActivationEnergy, matchSettings.Temperature, 25);
            line20OilCond2 = cond25 * 1.0E12;
            line20OilCond = Settings.Settings.TanDPFAnalysisSel == "Cond" || Settings.Settings.TanDPFAnalysisSel == "Res"
                ? line20OilCond2
                : Helpers.CondToDisplay(cond25, oil.Permitivity, Settings.Settings.ITCFreq);
        }

        /// <summary>
        /// Factor of a thermally activated quantity from one temperature to another (°C); the
        /// activation energy in eV.
        /// </summary>
        private static double Arrhenius(double activationEnergy, double from, double to)
        {
            return System.Math.Exp(-activationEnergy * 1.6022E-19 / 1.3809E-23 * (1.0 / (273.15 + to) - 1.0 / (273.15 + from)));
        }

        /// <summary>
        /// value × factor with the significant digits; "---" for NaN.
        /// </summary>
        public static string FormatValueText(double value, double factor, int significantDigits)
        {
            return Number.CheckIfNaN(value) ? "---" : Number.ToString(value * factor, significantDigits, false, "", null);
        }
    }
}
