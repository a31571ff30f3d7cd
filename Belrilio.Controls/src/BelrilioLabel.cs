/*
 * Shrinks a fixed-size Label's font until its word-wrapped text fits the client area inside
 * Padding. Each property change, text change and resize reruns ScaleFont. ScaleFont measures trial
 * fonts in 0.25-point steps down from the clamped optimal size and sets Font only when the result
 * differs.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Belrilio.Controls
{
    /// <summary>
    /// A label that, when not AutoSize, scales its font to fit its text: it starts at
    /// OptimalFontSize (kept between MinFontScaleSize and MaxFontScaleSize) and shrinks down to
    /// MinFontScaleSize while the text does not fit the label.
    /// </summary>
    public class BelrilioLabel : Label
    {
        private float mMinFontScaleSize = 1f;
        private float mMaxFontScaleSize = 100f;
        private float mOptimalFontSize;
        private bool mScaling;

        public float MinFontScaleSize
        {
            get { return mMinFontScaleSize; }
            set { mMinFontScaleSize = value; ScaleFont(); }
        }

        public float MaxFontScaleSize
        {
            get { return mMaxFontScaleSize; }
            set { mMaxFontScaleSize = value; ScaleFont(); }
        }

        public float OptimalFontSize
        {
            get { return mOptimalFontSize; }
            set { mOptimalFontSize = value; ScaleFont(); }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            ScaleFont();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            ScaleFont();
        }

        private void ScaleFont()
        {
            // Nothing is scaled with AutoSize on, with no OptimalFontSize, with empty text or with
            // no size.
            if (mScaling || AutoSize || mOptimalFontSize <= 0 || string.IsNullOrEmpty(Text) || Width <= 0 || Height <= 0)
                return;

            // The floor is never below 1 point.
            float min = System.Math.Max(1f, mMinFontScaleSize);
            // Min wins over Max: OptimalFontSize 20, Max 14 and Min 8 start at 14; Min 16 with Max
            // 14 gives 16.
            float size = System.Math.Max(min, System.Math.Min(mMaxFontScaleSize, mOptimalFontSize));
            Size room = new Size(System.Math.Max(1, ClientSize.Width - Padding.Horizontal), System.Math.Max(1, ClientSize.Height - Padding.Vertical));
            TextFormatFlags flags = TextFormatFlags.WordBreak;
            // Once size reaches the floor it is used without measuring, even if the text still
            // does not fit.
            while (size > min)
            {
                using (Font f = new Font(Font.FontFamily, size, Font.Style))
                {
                    Size need = TextRenderer.MeasureText(Text, f, new Size(room.Width, int.MaxValue), flags);
                    // Word wrapping fits the height, but a single word wider than the room makes
                    // need.Width too large and forces a smaller size.
                    if (need.Width <= room.Width && need.Height <= room.Height)
                        break;
                }
                size = System.Math.Max(min, size - 0.25f);
            }

            // The 0.01 tolerance skips replacing the Font when the size is unchanged; mScaling
            // makes ScaleFont calls raised during the replacement return at once.
            if (System.Math.Abs(Font.Size - size) > 0.01f)
            {
                mScaling = true;
                Font = new Font(Font.FontFamily, size, Font.Style);
                mScaling = false;
            }
        }
    }
}
