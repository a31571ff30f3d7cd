/*
 * Lays out a header panel and, under it, a collapsable panel inside a bordered, optionally rounded
 * box. Collapsed and AutoSizeHeight both rerun OnLayout. OnLayout places both panels at the full
 * inner width and their own heights, hides the lower panel when collapsed, and sets the container
 * height from the parts when AutoSizeHeight is on. Callers fill the two panels through HeaderPanel
 * and CollapsablePanel.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Belrilio.Controls
{
    /// <summary>
    /// A bordered container with a header panel on top and a panel below it that is hidden while
    /// Collapsed. With AutoSizeHeight set, the container's height follows the header and, when
    /// expanded, the collapsable panel.
    /// </summary>
    public class ExpanderContainer : Control
    {
        private readonly Panel mHeaderPanel = new Panel();
        private readonly Panel mCollapsablePanel = new Panel();
        private bool mCollapsed;
        private bool mAutoSizeHeight;
        private Color mBorderColor = Color.Black;
        /// <summary>
        /// By default no corner is rounded.
        /// </summary>
        private Corners mRoundCorners = Corners.None;

        public ExpanderContainer()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            Controls.Add(mCollapsablePanel);
            Controls.Add(mHeaderPanel);
        }

        public Panel HeaderPanel
        {
            get { return mHeaderPanel; }
        }

        public Panel CollapsablePanel
        {
            get { return mCollapsablePanel; }
        }

        public bool Collapsed
        {
            get { return mCollapsed; }
            set { mCollapsed = value; PerformLayout(); }
        }

        public bool AutoSizeHeight
        {
            get { return mAutoSizeHeight; }
            set { mAutoSizeHeight = value; PerformLayout(); }
        }

        public Color BorderColor
        {
            get { return mBorderColor; }
            set { mBorderColor = value; Invalidate(); }
        }

        public Corners RoundCorners
        {
            get { return mRoundCorners; }
            set { mRoundCorners = value; Invalidate(); }
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            int width = ClientSize.Width - Padding.Horizontal;
            // The header keeps the height the caller gave it; only its position and width are set
            // here.
            mHeaderPanel.SetBounds(Padding.Left, Padding.Top, width, mHeaderPanel.Height);
            // Placed right under the header and keeps its own height even while collapsed, so
            // expanding restores it.
            mCollapsablePanel.SetBounds(Padding.Left, mHeaderPanel.Bottom, width, mCollapsablePanel.Height);
            mCollapsablePanel.Visible = !mCollapsed;
            // Padding 2 on all sides, header 30 and panel 100 give 134 expanded and 34 collapsed.
            // Without AutoSizeHeight, collapsing only hides the panel and leaves the container's
            // height unchanged.
            if (mAutoSizeHeight)
                Height = Padding.Vertical + mHeaderPanel.Height + (mCollapsed ? 0 : mCollapsablePanel.Height);
            base.OnLayout(levent);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // Border width 1 and corner radius 8 are fixed here; only the colour and which corners
            // are rounded can be set.
            RoundedRectangle.Paint(e.Graphics, Parent != null ? Parent.BackColor : SystemColors.Control, ClientRectangle,
                BackColor, mBorderColor, 1, 8, mRoundCorners);
        }
    }
}
