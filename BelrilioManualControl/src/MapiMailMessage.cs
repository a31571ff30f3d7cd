/*
 * Hands a subject, body and attached file paths to the desktop's xdg-email command, which opens
 * the user's mail program to finish and send the mail. Callers fill Files, then call ShowDialog.
 * ShowDialog builds one argument string and starts the process without waiting for it. A failure
 * to start is shown in a warning box instead of being thrown.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;

namespace Belrilio.ManualControl
{
    /// <summary>
    /// A mail with attachments, handed to the desktop's mail program to be completed and sent.
    /// </summary>
    public class MapiMailMessage
    {
        private readonly string subject;
        private readonly string body;

        public List<string> Files { get; } = new List<string>();

        public MapiMailMessage(string subject, string body)
        {
            this.subject = subject;
            this.body = body;
        }

        public void ShowDialog()
        {
            string args = "--subject " + Quote(subject) + " --body " + Quote(body);
            foreach (string file in Files)
                args += " --attach " + Quote(file);
            try
            {
                Process.Start(new ProcessStartInfo("xdg-email", args) { UseShellExecute = false });
            }
            catch (Exception e)
            {
                MessageBox.Show(Translate.T("No mail program could be started: {0}", e.Message), Translate.T("Send mail"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private static string Quote(string s)
        {
            // Backslashes are escaped before quotes so the backslashes added for quotes are not
            // doubled: a"b becomes "a\"b".
            return "\"" + s.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"";
        }
    }
}
