/*
 * Drives the sweep processors for DFR, ITC1, DFPF and MONITOR by feeding FDSMeasPoint values to a
 * Sweep's DataProcessor, then checks the children the data lands in. Settings builds the shared
 * two-part setting: a 930 Hz initial impedance part at index 0 and a ZMsGe sweep part at index 1,
 * so points with Index 1 carry the sweep data. Impedances come from
 * Formulas.CalculateZFromTanDeltaC, so the expected capacitance and tan delta are the inputs. The
 * export facts write to a temporary file and delete it in a finally block.
 */
using System.Globalization;
using System.Linq;
using System.Threading;
using Belrilio.Math;
using Belrilio300.DataTypes;
using Xunit;

namespace Belrilio.Tests.DataTypes
{
    public class SweepProcessorTests
    {
        public SweepProcessorTests()
        {
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
        }

        /// <summary>
        /// The second part's FrequencyList sets which frequencies the sweep expects, so its entry
        /// count decides when IsFinished turns true.
        /// </summary>
        private static MeasureSettings Settings(MeasureSettings.Configuration config, string list)
        {
            return new MeasureSettings
            {
                Config = config,
                FrequencyLine = 50,
                Measurements = new[]
                {
                    MeasureSettings.MeasurePart.CreateInitMeasureZPart(930, 200),
                    new MeasureSettings.MeasurePart { Method = MeasureSettings.MeasureMethod.ZMsGe, Amplitude = 200, FrequencyList = list }
                }
            };
        }

        [Fact]
        public void DfrProcessorTurnsTwoChannelsIntoTwoChildren()
        {
            // UST12 has two channels, so building the sweep creates two children before any data
            // arrives.
            var sweep = new Sweep(MeasurementType.DFR, Settings(MeasureSettings.Configuration.UST12, "100 1"), new DFRSweepData(), new DFRSettings());
            SweepProcessor processor = sweep.MeasureData.DataProcessor;
            Assert.Equal(2, sweep.MeasureData.Children.Count);
            Assert.False(sweep.MeasureData.IsMeasured);

            // The initial impedance part gives no sweep points.
            processor.AddMeasurementData(new FDSMeasPoint { Index = 0, Frequency = 930, Z1 = new Complex(1, -1), Z3 = new Complex(1, -1) });
            // Z3 feeds the second child: ch2 later holds -2000 and -2e5, the imaginary parts of
            // Z3.
            processor.AddMeasurementData(new FDSMeasPoint { Index = 1, Frequency = 100, Z1 = new Complex(10, -1000), Z3 = new Complex(20, -2000) });
            // One sweep point makes the data measured, but the sweep is not finished until every
            // frequency in "100 1" has a point.
            Assert.True(sweep.MeasureData.IsMeasured);
            Assert.False(sweep.MeasureData.IsFinished);
            processor.AddMeasurementData(new FDSMeasPoint { Index = 1, Frequency = 1, Z1 = new Complex(10, -1e5), Z3 = new Complex(20, -2e5) });
            Assert.True(sweep.MeasureData.IsFinished);

            var ch1 = (DFRSweepChild)sweep.MeasureData.Children[0];
            var ch2 = (DFRSweepChild)sweep.MeasureData.Children[1];
            // Points are expected in list order, 100 Hz then 1 Hz.
            Assert.Equal(new[] { 100.0, 1.0 }, ch1.Points.Select(p => p.Frequency));
            Assert.Equal(new[] { -2000.0, -2e5 }, ch2.Points.Select(p => p.Z.Imag));
            Assert.Equal(MeasurementType.DFR, ch2.Type);

            // One channel less drops the second child; clearing empties the first.
            sweep.MeasureSettings.Config = MeasureSettings.Configuration.UST1;
            // SettingsChanged is needed after changing Config so the processor rebuilds the
            // children; UST1 has one channel, so the second child goes.
            processor.SettingsChanged();
            Assert.Equal(1, sweep.MeasureData.Children.Count);
            // Clear drops the measured data, so IsMeasured turns false again.
            sweep.MeasureData.Clear();
            Assert.False(sweep.MeasureData.IsMeasured);
        }

