using System.Windows.Forms;

namespace Belrilio.Controls
{
    public static class Ellipsis
    {
        private const string EllipsisChars = "...";

        /// <summary>
        /// Gives the text as it fits the control's client width in the control's font: unchanged
        /// when it fits, else cut at the end to the longest start that fits with "..." after it.
        /// </summary>
        public static string Compact(string text, Control ctrl, EllipsisFormat options)
        {
            if (string.IsNullOrEmpty(text))
                return text;
            int width = ctrl.ClientSize.Width;
            TextFormatFlags flags = TextFormatFlags.NoPadding | TextFormatFlags.SingleLine;
            if (TextRenderer.MeasureText(text, ctrl.Font, ctrl.ClientSize, flags).Width <= width)
                return text;

            int low = 0, high = text.Length - 1;
            while (low < high)
            {
                int mid = (low + high + 1) / 2;
                if (TextRenderer.MeasureText(text.Substring(0, mid) + EllipsisChars, ctrl.Font, ctrl.ClientSize, flags).Width <= width)
                    low = mid;
                else
                    high = mid - 1;
            }
            return text.Substring(0, low) + EllipsisChars;
        }
    }
}
