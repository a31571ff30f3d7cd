/*
 * Keeps a Label's height fitted to its word-wrapped text at the current width, re-measuring
 * whenever text, font or size change.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Belrilio.Controls
{
    /// <summary>
    /// A label that grows or shrinks its height to hold its word-wrapped text at its width.
    /// </summary>
    public class BelrilioGrowLabel : Label
    {
        private bool mGrowing;

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Grow();
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            Grow();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            Grow();
        }

        private void Grow()
        {
            // mGrowing stops the Height change below from re-entering through OnSizeChanged. A
            // width no larger than the padding leaves no room to measure.
            if (mGrowing || Width <= Padding.Horizontal)
                return;
            // Empty text is measured as a space, so an empty label keeps one line's height.
            Size need = TextRenderer.MeasureText(string.IsNullOrEmpty(Text) ? " " : Text, Font,
                new Size(Width - Padding.Horizontal, int.MaxValue), TextFormatFlags.WordBreak);
            // Padding is added back, so 2 wrapped lines of 15 each with 3 padding top and bottom
            // give 36.
            int height = need.Height + Padding.Vertical;
            if (height != Height)
            {
                mGrowing = true;
                Height = height;
                mGrowing = false;
            }
        }
    }
}
