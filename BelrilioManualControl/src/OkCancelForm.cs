/*
 * A base dialog that places one content control in a padded, scrolling panel above a bottom strip
 * with OK and Cancel. Cancel closes at once with the Cancel result. OK goes through OK(), which
 * asks the derived class's Accept and closes with the OK result only when it returns true, so
 * rejected input keeps the dialog open.
 */
using System.Drawing;
using System.Windows.Forms;
using Belrilio.Controls;

namespace Belrilio.ManualControl
{
    /// <summary>
    /// A dialog showing one control above OK and Cancel; OK closes it only when Accept agrees.
    /// </summary>
    public abstract class OkCancelForm : Form
    {
        protected OkCancelForm(string text, Control content)
        {
            Text = text;
            StartPosition = FormStartPosition.CenterParent;
            ShowIcon = false;
            ShowInTaskbar = false;
            MinimizeBox = false;
            Panel buttons = new Panel { Dock = DockStyle.Bottom, Height = 50, Padding = new Padding(8) };
            BelrilioButton btnOK = new BelrilioButton { Text = "OK", BackColor = Color.FromArgb(157, 222, 88), Dock = DockStyle.Right, Width = 75 };
            btnOK.Click += delegate { OK(); };
            BelrilioButton btnCancel = new BelrilioButton { Text = "Cancel", BackColor = Color.FromArgb(255, 111, 111), Dock = DockStyle.Right, Width = 75 };
            btnCancel.Click += delegate { DialogResult = DialogResult.Cancel; Close(); };
            // Both buttons dock right and the later-added one is laid out first, so Cancel takes
            // the right edge and OK sits to its left.
            buttons.Controls.Add(btnOK);
            buttons.Controls.Add(btnCancel);
            Panel host = new Panel { Dock = DockStyle.Fill, AutoScroll = true, Padding = new Padding(8) };
            host.Controls.Add(content);
            // The fill panel is added before the bottom strip so the strip claims the bottom edge
            // first and the host fills only what remains.
            Controls.Add(host);
            Controls.Add(buttons);
        }

        protected abstract bool Accept();

        internal void OK()
        {
            if (!Accept())
                return;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
