using System;
using System.IO;
using System.Linq;
using System.Reflection;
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
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "005_BelrilioManualControl", "data", "Paper.mpf")))
                dir = Path.GetDirectoryName(dir.TrimEnd(Path.DirectorySeparatorChar));
            return Path.Combine(dir, "005_BelrilioManualControl", "data");
        }

        [Fact]
        public void MatchOnASweepMadeFromTheModelReturnsItsMoisture()
        {
            const double C0 = 1e-9, X = 0.3, Y = 0.2, Temp = 30, Moist = 2.0, Cond = 1e-12;
            // The materials as MainForm loads them: the database list, then each file into MODS.
            string data = DataDir();
            Assert.True(MaterialRouter.LoadMaterials(Path.Combine(data, "Materials.xml")));
            Assert.True(Coolants.LoadCoolants(Path.Combine(data, "Coolants.xml")));
            AppCore.Application.MODS.UnloadMaterial1(0);
            int paper = AppCore.Application.MODS.LoadMaterial1(Path.Combine(data, MaterialRouter.Items[0].FileName));
            Assert.Equal(MaterialRouter.MaterialIndex(MaterialRouter.Items[0]), paper);

            MatchSettings match = new MatchSettings { Material1 = MaterialRouter.Items[0], Material2 = Coolants.Items[0], Temperature = Temp };
            double[] freqs = Enumerable.Range(0, 19).Select(i => 1e-3 * System.Math.Pow(10, i / 3.0)).ToArray();
            ModelData[] model = AppCore.Application.MODS.CalculateModel(freqs, X, Y, paper, Temp, Moist, 0, match.Material2.Permitivity, Cond);

            MeasurementObject obj = new MeasurementObject();
            typeof(MeasurementObject).GetProperty("Type").SetValue(obj, "Transformer");
            DFRSweepChild child = new DFRSweepChild { Type = MeasurementType.DFR };
            Sweep sweep = new Sweep(MeasurementType.DFR, new MeasureSettings(), new DFRSweepData(), new DFRSettings());
            sweep.MeasureData.Children.Add(child);
            using (MODSDialog dialog = new MODSDialog(obj, match, child, sweep))
            {
                // As MainForm hands a sweep to the dialog: (C', -C'') per frequency.
                dialog.MeasureData = model.Select(m => new MeasureData(m.freq, new ComplexC(C0 * m.epsilon.re, -C0 * m.epsilon.im))).ToArray();
                dialog.TimeData = new DCChannelPoint[0];
                dialog.UpdateMeasureCurve();
                dialog.UpdateModelCurve();

                typeof(MODSDialog).GetMethod("buttonMatch_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(dialog, new object[] { null, EventArgs.Empty });

                Assert.InRange(dialog.MatchSettings.Moisture, Moist - 0.35, Moist + 0.35);
                Assert.True(dialog.MatchSettings.Error < 0.05, "error " + dialog.MatchSettings.Error);
            }
        }
    }
}
