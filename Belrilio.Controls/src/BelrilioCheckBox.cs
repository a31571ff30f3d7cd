/*
 * Paints a CheckBox itself. The back is a box, darker when checked, with corners rounded by
 * RoundedCorners and RoundCorners. A flat check mark sits at the left, an optional image follows
 * or overlays it, and the text takes what width is left. A running x position carries each part's
 * right edge to the next.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Belrilio.Controls
{
    /// <summary>
    /// A check box drawn as a box (rounded when RoundedCorners is set, at the RoundCorners
    /// corners) holding the check mark, the image (kept ImageMargin apart, or drawn over the check
    /// mark with ImageOverlay) and the text.
    /// </summary>
    public class BelrilioCheckBox : CheckBox
    {
        private bool mRoundedCorners;
        private Corners mRoundCorners = Corners.All;
        private Padding mImageMargin;
        private bool mImageOverlay;

        public BelrilioCheckBox()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
        }

        public bool RoundedCorners
        {
            get { return mRoundedCorners; }
            set { mRoundedCorners = value; Invalidate(); }
        }

        public Corners RoundCorners
        {
            get { return mRoundCorners; }
            set { mRoundCorners = value; Invalidate(); }
        }

        public Padding ImageMargin
        {
            get { return mImageMargin; }
            set { mImageMargin = value; Invalidate(); }
        }

        public bool ImageOverlay
        {
            get { return mImageOverlay; }
            set { mImageOverlay = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            Color back = Checked ? ControlPaint.Dark(BackColor, 0.05f) : BackColor;
            // The box has no border (empty colour, width 0); the corner radius is 6 when
            // RoundedCorners is set, else 0 (square).
            RoundedRectangle.Paint(g, Parent != null ? Parent.BackColor : SystemColors.Control, ClientRectangle,
                back, Color.Empty, 0, mRoundedCorners ? 6 : 0, mRoundCorners);

            // The mark is 16 pixels, or smaller on short controls: a height of 14 gives a 10-pixel
            // box at y 2.
            int box = System.Math.Min(16, Height - 4);
            Rectangle check = new Rectangle(Padding.Left + 4, (Height - box) / 2, box, box);
            ControlPaint.DrawCheckBox(g, check, (Checked ? ButtonState.Checked : ButtonState.Normal) | ButtonState.Flat
                | (Enabled ? 0 : ButtonState.Inactive));
            // Text, or a non-overlay image, starts 4 pixels right of the mark.
            int x = check.Right + 4;

            Image image = Image;
            if (image == null && ImageList != null && ImageIndex >= 0 && ImageIndex < ImageList.Images.Count)
                image = ImageList.Images[ImageIndex];
            if (image != null)
            {
                // An overlay image is centred on the check mark. Otherwise it follows the mark at
                // ImageMargin.Left, centred vertically and shifted down by Top minus Bottom.
                Point at = mImageOverlay
                    ? new Point(check.X + (check.Width - image.Width) / 2, check.Y + (check.Height - image.Height) / 2)
                    : new Point(x + mImageMargin.Left, (Height - image.Height) / 2 + mImageMargin.Top - mImageMargin.Bottom);
                g.DrawImage(image, new Rectangle(at, image.Size));
                // Only a non-overlay image pushes the text to the right.
                if (!mImageOverlay)
                    x = at.X + image.Width + mImageMargin.Right;
            }

            // The text runs from 2 pixels past x to Padding.Right from the right edge, over the
            // full height.
            Rectangle text = new Rectangle(x + 2, 0, Width - x - 2 - Padding.Right, Height);
            TextRenderer.DrawText(g, Text, Font, text, Enabled ? ForeColor : SystemColors.GrayText,
                TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.WordBreak | TextFormatFlags.EndEllipsis);
        }
    }
}
