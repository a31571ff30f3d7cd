using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Numerics;

namespace MODSClr
{
    /// <summary>
    /// The parameters of one material file (*.mpf) and the permittivity of the impregnated paper
    /// they describe. The file holds one "Key=Value" per line (numbers in invariant culture);
    /// lines starting with '#' or ';' and blank lines are skipped. Keys:
    /// ActivationEnergy (eV), BaseTemp (°C), EpsInf, DeltaEps, Tau (s), Alpha, Sigma (S/m) and
    /// MoistureDecades (decades per % moisture). Tau and Sigma hold at BaseTemp and 0 % moisture.
    /// </summary>
    internal class Material
    {
        public const double Epsilon0 = 8.854187817e-12;
        private const double BoltzmannPerCharge = 1.3809e-23 / 1.6022e-19;

        public double ActivationEnergy;
        public double BaseTemp;
        public double EpsInf;
        public double DeltaEps;
        public double Tau;
        public double Alpha;
        public double Sigma;
        public double MoistureDecades;

        /// <summary>
        /// Reads a material file; null when it can't be read or lacks a key.
        /// </summary>
        public static Material Read(string path)
        {
            try
            {
                Dictionary<string, double> values = new Dictionary<string, double>(StringComparer.OrdinalIgnoreCase);
                foreach (string line in File.ReadAllLines(path))
                {
                    string text = line.Trim();
                    if (text.Length == 0 || text[0] == '#' || text[0] == ';')
                    {
                        continue;
                    }
                    int eq = text.IndexOf('=');
                    values[text.Substring(0, eq).Trim()] = double.Parse(text.Substring(eq + 1).Trim(), CultureInfo.InvariantCulture);
                }
                Material m = new Material();
                m.ActivationEnergy = values["ActivationEnergy"];
                m.BaseTemp = values["BaseTemp"];
                m.EpsInf = values["EpsInf"];
                m.DeltaEps = values["DeltaEps"];
                m.Tau = values["Tau"];
                m.Alpha = values["Alpha"];
                m.Sigma = values["Sigma"];
                m.MoistureDecades = values["MoistureDecades"];
                return m;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Complex permittivity ε' − jε'' of the paper: a Cole-Cole relaxation plus DC conduction.
        /// Moisture speeds the relaxation and raises the conductivity by MoistureDecades per %;
        /// temperature shifts both by the Arrhenius factor of the activation energy about BaseTemp.
        /// </summary>
        public Complex Permittivity(double freq, double tempC, double moisture)
        {
            double shift = System.Math.Exp(ActivationEnergy / BoltzmannPerCharge
                * (1.0 / (273.15 + tempC) - 1.0 / (273.15 + BaseTemp)))
                * System.Math.Pow(10.0, -MoistureDecades * moisture);
            double omega = 2 * System.Math.PI * freq;
            Complex jwt = Complex.FromPolarCoordinates(System.Math.Pow(omega * Tau * shift, 1 - Alpha), System.Math.PI / 2 * (1 - Alpha));
            return EpsInf + DeltaEps / (1 + jwt) - Complex.ImaginaryOne * (Sigma / shift) / (Epsilon0 * omega);
        }
    }
}
