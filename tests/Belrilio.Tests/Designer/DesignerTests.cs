using System;
using System.IO;
using System.Linq;
using Belrilio300.DataTypes;
using Xunit;

namespace Belrilio.Tests.Designer
{
    [Collection("TestObjects")]
    public class DesignerTests
    {
        /// <summary>A folder of the checkout, found upwards from the test assembly.</summary>
        private static string RepoPath(string relative)
        {
            for (DirectoryInfo d = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory); d != null; d = d.Parent)
            {
                string p = Path.Combine(d.FullName, relative);
                if (File.Exists(p) || Directory.Exists(p))
                    return p;
            }
            throw new DirectoryNotFoundException(relative);
        }

        private static string Joined(Extention ext)
        {
            return ext == null ? null : ext.Name + "|" + string.Join(",", ext.Settings) + "|" + string.Join(",", ext.Mandatory) + "|" + string.Join(",", ext.Important);
        }

        [Fact]
        public void DefinitionOpenedAndSavedInTheDesignerReadsTheSameInTheMainProgram()
        {
            string source = RepoPath("tests/Belrilio.Tests/Designer/TestSpecimen.xml");
            string saved = Path.Combine(Path.GetTempPath(), "designer-" + Guid.NewGuid().ToString("N") + ".xml");
            try
            {
                using (var designer = new TestObjectDesigner.Designer())
                {
                    designer.OpenFile(source);
                    designer.SaveFile(saved);
                }
                MeasurementObject before = new MeasurementObject();
                before.Load(source);
                MeasurementObject after = new MeasurementObject();
                after.Load(saved);

                Assert.Equal("2f0d6a51-7c1e-4b8e-9a51-0c7f3e0b9d11", after.Id);
                Assert.Equal("Test specimen", after.Name);
                Assert.Equal("GeneralSpecimen", after.Type);
                Assert.Equal(new[] { MeasurementType.DFR, MeasurementType.TipUp }, after.MeasurementTypes);
                // The pair's important list sits on its inner elements, and Save writes important back.
                Assert.Equal(new[] { "GeneralSpecimen|Serial,Year|Serial|Year", "TestConditions|TopOilTemp|TopOilTemp|TopOilTemp", "FixedAnalysis|Level||" },
                    after.Extentions.SelectMany(p => new[] { Joined(p.First), Joined(p.Second) }).Where(s => s != null).ToArray());
                Assert.Equal(before.Extentions.Select(p => Joined(p.First) + "/" + Joined(p.Second)), after.Extentions.Select(p => Joined(p.First) + "/" + Joined(p.Second)));
                // The mode without a hookup picture is kept as well.
                Func<MeasurementObject.TestMode, string> mode = m => string.Join("|", m.id, m.name, m.config, m.first, m.hookup, m.channel1, m.channel2);
                Assert.Equal(2, after.Modes.Length);
                Assert.Equal(before.Modes.Select(mode), after.Modes.Select(mode));
                Assert.Equal(16, after.GetTestMode("a3f1c9e2-5b6d-4e7f-8a9b-0c1d2e3f4a5b").picture.Width);
            }
            finally
            {
                File.Delete(saved);
            }
        }

        [Fact]
        public void ShippedDefinitionsLoadWithAnObjectForEachKindTheMainProgramOffers()
        {
            string[] files = Directory.GetFiles(RepoPath("005_BelrilioManualControl/data/TestObjects"), "*.xml");
            try
            {
                MeasurementObject.LoadTestObjects(files);
                foreach (string kind in new[] { "Bushings", "PaperCable", "PolymerCable", "GeneralSpecimen", "CurrentTransformer", "CurrentTransformerWithTap", "RotatingMachine",
                    "TwoWindingTransformer", "ThreeWindingTransformer", "AutoTransformerWithTertiary", "AutoTransformerWithoutTertiary", "VoltageTransformer", "Reactor" })
                {
                    MeasurementObject obj = Assert.Single(MeasurementObject.ObjectFromType(kind));
                    Assert.Same(obj, MeasurementObject.ObjectFromId(obj.Id));
                    Assert.NotEmpty(obj.MeasurementTypes);
                    Assert.Single(obj.Modes, m => m.first);
                    Assert.All(obj.Modes, m => Assert.NotNull(m.picture));
                }
                Assert.Contains(MeasurementObject.ObjectsForSkin(MeasurementType.DFR), o => o.Type == "RotatingMachine");
                Assert.DoesNotContain(MeasurementObject.ObjectsForSkin(MeasurementType.Excitation), o => o.Type == "Bushings");
            }
            finally
            {
                MeasurementObject.LoadTestObjects(new string[0]);
            }
        }
    }
}
