/*
 * Tests FormView, which turns form text into labels and text boxes on its panel. It writes field
 * edits back into Contents, reports syntax errors in a modal window, and in translation mode shows
 * the text of a clicked label. CaptureDialog reads these modal windows. A Windows Forms timer,
 * whose ticks still run inside the modal message loop, polls for the window by caption, copies its
 * string fields and list view rows, and closes it so the show call can return.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Belrilio.Parser.Presentation;
using Xunit;

namespace Belrilio.Tests.Parser
{
    public class FormViewTests
    {
        /// <summary>
        /// The form text is a section header, a quoted value, an unquoted value, and a label
        /// statement with a quoted key and display text.
        /// </summary>
        private const string Form =
            "[header]\n" +
            "date = '2010-05-01'\n" +
            "time = 12:30\n" +
            "label 'Ok' Sehr gut\n";

        private static Control Panel(FormView view)
        {
            return view.Controls["panel1"];
        }

        /// <summary>
        /// Runs show while a timer waits for the modal window titled caption; returns the window's
        /// text fields joined, and closes it.
        /// </summary>
        private static string CaptureDialog(string caption, Action show)
        {
            string captured = null;
            // This timer ticks on the UI thread through the message loop, so it keeps firing while
            // a modal window runs its own loop.
            Timer timer = new Timer() { Interval = 50 };
            timer.Tick += delegate
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == caption);
                // The window is not open yet, so the check runs again on the next tick.
                if (dialog == null)
                    return;
                timer.Stop();
                // Joins, with '|', every string field of the window's class, then each list view
                // row as its text, '=' and first subitem. A row "'Ok'" with subitem "Sehrgut"
                // becomes "'Ok'=Sehrgut".
                captured = string.Join("|", dialog.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                    .Where(f => f.FieldType == typeof(string)).Select(f => (string)f.GetValue(dialog)))
                    + "|" + string.Join("|", dialog.Controls.OfType<ListView>().SelectMany(l => l.Items.Cast<ListViewItem>()).Select(i => i.Text + "=" + i.SubItems[1].Text));
                dialog.Close();
            };
            timer.Start();
            show();
            // If no window with that caption ever opened, the timer is stopped here and the result
            // stays null.
            timer.Stop();
            return captured;
        }

        private static void Click(Control c)
        {
            // OnClick is protected, so reflection raises Click directly, without regard to whether
            // the control is visible.
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c, new object[] { EventArgs.Empty });
        }

        [Fact]
        public void LoadFormBuildsTheControlsOfTheForm()
        {
            using (FormView view = new FormView())
            {
                view.LoadForm(Form, false);

                Control[] controls = Panel(view).Controls.Cast<Control>().ToArray();
                // Controls appear in text order: the header, a label and value box for date, the
                // same for time, then the label statement's display text. Quotes around
                // '2010-05-01' are not shown.
                Assert.Equal(new[] { "header", "date", "2010-05-01", "time", "12:30", "Sehr gut" }, controls.Select(c => c.Text));
                // When loaded with false, value boxes are read-only.
                Assert.True(((TextBox)controls[2]).ReadOnly);
                // Contents returns the loaded text unchanged when nothing has been edited.
                Assert.Equal(Form, view.Contents);
            }
        }

        [Fact]
        public void FieldEditsAreWrittenBackIntoTheContents()
        {
            using (FormView view = new FormView())
            {
                view.LoadForm(Form, true);
                TextBox[] boxes = Panel(view).Controls.OfType<TextBox>().ToArray();

                boxes[0].Text = "2011-12-24 x";
                boxes[1].Text = "8:00";

                // Each value keeps the quoting it had: date stays quoted even with a space in it,
                // and time stays bare.
                Assert.Equal("[header]\ndate = '2011-12-24 x'\ntime = 8:00\nlabel 'Ok' Sehr gut\n", view.Contents);
            }
        }

        [Fact]
        public void SyntaxErrorIsReportedWithLineAndPosition()
        {
            using (FormView view = new FormView())
            {
                view.LoadForm(Form, false);
                // The quote on the second line is never closed. The failed load leaves the form
                // loaded earlier and its Contents in place.
                string report = CaptureDialog("Syntax Error", () => view.LoadForm("a = 1\nlabel 'open\n", false));

                Assert.Contains("IDS_ERR_SYNRAX_ERROR @ 1:17", report);
                Assert.Equal(Form, view.Contents);
            }
        }

        [Fact]
        public void TranslationModeShowsTheClickedText()
        {
            using (FormView view = new FormView())
            {
                view.LoadForm(Form, false);
                // The translate button sits on a hidden panel, so it is clicked as Windows Forms would.
                Click(view.Controls["panel2"].Controls["translateBtn"]);
                // The last label on the panel is the one the label statement made.
                Label label = Panel(view).Controls.OfType<Label>().Last();

                string shown = CaptureDialog("Translation", () => Click(label));

                Assert.Contains("'Ok'=Sehrgut", shown);
            }
        }
    }
}
