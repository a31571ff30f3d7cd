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
            System.EventHandler<BoolEventArgs> handler = (s, e) => raised = e.value;
            using (Form form = new Form())
            using (SettingsControl page = new SettingsControl { Dock = DockStyle.Fill })
            {
                form.Controls.Add(page);
                form.Show();
                CheckBox check = (CheckBox)page.Controls.Find("checkOscilloscope", true)[0];
                Assert.Equal(before, check.Checked);
                AppSettings.OscilloscopeChanged += handler;
                try
                {
                    check.Checked = !before;

                    Assert.Equal(!before, raised);
                    Assert.Equal(!before, AppSettings.Oscilloscope);
                    Assert.Equal((!before).ToString(), SettingsManager.UserSettings.Get("General", "Oscilloscope", ""));
                }
                finally
                {
                    AppSettings.OscilloscopeChanged -= handler;
                    check.Checked = before;
                }
            }
        }
    }
}
