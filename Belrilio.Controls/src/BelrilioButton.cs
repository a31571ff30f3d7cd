/*
 * Paints a Button itself as a rounded box, with optional second caption, split part and image, and
 * with toggle and flashing states. Mouse handlers set hover and pressed flags and invalidate.
 * OnPaint reads those flags with Pushed and the Blinker phase to pick the back, border and text
 * colours. Visibility combines the caller's Visible with Hidden through mWantVisible, so either
 * one can hide the button without losing the other.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Belrilio.Controls
{
    /// <summary>
    /// A flat button drawn as a rounded, bordered box. It can carry a second caption (Text2), a
    /// split part on its right side, and can act as a toggle: a toggle button flips Pushed on each
    /// click, before the Click handlers run. A pushed button is drawn darker.
    /// </summary>
    public class BelrilioButton : Button
    {
        /// <summary>
        /// Created with the button but idle until TextFlashing turns it on; its On phase is read in
        /// OnPaint.
        /// </summary>
        private readonly Blinker mBlinker;
        private bool mPushed;
        private bool mHidden;
        /// <summary>
        /// The last Visible value the caller asked for, so clearing Hidden brings back exactly
        /// that.
        /// </summary>
        private bool mWantVisible = true;
        private bool mHover;
        /// <summary>
        /// True only from a left mouse down on a clickable button until the next mouse up; drawn
        /// like Pushed.
        /// </summary>
        private bool mPressed;
        private bool mTextFlashing;
        private string mText2;
        private Font mFont2;
        private ContentAlignment mTextAlign2 = ContentAlignment.BottomCenter;
        private Color mBorderColor = Color.Black;
        private int mBorderWidth = 1;
        private int mCornerRadius = 8;
        private Corners mRoundCorners = Corners.All;
        private bool mSplit;
        private string mSplitText;
        private Font mSplitFont;
        private int mSplitSize = 30;
        private ContentAlignment mSplitTextAlign = ContentAlignment.MiddleCenter;

        public BelrilioButton()
        {
            mBlinker = new Blinker(this);
            // UserPaint hands all drawing to OnPaint, and ResizeRedraw repaints the whole box on
            // every resize.
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            Clickable = true;
            // An empty TextFlashColor makes the text vanish in the on phase; an empty
            // BorderFlashColor keeps the border unchanged.
            TextFlashColor = Color.Empty;
            BorderFlashColor = Color.Empty;
        }

        /// <summary>A toggle button flips Pushed when clicked.</summary>
        public bool Toggle { get; set; }

        public bool Pushed
        {
            get { return mPushed; }
            set { mPushed = value; Invalidate(); }
        }

        /// <summary>A hidden button is not shown, whatever Visible is set to.</summary>
        public bool Hidden
        {
            get { return mHidden; }
            set
            {
                mHidden = value;
                // Calls the base directly, skipping the override below, so mWantVisible is not
                // overwritten. For example, Visible true then Hidden true hides the button, and
                // Hidden false shows it again.
                base.SetVisibleCore(mWantVisible && !mHidden);
            }
        }

        /// <summary>A button that is not clickable raises no Click and does not toggle.</summary>
        public bool Clickable { get; set; }

        public bool Focusable
        {
            // Maps to the Selectable control style, which decides whether the button can take the
            // focus.
            get { return GetStyle(ControlStyles.Selectable); }
            set { SetStyle(ControlStyles.Selectable, value); }
        }

        /// <summary>Lightens the back colour while the mouse is over the button.</summary>
        public bool AdjustColor { get; set; }

        public Color BorderColor
        {
            get { return mBorderColor; }
            set { mBorderColor = value; Invalidate(); }
        }

        public int BorderWidth
        {
            get { return mBorderWidth; }
            set { mBorderWidth = value; Invalidate(); }
        }

        public int CornerRadius
        {
            get { return mCornerRadius; }
            set { mCornerRadius = value; Invalidate(); }
        }

        public Corners RoundCorners
        {
            get { return mRoundCorners; }
            set { mRoundCorners = value; Invalidate(); }
        }

        public string Text2
        {
            get { return mText2; }
            set { mText2 = value; Invalidate(); }
        }

        /// <summary>Font of Text2; null uses Font.</summary>
        public Font Font2
        {
            get { return mFont2; }
            set { mFont2 = value; Invalidate(); }
        }

        public ContentAlignment TextAlign2
        {
            get { return mTextAlign2; }
            set { mTextAlign2 = value; Invalidate(); }
        }

        /// <summary>Shows a part of SplitSize pixels at the right edge, with its own text.</summary>
        public bool Split
        {
            get { return mSplit; }
            set { mSplit = value; Invalidate(); }
        }

        public string SplitText
        {
            get { return mSplitText; }
            set { mSplitText = value; Invalidate(); }
        }

        public Font SplitFont
        {
            get { return mSplitFont; }
            set { mSplitFont = value; Invalidate(); }
        }

        public int SplitSize
        {
            get { return mSplitSize; }
            set { mSplitSize = value; Invalidate(); }
        }

        public ContentAlignment SplitTextAlign
        {
            get { return mSplitTextAlign; }
            set { mSplitTextAlign = value; Invalidate(); }
        }

        /// <summary>
        /// While set, the text blinks: in the on phase it is drawn in TextFlashColor, or left out
        /// when that is empty; the border is drawn in BorderFlashColor when that is set.
        /// </summary>
        public bool TextFlashing
        {
            get { return mTextFlashing; }
            // Starts or stops the Blinker's timer along with the flag.
            set { mTextFlashing = value; mBlinker.Enabled = value; }
        }

        public Color TextFlashColor { get; set; }

        public Color BorderFlashColor { get; set; }

        protected override void SetVisibleCore(bool value)
        {
            // Records the wish even while Hidden, so it applies once Hidden is cleared.
            mWantVisible = value;
            base.SetVisibleCore(value && !mHidden);
        }

        protected override void OnClick(EventArgs e)
        {
            // Returning before base.OnClick keeps Click handlers from running at all.
            if (!Clickable)
                return;
            // Flipped before base.OnClick so Click handlers already see the new Pushed.
            if (Toggle)
                Pushed = !Pushed;
            base.OnClick(e);
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            mHover = true;
            Invalidate();
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            mHover = false;
            Invalidate();
            base.OnMouseLeave(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // A right click, or any click on a non-clickable button, is not drawn as pressed.
            mPressed = Clickable && e.Button == MouseButtons.Left;
            Invalidate();
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            mPressed = false;
            Invalidate();
            base.OnMouseUp(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            Color back = BackColor;
            // Pushed or pressed darkens the back by 10%. Hover lightens it 30% towards white only
            // when not pushed, AdjustColor is set and the button is clickable.
            if (mPushed || mPressed)
                back = ControlPaint.Dark(back, 0.1f);
            else if (AdjustColor && mHover && Clickable)
                back = ColorHandler.LightenColor(back, 30);

            bool flash = mTextFlashing && mBlinker.On;
            // BorderFlashColor replaces the border only in the on phase and only when it is not
            // empty.
            Color border = flash && !BorderFlashColor.IsEmpty ? BorderFlashColor : mBorderColor;
            RoundedRectangle.Paint(g, Parent != null ? Parent.BackColor : SystemColors.Control, ClientRectangle,
                back, border, mBorderWidth, mCornerRadius, mRoundCorners);

            Color fore = Enabled ? ForeColor : SystemColors.GrayText;
            Rectangle area = ClientRectangle;
            // Text area is inset by border width plus 2 on each side, then by Padding. For a
            // 100x40 button, border 1 and padding 5, that gives 84x24 at (8,8).
            area.Inflate(-(mBorderWidth + 2), -(mBorderWidth + 2));
            area = new Rectangle(area.X + Padding.Left, area.Y + Padding.Top, area.Width - Padding.Horizontal, area.Height - Padding.Vertical);

            if (mSplit)
            {
                // The split part takes SplitSize pixels from the right of the text area. The main
                // area shrinks so the text and image stay clear of it.
                Rectangle split = new Rectangle(area.Right - mSplitSize, area.Y, mSplitSize, area.Height);
                area.Width -= mSplitSize;
                // The divider uses the border colour, or the text colour when the border colour is
                // empty.
                using (Pen p = new Pen(mBorderColor.IsEmpty ? fore : mBorderColor))
                    g.DrawLine(p, split.X, split.Y, split.X, split.Bottom);
                // Drawn before the flash colour is applied, so the split text does not blink.
                Alignment.DrawText(g, mSplitText, mSplitFont ?? Font, split, mSplitTextAlign, fore);
            }

            Image image = Image;
            // Falls back to the ImageList entry only when Image is null and ImageIndex is in
            // range.
            if (image == null && ImageList != null && ImageIndex >= 0 && ImageIndex < ImageList.Images.Count)
                image = ImageList.Images[ImageIndex];
            if (image != null)
                g.DrawImage(image, new Rectangle(Alignment.Place(area, image.Size, ImageAlign), image.Size));

            // In the on phase an empty TextFlashColor makes fore empty, and the texts are skipped;
            // that gap is the blink.
            if (flash)
                fore = TextFlashColor;
            if (!fore.IsEmpty)
            {
                Alignment.DrawText(g, Text, Font, area, TextAlign, fore);
                // Text and Text2 share one area and differ only by alignment, so equal alignments
                // draw them on top of each other.
                Alignment.DrawText(g, mText2, mFont2 ?? Font, area, mTextAlign2, fore);
            }
        }
    }
}
