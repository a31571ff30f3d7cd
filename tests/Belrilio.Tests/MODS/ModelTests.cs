/*
 * Tests the MODS dielectric model against the Paper.mpf material file: the modelled losses, the
 * error between a measurement and a model, parameter fitting within limits, material load failures
 * and the time-domain transform. A synthetic measurement is built from the model at the known
 * reference parameters. Fits and errors can therefore be checked against values that are known to
 * be right. The constructor walks up from the test's base directory to find the material file and
 * loads it into the instance before each test.
 */
using System;
using System.IO;
using System.Linq;
using MODSClr;
using Xunit;

namespace Belrilio.Tests.Mods
{
    public class ModelTests
    {
        /// <summary>
        /// Reference parameters that the synthetic measurement is made from. The fitting tests
        /// expect results close to these.
        /// </summary>
        private const double C0 = 1e-9, X = 0.3, Y = 0.2, Temp = 30, Moist = 2.0, Perm = 2.2, Cond = 1e-12;
        /// <summary>
        /// 19 frequencies, three per decade: i = 0 gives 1e-3 Hz, i = 3 gives 1e-2 Hz, and i = 18
        /// gives 1e-3 · 10^6 = 1e3 Hz.
        /// </summary>
        private static readonly double[] Freqs = Enumerable.Range(0, 19).Select(i => 1e-3 * System.Math.Pow(10, i / 3.0)).ToArray();
        private readonly MODSClr.MODS mods = MODSCore.CreateInstance();
        private readonly int paper;

        public ModelTests()
        {
            // The shipped material file, as the program loads it.
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            // Climbs one parent directory at a time until the data folder holding Paper.mpf is
            // found.
            while (!File.Exists(Path.Combine(dir, "BelrilioManualControl", "data", "Paper.mpf")))
            {
                dir = Path.GetDirectoryName(dir.TrimEnd(Path.DirectorySeparatorChar));
            }
            mods.UnloadMaterial1(0);
            // The value returned here is passed as the material argument to every model call. A
            // file that cannot be read gives -1.
            paper = mods.LoadMaterial1(Path.Combine(dir, "BelrilioManualControl", "data", "Paper.mpf"));
        }

        /// <summary>The model at the given moisture as the callers hold it: im negated.</summary>
        private ModelData[] Model(double moist)
        {
            ModelData[] model = mods.CalculateModel(Freqs, X, Y, paper, Temp, moist, 0, Perm, Cond);
            foreach (ModelData m in model)
            {
                // The raw im comes out positive (see the low-frequency test). It is negated to
                // match the sign the measurement helpers work with.
                m.epsilon.im = -m.epsilon.im;
            }
            return model;
        }

        /// <summary>A measurement as the program builds it: (C', −C'').</summary>
        private MeasureData[] Measurement()
        {
            // Scaling the relative permittivity by C0 turns it into capacitance. For example, ε =
            // 4.4 − 0.02i gives 4.4e-9 F and −2e-11 F.
            return Model(Moist).Select(m => new MeasureData(m.freq, new ComplexC(C0 * m.epsilon.re, C0 * m.epsilon.im))).ToArray();
        }

        [Fact]
        public void MatchFindsTheParametersOfAModelledMeasurement()
        {
            // Starting guesses lie away from the reference values, so the fit has to move every
            // free parameter.
            double c0 = 3e-9, x = 0.4, y = 0.3, moist = 1.0, cond = 1e-13;
            MatchingInfo info = new MatchingInfo();
            // The last ten arguments are min/max pairs for c0, x, y, moisture and conductivity, in
            // that order. Each pair here brackets its reference value, for example 1e-10 to 1e-8
            // around C0 = 1e-9.
            double error = mods.MatchInfo(Measurement(), new MeasureTimeData[0], 0.001, 0.1, ErrorMethod.EmEPrimBis, ref info,
                ref c0, ref x, ref y, paper, Temp, ref moist, 0, Perm, ref cond,
                1e-10, 1e-8, 0.1, 0.6, 0.05, 0.5, 0.5, 4, 1e-14, 1e-10);

            Assert.Equal(info.error, error);
            Assert.True(error < 0.01, "error " + error);
            Assert.True(info.foundmin);
            // c0 is compared in decades: ±0.2 allows roughly a factor of 1.58 either way.
            Assert.InRange(System.Math.Log10(c0 / C0), -0.2, 0.2);
            Assert.InRange(x, X - 0.05, X + 0.05);
            Assert.InRange(y, Y - 0.045, Y + 0.045);
            Assert.InRange(moist, Moist - 0.35, Moist + 0.35);
            // ±0.4 decades allows conductivity to be off by up to about 2.5 times.
            Assert.InRange(System.Math.Log10(cond / Cond), -0.4, 0.4);
        }

