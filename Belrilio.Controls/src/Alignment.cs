/*
 * Turns a ContentAlignment into a position for drawn content. It reads the enum's row bits (0x007
 * top, 0x070 middle, else bottom) and column bits (0x111 left, 0x222 centre, else right).
 * TextFlags maps them to TextRenderer flags, Place maps them to a point, and DrawText draws text
 * through TextFlags.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Belrilio.Controls
{
    /// <summary>
    /// Places text and images inside a rectangle by a ContentAlignment.
    /// </summary>
    internal static class Alignment
    {
        public static TextFormatFlags TextFlags(ContentAlignment align)
        {
            TextFormatFlags flags = TextFormatFlags.WordBreak | TextFormatFlags.EndEllipsis;
            int a = (int)align;
            // MiddleRight (0x040) matches neither 0x007 nor 0x111 nor 0x222, but does match 0x070,
            // so it gives VerticalCenter and Right.
            if ((a & 0x007) != 0) flags |= TextFormatFlags.Top;
            else if ((a & 0x070) != 0) flags |= TextFormatFlags.VerticalCenter;
            else flags |= TextFormatFlags.Bottom;
            if ((a & 0x111) != 0) flags |= TextFormatFlags.Left;
            else if ((a & 0x222) != 0) flags |= TextFormatFlags.HorizontalCenter;
            else flags |= TextFormatFlags.Right;
            return flags;
        }

        public static Point Place(Rectangle area, Size size, ContentAlignment align)
        {
            int a = (int)align;
            // Centring uses integer halves: a 100-wide area and a 21-wide image give X + 39.
            // Content wider than the area gets a negative offset and starts left of the area.
            int x = (a & 0x111) != 0 ? area.X : (a & 0x222) != 0 ? area.X + (area.Width - size.Width) / 2 : area.Right - size.Width;
            int y = (a & 0x007) != 0 ? area.Y : (a & 0x070) != 0 ? area.Y + (area.Height - size.Height) / 2 : area.Bottom - size.Height;
            return new Point(x, y);
        }

        public static void DrawText(Graphics g, string text, Font font, Rectangle area, ContentAlignment align, Color color)
        {
            // Null or empty text draws nothing.
            if (!string.IsNullOrEmpty(text))
                TextRenderer.DrawText(g, text, font, area, color, TextFlags(align));
        }
    }
}