        [Fact]
        public void DfrSweepExportsTheNamedChannelAsTextOrCsv()
        {
            var sweep = new Sweep(MeasurementType.DFR, Settings(MeasureSettings.Configuration.UST1, "100 1"), new DFRSweepData(), new DFRSettings());
            // Points arrive at 1 Hz first, yet the first exported data row is 100 Hz, so the
            // export does not follow arrival order.
            foreach (double f in new[] { 1.0, 100.0 })
                sweep.MeasureData.DataProcessor.AddMeasurementData(new FDSMeasPoint { Index = 1, Frequency = f, Z1 = Formulas.CalculateZFromTanDeltaC(f, 1e-9, 0.01) });
            string name = sweep.MeasureData.Children[0].Name;
            string file = System.IO.Path.GetTempFileName();
            try
            {
                // GetExportFormats returns a file-dialog filter of description|pattern pairs, so
                // half of the split count gives two formats.
                Assert.Equal(2, sweep.MeasureData.GetExportFormats().Split('|').Length / 2);
                // Format 2 is comma-separated; three lines are one line before the two data rows.
                Assert.True(sweep.MeasureData.Export(file, 2, name));
                string[] lines = System.IO.File.ReadAllLines(file);
                Assert.Equal(3, lines.Length);
                double[] row = lines[1].Split(',').Select(v => double.Parse(v, CultureInfo.InvariantCulture)).ToArray();
                // The third value, 1e-11, is tan delta times C: 0.01 × 1e-9.
                Assert.Equal(new[] { 100, 1e-9, 1e-11, 0.01 }, row, new Tolerance());
                // Format 1 writes tab-separated text instead.
                Assert.True(sweep.MeasureData.Export(file, 1, name));
                Assert.Contains("\t", System.IO.File.ReadAllLines(file)[1]);
                // A channel name that matches no child makes Export return false.
                Assert.False(sweep.MeasureData.Export(file, 1, "no such channel"));
            }
            finally
            {
                System.IO.File.Delete(file);
            }
        }

        [Fact]
        public void AnItc1ExportWritesTheChannelAsTheItc1GraphShowsItAt20C()
        {
            // Start loads the catalogues, so SetSelectedInsulationType can pick entry 0 of the
            // loaded Coolant1s.
            DataFiles.Start();
            Coolant1s.SetSelectedInsulationType(0);
            var sweep = new Sweep(MeasurementType.ITC1, Settings(MeasureSettings.Configuration.UST1, "100"), new DFRSweepData(), new DFRSettings());
            sweep.MeasureData.DataProcessor.AddMeasurementData(new FDSMeasPoint { Index = 1, Frequency = 100, Z1 = Formulas.CalculateZFromTanDeltaC(100, 1e-9, 0.01) });
            SweepChild child = sweep.MeasureData.Children[0];
            ((MatchSettings)child.GetGeneric("MODS", MatchSettings.CreateDefault())).Temperature = 40;
            string file = System.IO.Path.GetTempFileName();
            try
            {
                // With the child's MatchSettings at 40 °C, the export shifts the point to 20 °C.
                // The expected 10.28 Hz matches 100 × exp(-(0.9 eV / k)(1/293.15 K − 1/313.15 K))
                // ≈ 100 × exp(-2.28).
                Assert.True(sweep.MeasureData.ExportITC1(file, 2, child.Name, "ITC1"));
                // The last value follows from DF 0.01: 0.01/√(1 + 0.01²) ≈ 0.0099995, which is
                // 0.99995 %.
                double[] row = System.IO.File.ReadAllLines(file)[1].Split(',').Select(v => double.Parse(v, CultureInfo.InvariantCulture)).ToArray();
                // 0.9 eV from 40 °C to 20 °C moves 100 Hz to about 10.28 Hz; 1 %DF, 0.99995 %PF.
                Assert.Equal(new[] { 10.279514, 1e-9, 1e-11, 1, 0.99995 }, row, new Tolerance());
            }
            finally
            {
                System.IO.File.Delete(file);
            }
        }

        private class Tolerance : System.Collections.Generic.IEqualityComparer<double>
        {
            /// <summary>
            /// The tolerance is relative to the expected value b, 1e-6 of it, so an expected 0
            /// needs an exact match.
            /// </summary>
            public bool Equals(double a, double b) { return System.Math.Abs(a - b) <= 1e-6 * System.Math.Abs(b); }
            /// <summary>
            /// A constant hash stays consistent with an Equals based on a tolerance, under which
            /// nearby values must hash alike.
            /// </summary>
            public int GetHashCode(double d) { return 0; }
        }