        [Fact]
        public void AFittedC0BeyondItsLimitsStaysAtTheLimit()
        {
            // A start of c0 = 1 lies far above its upper limit of 5e-10. The other parameters have
            // equal min and max, so they are pinned.
            double c0 = 1, x = X, y = Y, moist = Moist, cond = Cond;
            MatchingInfo info = new MatchingInfo();
            mods.MatchInfo(Measurement(), new MeasureTimeData[0], 0.001, 0.1, ErrorMethod.EmTanDelta, ref info,
                ref c0, ref x, ref y, paper, Temp, ref moist, 0, Perm, ref cond, 0, 5e-10, X, X, Y, Y, Moist, Moist, Cond, Cond);

            Assert.Equal(5e-10, c0);
            // A fit that ends on a limit does not report a found minimum.
            Assert.False(info.foundmin);
        }

        [Fact]
        public void ErrorIsZeroForTheModelAndGrowsAsMoistureMovesAway()
        {
            MeasureData[] meas = Measurement();
            // Compares the fixed measurement with the model at another moisture, using the known
            // C0.
            double Error(double moist) => mods.CalculateError(meas, null, Model(moist), null, C0, ErrorMethod.EmTanDelta);

            // Zero to 12 decimal places, because the measurement was built from exactly this
            // model.
            Assert.Equal(0, Error(Moist), 12);
            Assert.True(Error(Moist + 0.5) > 1e-3);
            Assert.True(Error(Moist + 1.0) > Error(Moist + 0.5));
            Assert.True(Error(Moist - 1.0) > Error(Moist - 0.5));
        }

        [Fact]
        public void AnUnreadableMaterialFileGivesMinusOne()
        {
            string missing = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".mpf");
            Assert.Equal(-1, mods.LoadMaterial1(missing));
            // An unreadable file yields NaN here instead of an exception.
            Assert.True(double.IsNaN(MODSCore.GetFileActivationEnergy(missing)));
        }

        [Fact]
        public void HigherMoistureGivesHigherLossesAtLowFrequency()
        {
            double[] low = { 1e-3 };
            // Raw im at 1 mHz, before any negation.
            double dry = mods.CalculateModel(low, X, Y, paper, Temp, 1.0, 0, Perm, Cond)[0].epsilon.im;
            double wet = mods.CalculateModel(low, X, Y, paper, Temp, 3.0, 0, Perm, Cond)[0].epsilon.im;
            Assert.True(dry > 0);
            // Going from 1 % to 3 % moisture must more than double the loss at 1 mHz.
            Assert.True(wet > 2 * dry, dry + " " + wet);
        }

        [Fact]
        public void TimeResponseOfAConductorIsItsDCCurrent()
        {
            // Oil only (X = Y = 0): after a 100 V step the current is C0 · U · σ / ε0.
            MeasureTimeData[] times = { new MeasureTimeData(1, 0, 100), new MeasureTimeData(1000, 0, 100) };
            ModelTimeData[] current = mods.TransformModel(times, C0, 0, 0, paper, Temp, Moist, 0, Perm, Cond);
            foreach (ModelTimeData c in current)
            {
                // 8.854187817e-12 F/m is ε0. With C0 = 1e-9, U = 100 and σ = 1e-12 the expected
                // current is 1e-19 / 8.854e-12 ≈ 1.13e-8 A, and the ratio must round to 1 at two
                // decimals.
                Assert.Equal(1, c.current / (C0 * 100 * Cond / 8.854187817e-12), 2);
            }
        }
    }
}
