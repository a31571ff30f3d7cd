using System.Drawing;

namespace Belrilio.Controls
{
    public static class ColorHandler
    {
        /// <summary>
        /// Moves each colour channel the given percentage of the way towards white (0 leaves the
        /// colour, 100 gives white). The alpha is kept.
        /// </summary>
        public static Color LightenColor(Color color, int amount)
        {
            amount = System.Math.Max(0, System.Math.Min(100, amount));
            return Color.FromArgb(color.A,
                color.R + (255 - color.R) * amount / 100,
                color.G + (255 - color.G) * amount / 100,
                color.B + (255 - color.B) * amount / 100);
        }
    }
}
