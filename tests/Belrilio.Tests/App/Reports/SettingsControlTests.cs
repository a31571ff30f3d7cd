/*
 * Exercises the settings page and the DF/PF limits editor on real WinForms controls that share
 * static settings with the whole program. The settings tests put back every value they change in
 * finally blocks. The limits test reloads and saves the shipped limits, so later tests start from
 * the same state.
 */
using System.Linq;
using System.Windows.Forms;
using Belrilio.ManualControl.Settings;
using Jalrera.Settings;
using Xunit;
using AppSettings = Belrilio.ManualControl.Settings.Settings;

namespace Belrilio.Tests.App.Reports
{
    public class SettingsControlTests
    {
        [Fact]
        public void ASettingChangedOnTheSettingsPageIsSavedAndRaisesItsChangedEvent()
        {
            bool before = AppSettings.Oscilloscope;
            bool? raised = null;
            // raised stays null unless the event fires; otherwise it holds the value the event
            // carried.
            System.EventHandler<BoolEventArgs> handler = (s, e) => raised = e.value;
            using (Form form = new Form())
            using (SettingsControl page = new SettingsControl { Dock = DockStyle.Fill })
            {
                form.Controls.Add(page);
                // The form is shown so that the page and its controls exist before the check box
                // is looked up and toggled.
                form.Show();
                CheckBox check = (CheckBox)page.Controls.Find("checkOscilloscope", true)[0];
                // The page must start from the stored value, or the toggle below would not test a
                // change.
                Assert.Equal(before, check.Checked);
                AppSettings.OscilloscopeChanged += handler;
                try
                {
                    // Setting Checked runs the change path at once, so the event, the static value
                    // and the stored user setting can be checked straight afterwards; a bool saves
                    // as "True" or "False".
                    check.Checked = !before;

                    Assert.Equal(!before, raised);
                    Assert.Equal(!before, AppSettings.Oscilloscope);
                    Assert.Equal((!before).ToString(), SettingsManager.UserSettings.Get("General", "Oscilloscope", ""));
                }
                finally
                {
                    AppSettings.OscilloscopeChanged -= handler;
                    // The handler comes off first, so this restore is not recorded; the restore
                    // itself goes through the same save path.
                    check.Checked = before;
                }
            }
        }

        [Fact]
        public void TheFileNamingFormatIsKeptBySaveAndLoad()
        {
            string before = AppSettings.FileNamingFormat;
            try
            {
                AppSettings.FileNamingFormat = "{designation} kept";
                AppSettings.Save();
                // Overwriting the value in memory before Load shows that the asserted value comes
                // from what Save wrote.
                AppSettings.FileNamingFormat = before;
                AppSettings.Load();
                Assert.Equal("{designation} kept", AppSettings.FileNamingFormat);
            }
            finally
            {
                // Saving the old value again leaves the stored settings as they were before the
                // test.
                AppSettings.FileNamingFormat = before;
                AppSettings.Save();
            }
        }

        [Fact]
        public void TheDfPfLimitsEditorShowsItsSectionsOneBelowTheOther()
        {
            Belrilio.Tests.DataTypes.DataFiles.Start();
            using (EditAnalysisForm1 form = new EditAnalysisForm1())
            {
                form.Show();
                Control[] sections = new[] { "belrilioSquare2", "squareDFPF2", "belrilioSquare4" }.Select(n => form.Controls.Find(n, true)[0]).ToArray();
                // Each section's bottom must not lie below the next section's top; on failure the
                // message lists all three bounds.
                Assert.True(sections[0].Bottom <= sections[1].Top && sections[1].Bottom <= sections[2].Top,
                    string.Join(", ", sections.Select(c => c.Bounds.ToString())));
            }
        }

        [Fact]
        public void TheDfPfLimitsEditorMirrorsATypedLimitAndItsOkKeepsTheLimitsNoPanelShows()
        {
            Belrilio.Tests.DataTypes.DataFiles.Start();
            System.IO.Directory.CreateDirectory(Belrilio.ManualControl.Helpers.GetAppDataPath());
            Belrilio300.DataTypes.Coolant1 oip = Belrilio300.DataTypes.Coolant1s.Items[0];
            // The _1 limits are copied before the edit, to show that OK leaves them as they were.
            double[] hidden = { oip.Green_TD_1, oip.Yellow_TD_1, oip.Orange_TD_1 };
            using (EditAnalysisForm1 form = new EditAnalysisForm1())
            {
                form.Show();
                Control panel = form.Controls.Find("settingDFPF1", true)[0];
                panel.Controls.Find("numberBoxGreen", true)[0].Text = "0.4";
                // The next band's lower bound follows the typed text at once.
                Assert.Equal("0.4", panel.Controls.Find("numberBoxGreen2", true)[0].Text);
                // The OK handler is private, so it is called with a null sender, as a click would
                // call it.
                typeof(EditAnalysisForm1).GetMethod("btnOK_Click", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(form, new object[] { null, System.EventArgs.Empty });
            }
            Assert.Equal(0.4, oip.Green_TD);
            // Only Green_TD takes the typed 0.4; the _1 limits and their text, which this panel
            // does not edit, keep their earlier values.
            Assert.Equal(hidden, new[] { oip.Green_TD_1, oip.Yellow_TD_1, oip.Orange_TD_1 });
            Assert.Equal("Good", oip.GreenText_TD_1);
            // The shipped limits again, for the tests after this one.
            Belrilio.Tests.DataTypes.DataFiles.Start();
            // Writes the reloaded limits into the app data file, so later tests that read
            // Coolant1s.xml get the shipped values.
            Belrilio300.DataTypes.Coolant1s.SaveCoolants(Belrilio.ManualControl.Helpers.GetAppDataPath() + "\\Coolant1s.xml");
        }
    }
}
