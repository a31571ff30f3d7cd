/*
 * A borderless start-up window with a title and a status line, run with its own message loop by
 * calling ShowSplash on a second thread while other threads update or close it. Once the window
 * handle exists, status updates and closing go through BeginInvoke. A close request that arrives
 * before the window is shown is kept in closeRequested and carried out in OnShown. The lock on the
 * form keeps the flag check in OnShown from interleaving with CloseSplash, so a request made at
 * either moment leads to a close.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Belrilio.ManualControl
{
    /// <summary>
    /// The start-up window, run on its own thread with its own message loop while the main form
    /// is built; the UI thread closes it.
    /// </summary>
    public class SplashForm : Form
    {
        private readonly Label labelStatus = new Label();
        private bool closeRequested;

        public SplashForm()
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            Size = new Size(400, 120);
            BackColor = Color.White;
            Label labelTitle = new Label { Text = "BELRILIO", Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter, Font = new Font(Font.FontFamily, 20F, FontStyle.Bold) };
            labelStatus.Dock = DockStyle.Bottom;
            labelStatus.Height = 24;
            labelStatus.TextAlign = ContentAlignment.MiddleCenter;
            Controls.Add(labelTitle);
            Controls.Add(labelStatus);
        }

        public void ShowSplash()
        {
            // Blocks until the form closes, so it must be called on the thread meant to own the
            // splash.
            Application.Run(this);
        }

        /// <summary>
        /// Closes the splash from another thread, also when its window is not made yet.
        /// </summary>
        public void CloseSplash()
        {
            lock (this)
            {
                closeRequested = true;
                if (IsHandleCreated)
                    BeginInvoke(new MethodInvoker(Close));
            }
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            lock (this)
            {
                if (closeRequested)
                    Close();
            }
        }

        public void UdpateStatusText(string text)
        {
            UdpateStatusTextWithStatus(text, TypeOfMessage.Success);
        }

        public void UdpateStatusTextWithStatus(string text, TypeOfMessage tom)
        {
            // Error text is red, Warning text dark orange, and any other type black.
            MethodInvoker update = delegate
            {
                labelStatus.Text = text;
                labelStatus.ForeColor = tom == TypeOfMessage.Error ? Color.Red : tom == TypeOfMessage.Warning ? Color.DarkOrange : Color.Black;
            };
            if (IsHandleCreated)
                BeginInvoke(update);
            else
                update();
        }
    }
}
