/*
 * Checks that test object definitions survive the designer and read back the same through
 * MeasurementObject. One test opens a definition in the designer, saves it to a temp file and
 * compares both loads. Another makes edits by setting the designer's private controls, found by
 * reflection, and calling its click handlers, then reads the saved file back. The last loads the
 * shipped definitions into MeasurementObject's static catalogue, queries it by kind, id and
 * measurement type, and replaces it with an empty load in finally. The collection attribute keeps
 * these tests from running at the same time as others in the same collection.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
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
            // Walks up from the assembly folder until the relative path names an existing file or
            // folder, and throws once the root is passed.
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
            // Flattens an extension to Name|Settings|Mandatory|Important, with each list
            // comma-joined. For example "FixedAnalysis|Level||" has empty mandatory and important
            // lists. A missing side gives null, which the caller filters out.
            return ext == null ? null : ext.Name + "|" + string.Join(",", ext.Settings) + "|" + string.Join(",", ext.Mandatory) + "|" + string.Join(",", ext.Important);
        }

        [Fact]
        public void DefinitionOpenedAndSavedInTheDesignerReadsTheSameInTheMainProgram()
        {
            string source = RepoPath("tests/Belrilio.Tests/Designer/TestSpecimen.xml");
            // A fresh GUID name keeps runs apart in the shared temp folder, and finally deletes
            // the file.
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
                // Each pair must match between the source and the saved file, side by side and in
                // order.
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

        private static T Field<T>(TestObjectDesigner.Designer designer, string name)
        {
            // GetField returns null for an unknown name, so a renamed control fails here with a
            // NullReferenceException.
            return (T)typeof(TestObjectDesigner.Designer).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(designer);
        }

        private static void Click(TestObjectDesigner.Designer designer, string button)
        {
            // PerformClick does nothing on a form that is not shown, so the button's handler is called.
            typeof(TestObjectDesigner.Designer).GetMethod(button + "_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(designer, new object[] { null, EventArgs.Empty });
        }

        [Fact]
        public void EditsMadeInTheFormAreSavedIntoTheDefinition()
        {
            string saved = Path.Combine(Path.GetTempPath(), "designer-" + Guid.NewGuid().ToString("N") + ".xml");
            try
            {
                using (var designer = new TestObjectDesigner.Designer())
                {
                    designer.OpenFile(RepoPath("tests/Belrilio.Tests/Designer/TestSpecimen.xml"));
                    Field<TextBox>(designer, "textName").Text = "Edited";
                    CheckedListBox types = Field<CheckedListBox>(designer, "checkedListTypes");
                    // Items are found by their displayed text, so Tip-up is unchecked and DC
                    // checked.
                    types.SetItemChecked(types.Items.IndexOf("Tip-up"), false);
                    types.SetItemChecked(types.Items.IndexOf("DC"), true);

                    // Selecting extension 0 is what the apply handler acts on, as the assertion on
                    // Extentions[0] checks.
                    Field<ListBox>(designer, "listExtentions").SelectedIndex = 0;
                    Field<TextBox>(designer, "textFirstImportant").Text = "Serial,Year";
                    Click(designer, "btnApplyExtention");

                    ListBox pictures = Field<ListBox>(designer, "listPictures");
                    // Renaming the picture Box to Bushing also carries over to the mode that
                    // showed it, as asserted below.
                    pictures.SelectedItem = "Box";
                    Field<TextBox>(designer, "textPictureName").Text = "Bushing";
                    Click(designer, "btnRenamePicture");

                    // The added mode is filled in through the same fields. Its channel2 reads back
                    // as the mode name, as asserted below.
                    Click(designer, "btnAddMode");
                    Field<TextBox>(designer, "textModeName").Text = "GST";
                    Field<ComboBox>(designer, "comboConfig").SelectedItem = MeasureSettings.Configuration.GSTg1;
                    Field<ComboBox>(designer, "comboPicture").SelectedItem = "Bushing";
                    Field<TextBox>(designer, "textChannel1").Text = "CH";
                    // The save happens inside the using block, while the designer is still alive.
                    designer.SaveFile(saved);
                }
                MeasurementObject obj = new MeasurementObject();
                obj.Load(saved);

                Assert.Equal("Edited", obj.Name);
                Assert.Equal(new[] { MeasurementType.DFR, MeasurementType.DC }, obj.MeasurementTypes);
                Assert.Equal(new[] { "Serial", "Year" }, obj.Extentions[0].First.Important);
                // The mode that showed the renamed picture follows it.
                Assert.Equal(new[] { "UST:Bushing:True", "Two channels::False", "GST:Bushing:False" }, obj.Modes.Select(m => m.name + ":" + m.hookup + ":" + m.first));
                MeasurementObject.TestMode added = obj.Modes[2];
                Assert.Equal(MeasureSettings.Configuration.GSTg1, added.config);
                Assert.Equal("CH", added.channel1);
                Assert.Equal("GST", added.channel2);
                Assert.NotNull(added.picture);
            }
            finally
            {
                File.Delete(saved);
            }
        }

        [Fact]
        public void ShippedDefinitionsLoadWithAnObjectForEachKindTheMainProgramOffers()
        {
            string[] files = Directory.GetFiles(RepoPath("BelrilioManualControl/data/TestObjects"), "*.xml");
            try
            {
                // Two definitions that fail to load are left out, not taken for duplicates.
                MeasurementObject.LoadTestObjects(files.Concat(new[] { "missing-a.xml", "missing-b.xml" }).ToArray());
                // Each of the 13 kinds must give exactly one object that is found again by its id.
                // It must have measurement types, exactly one first mode and a picture for every
                // mode.
                foreach (string kind in new[] { "Bushings", "PaperCable", "PolymerCable", "GeneralSpecimen", "CurrentTransformer", "CurrentTransformerWithTap", "RotatingMachine",
                    "TwoWindingTransformer", "ThreeWindingTransformer", "AutoTransformerWithTertiary", "AutoTransformerWithoutTertiary", "VoltageTransformer", "Reactor" })
                {
                    MeasurementObject obj = Assert.Single(MeasurementObject.ObjectFromType(kind));
                    Assert.Same(obj, MeasurementObject.ObjectFromId(obj.Id));
                    Assert.NotEmpty(obj.MeasurementTypes);
                    Assert.Single(obj.Modes, m => m.first);
                    Assert.All(obj.Modes, m => Assert.NotNull(m.picture));
                }
                // Skin queries filter by measurement type: DFR offers a rotating machine, and
                // Excitation offers no bushing.
                Assert.Contains(MeasurementObject.ObjectsForSkin(MeasurementType.DFR), o => o.Type == "RotatingMachine");
                Assert.DoesNotContain(MeasurementObject.ObjectsForSkin(MeasurementType.Excitation), o => o.Type == "Bushings");
            }
            finally
            {
                // Loading no files replaces the catalogue filled above, for the next test in the
                // collection.
                MeasurementObject.LoadTestObjects(new string[0]);
            }
        }
    }
}
