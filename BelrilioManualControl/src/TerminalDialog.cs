using System;
using System.Drawing;
using System.Windows.Forms;

namespace Belrilio.ManualControl
{
    /// <summary>
    /// A log window of the lines sent to and received from the instrument.
    /// </summary>
    public class TerminalDialog : Form
    {
        private readonly RichTextBox textLog = new RichTextBox();

        public TerminalDialog()
        {
            Text = Translate.T("Terminal");
            Size = new Size(600, 400);
            textLog.Dock = DockStyle.Fill;
            textLog.ReadOnly = true;
            textLog.Font = new Font(FontFamily.GenericMonospace, 9F);
            Controls.Add(textLog);
        }

        /// <summary>
        /// Closing only hides the window, so it can be shown again with its log.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
            base.OnFormClosing(e);
        }

        /// <summary>
        /// Adds a line: received lines are blue, sent lines black, errors red. It may be called
        /// from any thread.
        /// </summary>
        public void AddInfo(string text, bool incoming, bool error)
        {
            MethodInvoker add = delegate
            {
                textLog.SelectionStart = textLog.TextLength;
                textLog.SelectionColor = error ? Color.Red : incoming ? Color.Blue : Color.Black;
                textLog.AppendText((incoming ? "R<- " : "S-> ") + text + Environment.NewLine);
            };
            if (IsHandleCreated && InvokeRequired)
                BeginInvoke(add);
            else
                add();
        }
    }
}
