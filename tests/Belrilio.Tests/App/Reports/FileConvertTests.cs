/*
 * Tests reading an older measurement text file with the shipped conversion rules and turning it
 * into a sweep through FileConvertDialog. WithOlderFile loads ConvertRules.xml from the program's
 * data folder and writes OldFile to a temp .txt. It reads that file into a new BelrilioFile with
 * Disco3FileConverter.Read, passes the path, file and read result to the test, and deletes the
 * temp file whatever the test does. The dialog test needs NewFileSetup.Start for sweep creators
 * and test objects. It drives the dialog's private button handlers by reflection, with timers
 * closing message boxes and cancelling save dialogs.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Belrilio.ManualControl.FileConvert;
using Belrilio.Tests.App.NewFile;
using Belrilio300.DataTypes;
using Xunit;

namespace Belrilio.Tests.App.Reports
{
    public class FileConvertTests
    {
        /// <summary>
        /// The header values are quoted, and oiltemp uses a decimal comma. The data part holds one
        /// sweep, s1, with a label property and two points.
        /// </summary>
        private const string OldFile =
            "$ instrument 'DISCO3'\n" +
            "[header]\n" +
            "date = '2010-05-01'\n" +
            "time = '12:30:00'\n" +
            "oiltemp = '35,5'\n" +
            "location = 'Plant A'\n" +
            "[data]\n" +
            "sweep(s1)\n" +
            "property(s1 'sweeplabel' label 'Curve A')\n" +
            "point(s1 1000 1.5e-9 -2e-12)\n" +
            "point(s1 0.1 1.8e-9 -9e-11)\n";

        /// <summary>The older file read with the shipped rules into a new file, for the test.</summary>
        private static void WithOlderFile(Action<string, BelrilioFile, FileConvertDialog.FileInfo> test)
        {
            // Asserting LoadTable makes a missing or unreadable rules file fail the test at this
            // point instead of in the read below.
            Assert.True(ConvertionTable.LoadTable(Path.Combine(MODSDialogTests.DataDir(), "ConvertRules.xml")));
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".txt");
            File.WriteAllText(path, OldFile);
            try
            {
                BelrilioFile file = new BelrilioFile();
                // Read fills the file's test object and returns the info object that becomes the
                // test's third argument.
                test(path, file, Disco3FileConverter.Read(path, file));
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void AnOlderFileIsReadWithTheShippedRulesIntoATestForTheConvertDialog()
        {
            WithOlderFile((path, file, info) =>
            {
                // Assert.Single both checks that exactly one curve was read and returns it.
                Assert.Equal("Curve A", Assert.Single(info.Data).Label);
                Assert.Equal(2, info.Data[0].Points.Length);
                Assert.Equal(new DateTime(2010, 5, 1, 12, 30, 0), info.TestTime);
                Assert.Equal(path, info.Name);
                // The header's '35,5' comes out as 35.5 in the test conditions.
                Assert.Equal(35.5, file.TestObject.Sequence.TestConditions.TopOilTemp);
                Assert.Equal("Plant A", file.TestObject.Nameplate.Location);
            });
        }

        [Fact]
        public void AFileWithoutSweepsIsNoOlderMeasurementFile()
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".txt");
            File.WriteAllText(path, "[header]\ndate = '2010-05-01'\n");
            try
            {
                // A header with no sweep lines makes Read and Convert both give null.
                Assert.Null(Disco3FileConverter.Read(path, new BelrilioFile()));
                Assert.Null(Disco3FileConverter.Convert(path));
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void NextMakesTheOlderTestADfrSweepOfTheFirstOfferedObject()
        {
            NewFileSetup.Start();
            WithOlderFile((path, file, info) =>
            {
                using (Timer user = new Timer { Interval = 300, Enabled = true })
                using (FileConvertDialog dialog = new FileConvertDialog(path, file, new[] { info }))
                {
                    // The user says no to the attachment question.
                    user.Tick += (s, e) => Array.ForEach(Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToArray(), f => f.Close());
                    // The dialog is shown without a modal loop, and DoEvents lets it process
                    // pending messages before its handlers are called directly.
                    dialog.Show();
                    Application.DoEvents();
                    typeof(FileConvertDialog).GetMethod("btnNext_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(dialog, new object[] { null, EventArgs.Empty });

                    // Finish with the save cancelled, then Finish again, keeps the test once.
                    for (int i = 0; i < 2; i++)
                        NewFileSetup.WithDialog(save => NewFileSetup.All(save).OfType<Button>().First(b => b.Text == "Cancel").PerformClick(),
                            () => typeof(FileConvertDialog).GetMethod("btnFinish_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(dialog, new object[] { null, EventArgs.Empty }));
                    // Two Finish clicks with the save cancelled leave exactly one sweep, and it is
                    // the same instance the info holds.
                    Assert.Same(info.Sweep, Assert.Single(file.TestObject.Sequence.SweepList));
                }
                Assert.Equal(MeasurementType.DFR, info.Sweep.MeasureData.Children[0].Type);
                // Which object comes first in ObjectsForSkin depends on the test objects
                // NewFileSetup.Start loaded.
                Assert.Equal(MeasurementObject.ObjectsForSkin(MeasurementType.DFR)[0].Id, info.Sweep.ObjectTypeId);
            });
        }
    }
}
