/*
 * Linear interpolation between two points; the Complex overload runs the real and imaginary parts
 * separately through the same private formula and combines them into a new value.
 */
using System;

namespace Belrilio.Math
{
    public class LinInterpolate
    {
        public static double Interpolate(double x0, double y0, double x1, double y1, double x)
        {
            return LinearInterpolate(x0, y0, x1, y1, x);
        }

        public static Complex Interpolate(double x0, Complex y0, double x1, Complex y1, double x)
        {
            double re = LinearInterpolate(x0, y0.Real, x1, y1.Real, x);
            double im = LinearInterpolate(x0, y0.Imag, x1, y1.Imag, x);
            return new Complex(re, im);
        }

        private static double LinearInterpolate(double x0, double y0, double x1, double y1, double x)
        {
            // Equal x values would divide by zero, so y0 is returned instead.
            if (x0 == x1)
                return y0;
            // For x0=0, y0=2, x1=4, y1=10, x=1 the slope is 8/4=2 and the result is 4; an x
            // outside x0..x1 extrapolates along the same line.
            return y0 + (x - x0) * ((y1 - y0) / (x1 - x0));
        }
    }
}
