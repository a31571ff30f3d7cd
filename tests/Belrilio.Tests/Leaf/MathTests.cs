/*
 * Checks the numeric helpers: SI-prefix number parsing and printing, error position, complex
 * parsing, the impedance formulas, and linear and logarithmic interpolation. The impedance fact
 * builds Z from a known capacitance and tan delta and runs it back through each formula, so the
 * expected values are the inputs.
 */
using System;
using System.Globalization;
using System.Threading;
using Belrilio.Math;
using Xunit;

namespace Belrilio.Tests.Leaf
{
    public class MathTests
    {
        public MathTests()
        {
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
        }

        [Fact]
        public void NumberParsesAndPrintsSIPrefixesAndUnits()
        {
            // With the flag set and unit "Ohm", the unit may follow the M prefix.
            Assert.Equal(1.5e6, Number.Parse("1.5 MOhm", true, "Ohm"), 6);
            Assert.Equal(4.7, Number.Parse("4.7 n") * 1e9, 9);
            // Four significant digits: 4200 prints as 4.200 with the k prefix.
            Assert.Equal("4.200 kV", Number.ToString(4200, 4, true, "V"));
            Assert.Equal("1.000 µF", Number.ToString(1e-6, 4, true, "F"));
            // A NaN of either sign prints as the empty text.
            Assert.Equal("", Number.ToString(BitConverter.Int64BitsToDouble(0x7FF8000000000000L), 4, true, "", ""));
        }

        [Fact]
        public void NumberReportsAnUnparsableText()
        {
            // FindError gives 1, the index of the '-' where parsing stops.
            Assert.Equal(1, Number.FindError("1-2"));
            // Parse throws FormatException on trailing text that is neither a prefix nor a unit.
            Assert.Throws<FormatException>(() => Number.Parse("12x"));
        }

        [Fact]
        public void ComplexParseAndImpedanceFormulas()
        {
            Complex c = Complex.Parse("1.2e-3+4.5e-6i");
            Assert.Equal(1.2e-3, c.Real, 12);
            Assert.Equal(4.5e-6, c.Imag, 12);

            // 1 nF with tan delta 0.01 at 50 Hz: back through the impedance to C and tan delta.
            Complex z = Formulas.CalculateZFromTanDeltaC(50, 1e-9, 0.01);
            Assert.Equal(1.0, Formulas.CalculateCFromZ(50, z) * 1e9, 9);
            Assert.Equal(0.01, Formulas.CalculateTanDeltaFromZ(50, z), 9);
            Assert.Equal(0.01, Formulas.CalculateTanDeltaFromComplexC(Formulas.CalculateComplexCFromZ(50, z)), 9);
        }

        [Fact]
        public void LinearAndLogarithmicInterpolation()
        {
            Assert.Equal(5.5, LinInterpolate.Interpolate(1, 1, 10, 10, 5.5), 9);
            // 10 is halfway between 1 and 100 on a log scale, so y is halfway between 1 and 10000
            // in log terms: 100.
            Assert.Equal(100, LogInterpolate.Interpolate(1, 1, 100, 10000, 10), 9);
            // Each part interpolates on its own: real 1 to 100 gives 10, imaginary 10 to 1000
            // gives 100.
            Complex y = LogInterpolate.Interpolate(1, new Complex(1, 10), 100, new Complex(100, 1000), 10);
            Assert.Equal(10, y.Real, 9);
            Assert.Equal(100, y.Imag, 9);
        }
    }
}
