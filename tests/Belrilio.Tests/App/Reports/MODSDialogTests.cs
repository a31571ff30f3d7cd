/*
 * Tests the dielectric model fit in MODSDialog and the MODSHelper and MoistureControl code around
 * it. The theory builds a curve from known parameters with MODS' CalculateModel and gives it to
 * the dialog as measured data. It then runs the private Match handler by reflection and checks
 * that moisture, C0, X and Y come back within tolerances for both methods. Rerun with a NaN
 * temperature, the reported moisture must be NaN. Other tests check that the time and frequency
 * grids finish for DC readings starting at time 0, and read the shipped coolant's analyzing
 * levels.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Belrilio.ManualControl.ControlSkins;
using Belrilio.ManualControl.MODS;
using Belrilio300.DataTypes;
using MODSClr;
using Xunit;

namespace Belrilio.Tests.App.Reports
{
    public class MODSDialogTests
    {
        /// <summary>The program's data folder (005/data), as it is copied beside the program.</summary>
        internal static string DataDir()
        {
            // The base directory ends with a separator, and GetDirectoryName of "/x/bin/" gives
            // "/x/bin". Trimming first gives "/x/bin", whose parent is "/x", so each pass really
            // climbs one level.
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            // The loop has no stop at the filesystem root, so when Paper.mpf is never found it
            // ends in an exception.
            while (!File.Exists(Path.Combine(dir, "BelrilioManualControl", "data", "Paper.mpf")))
                dir = Path.GetDirectoryName(dir.TrimEnd(Path.DirectorySeparatorChar));
            return Path.Combine(dir, "BelrilioManualControl", "data");
        }

        [Theory]
        [InlineData(0)] // %DF
        [InlineData(1)] // C & C''
        public void MatchOnASweepMadeFromTheModelReturnsItsParameters(int method)
        {
            const double C0 = 1e-9, X = 0.3, Y = 0.2, Temp = 30, Moist = 2.0, Cond = 1e-12;
            // The materials as MainForm loads them: the database list, then each file into MODS.
            string data = DataDir();
            Assert.True(MaterialRouter.LoadMaterials(Path.Combine(data, "Materials.xml")));
            Assert.True(Coolants.LoadCoolants(Path.Combine(data, "Coolants.xml")));
            // Material slot 0 is emptied before loading, so the index returned by the load can be
            // compared with MaterialRouter's index on the next line.
            AppCore.Application.MODS.UnloadMaterial1(0);
            int paper = AppCore.Application.MODS.LoadMaterial1(Path.Combine(data, MaterialRouter.Items[0].FileName));
            Assert.Equal(MaterialRouter.MaterialIndex(MaterialRouter.Items[0]), paper);

            MatchSettings match = new MatchSettings { Material1 = MaterialRouter.Items[0], Material2 = Coolants.Items[0], Temperature = Temp, Method = method };
            // The exponent goes up by a third per point, which gives 19 frequencies three per
            // decade: 1e-3, about 2.15e-3, about 4.64e-3, 1e-2, and so on up to 1e-3 × 10^6 = 1e3.
            double[] freqs = Enumerable.Range(0, 19).Select(i => 1e-3 * System.Math.Pow(10, i / 3.0)).ToArray();
            ModelData[] model = AppCore.Application.MODS.CalculateModel(freqs, X, Y, paper, Temp, Moist, 0, match.Material2.Permitivity, Cond);

            MeasurementObject obj = new MeasurementObject();
            // Type is set by reflection so the dialog treats the object as a
            // TwoWindingTransformer, which decides the oils the dialog offers, as checked below.
            typeof(MeasurementObject).GetProperty("Type").SetValue(obj, "TwoWindingTransformer");
            DFRSweepChild child = new DFRSweepChild { Type = MeasurementType.DFR };
            Sweep sweep = new Sweep(MeasurementType.DFR, new MeasureSettings(), new DFRSweepData(), new DFRSettings());
            sweep.MeasureData.Children.Add(child);
            using (MODSDialog dialog = new MODSDialog(obj, match, child, sweep))
            {
                // As MainForm hands a sweep to the dialog: (C', -C'') per frequency.
                dialog.MeasureData = model.Select(m => new MeasureData(m.freq, new ComplexC(C0 * m.epsilon.re, -C0 * m.epsilon.im))).ToArray();
                // An empty TimeData means the match uses the frequency curve only.
                dialog.TimeData = new DCChannelPoint[0];
                // Both curves are built before matching, as the dialog expects when MainForm hands
                // over a sweep.
                dialog.UpdateMeasureCurve();
                dialog.UpdateModelCurve();

                // The handler is wrapped in an action so the same match can be run again after the
                // temperature changes.
                Action analyze = () => typeof(MODSDialog).GetMethod("buttonMatch_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(dialog, new object[] { null, EventArgs.Empty });
                analyze();

                // The shipped oils of a transformer kind, none "(Temporary)".
                Assert.Equal(new[] { "Mineral oil", "Natural ester" }, dialog.comboMaterial2.Items.Cast<object>().Select(o => o.ToString()));
                // The tolerances accept moisture from 1.65 to 2.35, C0 within 5 percent, X from
                // 0.25 to 0.35 and Y from 0.15 to 0.25.
                Assert.InRange(dialog.MatchSettings.Moisture, Moist - 0.35, Moist + 0.35);
                Assert.InRange(dialog.MatchSettings.C0 / C0, 0.95, 1.05);
                Assert.InRange(dialog.MatchSettings.X, X - 0.05, X + 0.05);
                Assert.InRange(dialog.MatchSettings.Y, Y - 0.05, Y + 0.05);
                Assert.True(dialog.MatchSettings.Error < 0.05, "error " + dialog.MatchSettings.Error);

                // Analyzed without a temperature (the dialog allows it), the match is unfitted and
                // its report gives no moisture.
                dialog.MatchSettings.Temperature = double.NaN;
                analyze();
                // The outputs start at zero only because ref arguments must be assigned;
                // ModelResults overwrites the moisture checked below.
                double factor = 0, capacitance = 0, moisture = 0, oil = 0, oil25 = 0;
                MoistureControl.ModelResults(dialog.MatchSettings, 1, ref factor, ref capacitance, ref moisture, ref oil, ref oil25);
                Assert.True(double.IsNaN(moisture), "moisture " + moisture);
            }
        }

        [Fact]
        public void PolarisationReadingsFromTimeZeroGiveAFiniteModelGrid()
        {
            // A DC run's first reading is taken at time 0 (ms).
            DCChannelPoint[] points = new[] { 0.0, 1000, 10000, 100000 }.Select(t => new DCChannelPoint { Time = t, Voltage = 100, Current = 1e-9 }).ToArray();
            // Running on a task with a 20 s wait turns a grid loop that never ends into a test
            // failure instead of a hung run.
            var times = Task.Run(() => MODSHelper.GetTimePointsForMatch(points));
            Assert.True(times.Wait(TimeSpan.FromSeconds(20)), "the time grid never ends");
            Assert.NotEmpty(times.Result);
            // Only the first reading, the one at time 0, is passed here. Only that the call
            // finishes is checked, not the grid it returns.
            var freqs = Task.Run(() => MODSHelper.generateFreqPointsForModel(new System.Collections.Generic.List<double> { 1000, 0.1 }, points.Take(1).ToArray(), 0.05));
            Assert.True(freqs.Wait(TimeSpan.FromSeconds(20)), "the frequency grid never ends");
        }

        [Fact]
        public void TheShippedOilLimitsReadInPicoSiemensPerMetre()
        {
            Assert.True(Coolants.LoadCoolants(Path.Combine(DataDir(), "Coolants.xml")));
            var levels = MoistureControl.GetAnalyzingLevelsForCoolant(Coolants.Default(Coolants.Items));
            // Rounding to nine decimals lets tiny floating-point differences in the levels still
            // compare equal to 1, 2 and 3.
            Assert.Equal(new[] { 1.0, 2.0, 3.0 }, new[] { levels.GreenValue, levels.YellowValue, levels.OrangeValue }.Select(v => System.Math.Round(v, 9)));
        }
    }
}
