using System.Drawing;
using System.Drawing.Drawing2D;

namespace Belrilio.Controls
{
    /// <summary>
    /// Draws the filled, bordered box with rounded corners that the buttons, squares, check boxes
    /// and expanders of this library share.
    /// </summary>
    internal static class RoundedRectangle
    {
        public static GraphicsPath Create(Rectangle r, int radius, Corners corners)
        {
            GraphicsPath path = new GraphicsPath();
            int d = System.Math.Min(radius * 2, System.Math.Min(r.Width, r.Height));
            if (d <= 0 || corners == Corners.None)
            {
                path.AddRectangle(r);
                return path;
            }

            if ((corners & Corners.TopLeft) != 0) path.AddArc(r.X, r.Y, d, d, 180, 90);
            else path.AddLine(r.X, r.Y, r.X + 1, r.Y);
            if ((corners & Corners.TopRight) != 0) path.AddArc(r.Right - d, r.Y, d, d, 270, 90);
            else path.AddLine(r.Right - 1, r.Y, r.Right, r.Y);
            if ((corners & Corners.BottomRight) != 0) path.AddArc(r.Right - d, r.Bottom - d, d, d, 0, 90);
            else path.AddLine(r.Right, r.Bottom, r.Right - 1, r.Bottom);
            if ((corners & Corners.BottomLeft) != 0) path.AddArc(r.X, r.Bottom - d, d, d, 90, 90);
            else path.AddLine(r.X + 1, r.Bottom, r.X, r.Bottom);
            path.CloseFigure();
            return path;
        }

        /// <summary>
        /// Fills bounds with the parent's colour, then draws the rounded box in back colour with a
        /// border of the given width. An empty or transparent border colour, or width 0, draws no
        /// border.
        /// </summary>
        public static void Paint(Graphics g, Color outside, Rectangle bounds, Color back, Color border, int borderWidth, int radius, Corners corners)
        {
            g.SmoothingMode = SmoothingMode.AntiAlias;
            if (outside.A > 0)
            {
                using (SolidBrush b = new SolidBrush(outside))
                    g.FillRectangle(b, bounds);
            }

            Rectangle r = new Rectangle(bounds.X, bounds.Y, bounds.Width - 1, bounds.Height - 1);
            int inset = borderWidth / 2;
            r.Inflate(-inset, -inset);
            if (r.Width <= 0 || r.Height <= 0)
                return;

            using (GraphicsPath path = Create(r, radius, corners))
            {
                if (back.A > 0)
                {
                    using (SolidBrush b = new SolidBrush(back))
                        g.FillPath(b, path);
                }
                if (borderWidth > 0 && !border.IsEmpty && border.A > 0)
                {
                    using (Pen p = new Pen(border, borderWidth))
                        g.DrawPath(p, path);
                }
            }
        }
    }
}
