using System.Windows.Forms;

namespace Belrilio.Controls
{
    /// <summary>
    /// A panel that stacks its visible children in the order they were added: top to bottom,
    /// each stretched to the panel's width (Vertical), or left to right, each stretched to its
    /// height (Horizontal). With Scrollable set it scrolls when the children do not fit.
    /// </summary>
    public class BelrilioLayoutPanel : Panel
    {
        private Orientation mOrientation = Orientation.Vertical;

        public bool Scrollable
        {
            get { return AutoScroll; }
            set { AutoScroll = value; }
        }

        public Orientation LayoutOrientation
        {
            get { return mOrientation; }
            set { mOrientation = value; PerformLayout(); }
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            int x = Padding.Left + AutoScrollPosition.X;
            int y = Padding.Top + AutoScrollPosition.Y;
            int width = ClientSize.Width - Padding.Horizontal;
            int height = ClientSize.Height - Padding.Vertical;

            // When the children overflow, room is left for the scroll bar, so the stretched
            // children do not call for a second one across (Mono counts the bars in ClientSize).
            int extent = 0;
            foreach (Control c in Controls)
            {
                if (c.Visible)
                    extent += mOrientation == Orientation.Vertical ? c.Height + c.Margin.Vertical : c.Width + c.Margin.Horizontal;
            }
            if (AutoScroll && mOrientation == Orientation.Vertical && extent > height)
                width -= SystemInformation.VerticalScrollBarWidth;
            if (AutoScroll && mOrientation == Orientation.Horizontal && extent > width)
                height -= SystemInformation.HorizontalScrollBarHeight;
            for (int i = 0; i < Controls.Count; i++)
            {
                Control c = Controls[i];
                if (!c.Visible)
                    continue;
                // The panel places its children itself; a Fill child would be docked over the stack.
                if (c.Dock == DockStyle.Fill)
                    c.Dock = DockStyle.None;
                Padding m = c.Margin;
                if (mOrientation == Orientation.Vertical)
                {
                    c.SetBounds(x + m.Left, y + m.Top, width - m.Horizontal, c.Height);
                    y += c.Height + m.Vertical;
                }
                else
                {
                    c.SetBounds(x + m.Left, y + m.Top, c.Width, height - m.Vertical);
                    x += c.Width + m.Horizontal;
                }
            }
            base.OnLayout(levent);
        }
    }
}
