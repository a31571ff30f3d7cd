/*
 * Tests the file pop-up's Open Containing Folder by calling FileController's private click handler
 * through reflection on the single listed file. The constructor writes a file holding one DFR
 * sweep into a fresh temp folder and opens it through AppCore. Dispose restores PATH, closes every
 * listed file and deletes the folder. One test puts an executable script named xdg-open first on
 * PATH that records its first argument. The other test leaves PATH holding only the folder, which
 * has no opener, and checks the caption of the message box that appears.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Belrilio.ManualControl;
using Belrilio.ManualControl.TestBrowser;
using Belrilio300.DataTypes;
using Xunit;

namespace Belrilio.Tests.App.Core
{
    /// <summary>
    /// The file pop-up's Open Containing Folder, with a recording desktop opener (xdg-open) on the
    /// PATH or with none.
    /// </summary>
    public class OpenFolderTests : IDisposable
    {
        /// <summary>
        /// The folder name contains spaces, so the script's "$1" holds the whole folder only if the
        /// folder is passed as a single argument.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "open folder " + Guid.NewGuid().ToString("N"));
        private readonly string path = Environment.GetEnvironmentVariable("PATH");
        private readonly BrowserController browser = AppCore.testBrowser.browserController ?? (AppCore.testBrowser.browserController = new BrowserController(new Belrilio.ManualControl.TestBrowser.Browser.TestContainer()));

        public OpenFolderTests()
        {
            Directory.CreateDirectory(dir);
            BelrilioFile file = new BelrilioFile { FileName = Path.Combine(dir, "T1.belrilio") };
            file.TestObject.Sequence.SweepList.Add(new Sweep(MeasurementType.DFR, new MeasureSettings { Config = MeasureSettings.Configuration.UST1 }, new DFRSweepData(), new DFRSettings()));
            file.Write();
            Assert.True(AppCore.file.Open(file.FileName));
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("PATH", path);
            // The list is copied with ToArray because Close removes entries from browser.Files
            // during the loop.
            foreach (FileController fc in browser.Files.ToArray())
                AppCore.file.Close(fc.File);
            Directory.Delete(dir, true);
        }

        private void OpenFolder()
        {
            // Single throws unless exactly one file is listed, which the constructor's Open
            // provides.
            typeof(FileController).GetMethod("View_OpenFolderClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(browser.Files.Single(), new object[] { null, EventArgs.Empty });
        }

        [Fact]
        public void TheFolderIsHandedToTheDesktopOpener()
        {
            string opened = Path.Combine(dir, "opened");
            File.WriteAllText(Path.Combine(dir, "xdg-open"), "#!/bin/sh\necho \"$1\" > \"" + opened + "\"\n");
            // The script needs the execute bit before the opener can run it; chmod and the
            // "/bin/sh" line tie this test to a Unix system.
            Process.Start("chmod", "+x \"" + Path.Combine(dir, "xdg-open") + "\"").WaitForExit();
            Environment.SetEnvironmentVariable("PATH", dir + ":" + path);
            OpenFolder();
            // The opener runs as a separate process, so the test polls for its output file for up
            // to 50 × 100 ms = 5 s.
            for (int i = 0; i < 50 && !File.Exists(opened); i++)
                Thread.Sleep(100);
            // echo adds a newline, so the recorded text is the folder followed by "\n".
            Assert.Equal(dir + "\n", File.ReadAllText(opened));
        }

        [Fact]
        public void WithNoOpenerAMessageSaysSo()
        {
            // xUnit makes a new instance with a new folder for each test, so this PATH holds no
            // xdg-open.
            Environment.SetEnvironmentVariable("PATH", dir);
            string shown = null;
            // A Windows Forms timer also ticks inside the message box's modal loop. Every 300 ms
            // it records the caption of any form whose type name contains "MessageBox" and closes
            // that form, which lets OpenFolder return.
            using (System.Windows.Forms.Timer user = new System.Windows.Forms.Timer { Interval = 300 })
            {
                user.Tick += (s, e) =>
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToArray())
                    {
                        shown = form.Text;
                        form.Close();
                    }
                };
                user.Start();
                OpenFolder();
            }
            Assert.Equal("Open", shown);
        }
    }
}
