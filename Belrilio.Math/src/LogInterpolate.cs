/*
 * Interpolates on a log-log scale, so a straight line is drawn between log x and log y and
 * power-law data is reproduced exactly; Complex values are handled part by part.
 */
using System;

namespace Belrilio.Math
{
    public class LogInterpolate
    {
        public static double Interpolate(double x0, double y0, double x1, double y1, double x)
        {
            return LogarithmicInterpolate(x0, y0, x1, y1, x);
        }
        public static Complex Interpolate(double x0, Complex y0, double x1, Complex y1, double x)
        {
            double re = LogarithmicInterpolate(x0, y0.Real, x1, y1.Real, x);
            double im = LogarithmicInterpolate(x0, y0.Imag, x1, y1.Imag, x);
            return new Complex(re, im);
        }
        private static double LogarithmicInterpolate(double x0, double y0, double x1, double y1, double x)
        {
            if (x0 == x1)
                return y0;
            // For x0=1, y0=1, x1=100, y1=10000, x=10 the log slope is 2 and the result is 100; a
            // zero or negative x or y makes Math.Log return negative infinity or NaN.
            return System.Math.Exp
                (System.Math.Log(y0) + (System.Math.Log(x) - System.Math.Log(x0))
                * ((System.Math.Log(y1) - System.Math.Log(y0)) / (System.Math.Log(x1) - System.Math.Log(x0))));
        }
    }
}
