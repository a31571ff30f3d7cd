using System;

namespace Belrilio.Math
{
    /// <summary>
    /// Some calculations for admittance measurements.
    /// </summary>
    public static class Formulas
    {
        /// <summary>
        /// Converts a peak voltage into a root mean square voltage.
        /// </summary>
        public static double PeakToRMS(double peak)
        {
            return peak / System.Math.Sqrt(2);
        }

        /// <summary>
        /// Converts a root mean square voltage into a peak voltage.
        /// </summary>
        public static double RMSToPeak(double RMS)
        {
            return RMS * System.Math.Sqrt(2);
        }

        /// <summary>
        /// Calculates the complex impedance from tan(delta), measuring frequency and capacitance.
        /// </summary>
        public static Complex CalculateZFromTanDeltaC(double freq, double c, double df)
        {
            // Z = 1/(j*2*pi*f*C*(1 - j*tanδ)). Example 50 Hz, 1e-9 F, df 0: Z is about -3.18e6i.
            return 1 / (new Complex(0, 2 * System.Math.PI * freq) * c * (1 + new Complex(0, -df)));
        }

        /// <summary>
        /// Calculates the capacitance from frequency and complex impedance.
        /// </summary>
        public static Complex CalculateComplexCFromZ(double freq, Complex Z)
        {
            // The j factor is left out of the denominator, so for a capacitive Z the capacitance
            // sits in the imaginary part and the loss in the real part. CalculateCFromZ,
            // CalculateCbisFromZ and the tan delta formulas rely on this layout.
            return 1 / (2 * System.Math.PI * freq * Z);
        }

        /// <summary>
        /// Calculates dissipation factor (tan delta) from frequency and complex impedance.
        /// </summary>
        public static double CalculateTanDeltaFromZ(double freq, Complex Z)
        {
            // This is the ratio of the resistive part to the reactive part. The minus turns the
            // negative reactance of a capacitive Z into a positive factor. A zero imaginary part
            // gives infinity or NaN.
            return - Z.Real / Z.Imag;
        }

        /// <summary>
        /// Calculates power factor (cos delta) from frequency and complex impedance.
        /// </summary>
        public static double CalculatePowerFactorFromZ(double freq, Complex Z)
        {
            return CalculatePowerFactorFromComplexC(CalculateComplexCFromZ(freq, Z));
        }

        /// <summary>
        /// Calculates the imaginary part of the capacitance from frequency and complex impedance.
        /// </summary>
        public static double CalculateCFromZ(double freq, Complex Z)
        {
            return CalculateComplexCFromZ(freq, Z).Imag;
        }

        /// <summary>
        /// Calculates the real part (Cbis) of the capacitance from frequency and complex impedance.
        /// </summary>
        public static double CalculateCbisFromZ(double freq, Complex Z)
        {
            return CalculateComplexCFromZ(freq, Z).Real;
        }

        /// <summary>
        /// Calculates dissipation factor (tan delta) from complex capacitance
        /// </summary>
        public static double CalculateTanDeltaFromComplexC(Complex complexC)
        {
            // This gives the same tan delta as CalculateTanDeltaFromZ, because the complex C holds
            // the loss in Real and the capacitance in Imag.
            return complexC.Real / complexC.Imag;
        }

        /// <summary>
        /// Calculates power factor (cos delta) from complex capacitance
        /// </summary>
        public static double CalculatePowerFactorFromComplexC(Complex complexC)
        {
            // This is the real part over the modulus. A zero complex C gives NaN.
            return complexC.Real / System.Math.Sqrt(System.Math.Pow(complexC.Real, 2) + System.Math.Pow(complexC.Imag, 2));
        }

        /// <summary>
        /// Calculates the conductivity increase factor between the two temperatures
        /// assuming an arrhenius type behaviour of the conductivity.
        /// </summary>
        /// <param name="actEnergy">Activation energy [eV]</param>
        /// <param name="toTemp">temperature of denominator [°C]</param>
        /// <param name="fromTemp">temperature of numerator [°C]</param>
        public static double CalculateKK(double actEnergy, double toTemp, double fromTemp)
        {
            // Temperatures are shifted from °C to kelvin. Equal temperatures give 1. A positive
            // activation energy with toTemp above fromTemp gives a factor above 1.
            return System.Math.Exp(-actEnergy * 1.6022e-19 / 1.3809e-23 * (1 / (273.15 + toTemp) - 1 / (273.15 + fromTemp)));
        }
    }
}
