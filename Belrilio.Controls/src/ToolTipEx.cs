/*
 * Owner-draws tool tips so that a per-control title can sit above the text. The Popup handler
 * sizes the tip from both strings, and the Draw handler paints them in the same fonts and margin,
 * so the two must change together. Titles are kept in a dictionary keyed by control.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Belrilio.Controls
{
    /// <summary>
    /// A tool tip that shows, per control, a bold title above the tip text. CenteredText centres
    /// both lines; with EnableAutoClose off the tip stays up as long as the mouse rests.
    /// </summary>
    public class ToolTipEx : ToolTip
    {
        /// <summary>
        /// Space in pixels between the tip's border and its text, on every side.
        /// </summary>
        private const int Margin = 4;
        private readonly Dictionary<Control, string> mTitles = new Dictionary<Control, string>();
        private bool mEnableAutoClose = true;

        public ToolTipEx()
        {
            // Draw is raised only when OwnerDraw is set.
            OwnerDraw = true;
            Popup += OnPopup;
            Draw += OnDraw;
        }

        public bool CenteredText { get; set; }

        public bool EnableAutoClose
        {
            get { return mEnableAutoClose; }
            set
            {
                mEnableAutoClose = value;
                // The tip closes on its own after 5000 ms, or after 32767 ms when auto close is
                // off.
                AutoPopDelay = value ? 5000 : 32767;
            }
        }

        public void SetToolTipTitle(Control control, string title)
        {
            // Replaces any earlier title of the control; the tip text itself is set through
            // SetToolTip.
            mTitles[control] = title;
        }

        private string TitleOf(Control control)
        {
            string title;
            // A null control is checked first, since a dictionary rejects a null key.
            return control != null && mTitles.TryGetValue(control, out title) ? title : null;
        }

        private void OnPopup(object sender, PopupEventArgs e)
        {
            string text = GetToolTip(e.AssociatedControl);
            string title = TitleOf(e.AssociatedControl);
            Font font = SystemFonts.StatusFont;
            Size size = TextRenderer.MeasureText(text ?? "", font);
            if (!string.IsNullOrEmpty(title))
            {
                using (Font bold = new Font(font, FontStyle.Bold))
                {
                    Size t = TextRenderer.MeasureText(title, bold);
                    // The title stacks above the text, so the wider width is kept and the heights
                    // add: a 120x15 text under a 90x16 title gives 120x31, and 128x39 once the
                    // margins are added.
                    size = new Size(System.Math.Max(size.Width, t.Width), size.Height + t.Height);
                }
            }
            e.ToolTipSize = new Size(size.Width + 2 * Margin, size.Height + 2 * Margin);
        }

        private void OnDraw(object sender, DrawToolTipEventArgs e)
        {
            e.DrawBackground();
            e.DrawBorder();
            TextFormatFlags flags = CenteredText ? TextFormatFlags.HorizontalCenter : TextFormatFlags.Left;
            Font font = SystemFonts.StatusFont;
            Rectangle r = Rectangle.Inflate(e.Bounds, -Margin, -Margin);
            string title = TitleOf(e.AssociatedControl);
            if (!string.IsNullOrEmpty(title))
            {
                using (Font bold = new Font(font, FontStyle.Bold))
                {
                    TextRenderer.DrawText(e.Graphics, title, bold, r, SystemColors.InfoText, flags);
                    int h = TextRenderer.MeasureText(title, bold).Height;
                    // The text rectangle starts below the title, matching the height OnPopup
                    // added.
                    r = new Rectangle(r.X, r.Y + h, r.Width, r.Height - h);
                }
            }
            TextRenderer.DrawText(e.Graphics, e.ToolTipText, font, r, SystemColors.InfoText, flags);
        }
    }
}