        [Fact]
        public void DfpfProcessorPairsThePointsBesideTheLineFrequency()
        {
            // The two frequencies lie either side of the 50 Hz set in DFPFSettings, and the
            // processor pairs them into a single group.
            var sweep = new Sweep(MeasurementType.DFPF, Settings(MeasureSettings.Configuration.UST1, "47 54"), new PFSweepData(), new DFPFSettings { Frequency = 50 });
            SweepProcessor processor = sweep.MeasureData.DataProcessor;
            // 1 nF with tan delta 0.01 at both frequencies, 100 V peak.
            foreach (double f in new[] { 47.0, 54.0 })
                processor.AddMeasurementData(new FDSMeasPoint
                {
                    Index = 1, Frequency = f, U0 = new Complex(100, 0), Z1 = Formulas.CalculateZFromTanDeltaC(f, 1e-9, 0.01)
                });

            PFSweepChild.PFPointGroup group = ((PFSweepChild)sweep.MeasureData.Children[0]).Points.Single();
            Assert.True(sweep.MeasureData.IsFinished);
            PFSweepChild.PFPoint p = group.Calculate(1);
            Assert.Equal(50, p.Frequency);
            Assert.Equal(1e-9, p.Capacitance, 12);
            Assert.Equal(0.01, p.DF, 6);
            // Current is U·ωC at 50 Hz: 100 × 2π × 50 × 1e-9 ≈ 3.14e-5.
            Assert.Equal(100 * 2 * System.Math.PI * 50 * 1e-9, p.Current, 7);
        }

        [Fact]
        public void MonitorProcessorKeepsOnePassPerSweepAndGivesTheTrendValues()
        {
            var sweep = new Sweep(MeasurementType.MONITOR, Settings(MeasureSettings.Configuration.UST1, "100 1"), new MonitorSweepData(), new MonitorSettings());
            SweepProcessor processor = sweep.MeasureData.DataProcessor;
            var start = new System.DateTime(2026, 1, 1, 8, 0, 0);
            // MeasurementStarted records the start time that the child later reports as StartTime.
            processor.MeasurementStarted(0, start);
            // Two passes of 1 nF with tan delta 0.01 (then 0.02) at 100 Hz and 1 Hz.
            for (int pass = 0; pass < 2; pass++)
                foreach (double f in new[] { 100.0, 1.0 })
                    processor.AddMeasurementData(new FDSMeasPoint
                    {
                        Index = 1, Sweep = pass, Frequency = f, Time = 600 * pass + 1,
                        Z1 = Formulas.CalculateZFromTanDeltaC(f, 1e-9, 0.01 * (pass + 1))
                    });
            // A point that arrives after the user's stop (part -3) belongs to no pass.
            processor.AddMeasurementData(new FDSMeasPoint { Index = -3, Sweep = 2, Frequency = 100, Time = 1201, Z1 = Formulas.CalculateZFromTanDeltaC(100, 1e-9, 0.01) });

            var child = (MonitorSweepChild)sweep.MeasureData.Children[0];
            Assert.Equal(start, child.StartTime);
            // Two passes, not three: the part -3 point opens no pass.
            Assert.Equal(2, child.Measurements.Count);
            // Pass 1 at time 600·1 + 1 = 601 is stored as 601000, so the child keeps the time
            // multiplied by 1000.
            Assert.Equal(601000, child.Measurements[1].Points[0].Time);
            // 10 Hz lies inside the measured 1–100 Hz span, and the result carries that pass's tan
            // delta, 0.02.
            MonitorFreqPoint p = child.Measurements[1].CalcPoint(10);
            Assert.Equal(1e-9, p.C, 12);
            Assert.Equal(0.02, p.TanDelta, 6);
            // 1000 Hz lies outside the measured 1–100 Hz span, so CalcPoint returns null.
            Assert.Null(child.Measurements[0].CalcPoint(1000));
            // Measured at 40 °C, shown at 20 °C with 0.9 eV: 20 Hz at 20 °C is about 194 Hz at
            // 40 °C, beyond the measured range; the other way round 10 Hz is about 1 Hz.
            Assert.Null(child.Measurements[0].CalcPoint(20, 40, 20, 0.9));
            Assert.NotNull(child.Measurements[0].CalcPoint(10, 20, 40, 0.9));
            // The monitor sweep is not finished after these passes.
            Assert.False(sweep.MeasureData.IsFinished);
        }
    }
}
