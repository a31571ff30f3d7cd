using System;
using System.Drawing;
using Belrilio.Oscilloscope;
using Xunit;

namespace Belrilio.Tests.Leaf
{
    public class ScopeTests
    {
        /// <summary>A trace of 256 frames, all channels at the given raw 10-bit levels.</summary>
        private static string Trace(int length, uint ch0, uint other)
        {
            byte[] b = new byte[length];
            for (int i = 8; i + 4 <= length; i += 4)
            {
                uint word = ch0 | (other << 10) | (other << 20);
                b[i] = (byte)(word >> 24); b[i + 1] = (byte)(word >> 16); b[i + 2] = (byte)(word >> 8); b[i + 3] = (byte)word;
            }
            return Convert.ToBase64String(b);
        }

        /// <summary>The row of the red channel-0 trace in the middle of the scope.</summary>
        private static int RedRow(Scope scope)
        {
            using (Bitmap bmp = new Bitmap(scope.Width, scope.Height))
            {
                scope.DrawToBitmap(bmp, new Rectangle(0, 0, bmp.Width, bmp.Height));
                for (int y = 0; y < bmp.Height; y++)
                {
                    Color c = bmp.GetPixel(bmp.Width / 2, y);
                    if (c.R > 200 && c.G < 80 && c.B < 80) return y;
                }
            }
            return -1;
        }

        [Fact]
        public void UpdateScopesDecodesATraceAndRejectsOneOfAnotherLength()
        {
            using (Scope scope = new Scope { Width = 252, Height = 200 })
            {
                // Raw 0x100 is +16384 after the shift, drawn a quarter down from the top.
                Scope.UpdateScopes(Trace(1032, 0x100, 0x200));
                int row = RedRow(scope);
                Assert.InRange(row, 44, 53);

                Scope.UpdateScopes(Trace(1028, 0x300, 0x200));
                Assert.Equal(row, RedRow(scope));
            }
        }
    }
}
