using System;
using System.Drawing;
using System.Windows.Forms;

namespace Belrilio.Controls
{
    /// <summary>
    /// Shows a grey cue text in an empty text box that does not have the focus. The cue is a
    /// label laid over the box, so it works the same on every platform.
    /// </summary>
    public static class CueProvider
    {
        public static void SetCue(TextBox textBox, string cue)
        {
            Label label = null;
            foreach (Control c in textBox.Controls)
            {
                if (c.Name == "Cue")
                    label = (Label)c;
            }
            if (label == null)
            {
                label = new Label();
                label.Name = "Cue";
                label.Dock = DockStyle.Fill;
                label.ForeColor = SystemColors.GrayText;
                label.BackColor = textBox.BackColor;
                label.Font = textBox.Font;
                label.TextAlign = textBox.TextAlign == HorizontalAlignment.Right ? ContentAlignment.MiddleRight
                    : textBox.TextAlign == HorizontalAlignment.Center ? ContentAlignment.MiddleCenter : ContentAlignment.MiddleLeft;
                label.Click += delegate { textBox.Focus(); };
                textBox.Controls.Add(label);

                EventHandler update = delegate { label.Visible = textBox.Text.Length == 0 && !textBox.Focused; };
                textBox.TextChanged += update;
                textBox.GotFocus += update;
                textBox.LostFocus += update;
                update(null, EventArgs.Empty);
            }
            label.Text = cue;
        }
    }
}
