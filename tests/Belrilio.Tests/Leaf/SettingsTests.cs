/*
 * Checks that user settings persist to an INI file and come back in a fresh store, that a
 * differing Reset key in the app file replaces the user settings with the app settings, and that a
 * form's placement is saved when the form closes. Each test points the static SettingsManager at
 * INI files in its own temporary directory, which Dispose removes with everything in it. The
 * Settings collection keeps these tests from running in parallel with each other, because they all
 * share the manager's static stores.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Jalrera.Settings;
using Xunit;

namespace Belrilio.Tests.Leaf
{
    [Collection("Settings")]
    public class SettingsTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so every test gets its own directory and sees
        /// no files from another test.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "settings-" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        [Fact]
        public void SavedUserSettingIsReadBackFromTheIniFileByAFreshStore()
        {
            string user = Path.Combine(dir, "user.ini");
            SettingsManager.OpenAppSettingsFile(Path.Combine(dir, "app.ini"));
            SettingsManager.OpenUserSettingsFile(user);
            SettingsManager.UserSettings.Set("Connection", "Address", "127.0.0.1");
            // The non-ASCII δ checks that text survives the write to disk and the read back.
            SettingsManager.UserSettings.Set("Report", "Title", "Tan δ report");
            SettingsManager.UserSettings.Save();

            // Opening the same path again gives a new store, so the values below can only come
            // from the saved file.
            SettingsManager.OpenUserSettingsFile(user);
            Assert.Equal("127.0.0.1", SettingsManager.UserSettings.Get("Connection", "Address", "none"));
            Assert.Equal("Tan δ report", SettingsManager.UserSettings.Get("Report", "Title", "none"));
            // A key the file lacks yields the default passed to Get.
            Assert.Equal("none", SettingsManager.UserSettings.Get("Report", "Missing", "none"));
            Assert.Contains("Address=127.0.0.1", File.ReadAllText(user));
        }

        [Fact]
        public void AutoResetCopiesAppSettingsIntoUserSettingsWhenResetKeysDiffer()
        {
            Directory.CreateDirectory(dir);
            string app = Path.Combine(dir, "app.ini"), user = Path.Combine(dir, "user.ini");
            // The Reset values differ (2 in the app file, 1 in the user file), so opening the user
            // file triggers the reset. Own exists only in the user file, and its loss shows the
            // user values are replaced rather than merged.
            File.WriteAllText(app, "[Jalrera.Settings]\r\nReset=2\r\n[Measurement]\r\nVoltage=200\r\n");
            File.WriteAllText(user, "[Jalrera.Settings]\r\nReset=1\r\n[Measurement]\r\nVoltage=10\r\nOwn=1\r\n");
            SettingsManager.OpenAppSettingsFile(app);
            SettingsManager.OpenUserSettingsFile(user);

            Settings settings = SettingsManager.UserSettings;
            Assert.Equal("200", settings.Get("Measurement", "Voltage", ""));
            Assert.Equal("", settings.Get("Measurement", "Own", ""));

            // Reading Reset=2 after reopening shows the reset also wrote the app's Reset value
            // into the user file.
            SettingsManager.OpenUserSettingsFile(user);
            Assert.Equal("2", SettingsManager.UserSettings.Get("Jalrera.Settings", "Reset", ""));
        }

        [Fact]
        public void AFormMovedAfterItClosedKeepsItsSavedPlacement()
        {
            SettingsManager.OpenUserSettingsFile(Path.Combine(dir, "user.ini"));
            using (Form form = new Form { StartPosition = FormStartPosition.Manual, Location = new Point(10, 20) })
            {
                // Placement is recorded under the key Dialog, while the form is still at 10,20.
                SettingsManager.AutoSaveLoadPlacement("Dialog", form);
                // Closing as soon as the form is shown lets ShowDialog return without anyone
                // clicking.
                form.Shown += (s, e) => form.Close();
                form.ShowDialog();
                // As a message box opening while the form closes moves it.
                form.Location = new Point(40, 30);
            }
            // The stored value starts with the location the form had when it closed. The later
            // move to 40,30 is not recorded.
            Assert.StartsWith("10,20:", SettingsManager.UserSettings.Get("Placement", "Dialog", ""));
        }
    }
}
