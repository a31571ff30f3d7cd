/*
 * Checks the numeric popup injected into a text box. Digits are typed through the popup's buttons,
 * and the text held before activation comes back when the popup is deactivated or cancelled. Both
 * cancel paths also hide the popup.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Belrilio.ManualControl;
using Belrilio.Popup;
using Xunit;

namespace Belrilio.Tests.App.Skins
{
    public class KeypadTests
    {
        /// <summary>
        /// Searches depth first, in control order, for a Button whose text matches exactly; it
        /// returns the first hit, or null when none exists.
        /// </summary>
        private static Control Find(Control parent, string text)
        {
            foreach (Control c in parent.Controls)
            {
                if (c is Button && c.Text == text)
                    return c;
                Control found = Find(c, text);
                if (found != null)
                    return found;
            }
            return null;
        }

        [Fact]
        public void InjectedNumpadTypesIntoTheFieldAndCancelRestoresIt()
        {
            using (var form = new Form())
            {
                var text = new TextBox { Text = "12" };
                form.Controls.Add(text);
                PopupInjector.InjectNumpad(text);
                form.Show();

                PopupInjector.Activate(text);
                // Single throws unless exactly one visible popup is open.
                PopupForm popup = Application.OpenForms.OfType<PopupForm>().Single(p => p.Visible);
                ((Button)Find(popup, "5")).PerformClick();
                ((Button)Find(popup, "0")).PerformClick();
                // "50" and not "1250": the first digit typed after activation replaces the old
                // text instead of adding to it.
                Assert.Equal("50", text.Text);

                // Leaving the popup cancels it.
                typeof(Form).GetMethod("OnDeactivate", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(popup, new object[] { EventArgs.Empty });
                Assert.Equal("12", text.Text);
                Assert.False(popup.Visible);

                // Cancel (Escape) restores it too.
                PopupInjector.Activate(text);
                ((Button)Find(popup, "5")).PerformClick();
                popup.Cancel();
                Assert.Equal("12", text.Text);
                Assert.False(popup.Visible);
                PopupInjector.Remove(text);
            }
        }
    }
}
