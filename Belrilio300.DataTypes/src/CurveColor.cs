using System.Collections.Generic;
using System.Drawing;

namespace Belrilio300.DataTypes
{
    /// <summary>
    /// Hands out the curve colours in turn, skipping those already given to a sweep child.
    /// </summary>
    public static class CurveColor
    {
        private static readonly Color[] palette =
        {
            Color.Blue, Color.Red, Color.Green, Color.DarkOrange, Color.Purple, Color.Teal,
            Color.Brown, Color.Magenta, Color.Olive, Color.Navy, Color.Crimson, Color.DarkCyan
        };

        private static readonly HashSet<int> used = new HashSet<int>();

        public static void Register(Color color)
        {
            used.Add(color.ToArgb());
        }

        /// <summary>
        /// The first palette colour not used yet; when all are used the marks start over.
        /// </summary>
        public static Color GetNext()
        {
            foreach (Color c in palette)
            {
                if (!used.Contains(c.ToArgb()))
                {
                    Register(c);
                    return c;
                }
            }
            used.Clear();
            return GetNext();
        }
    }
}
