/*
 * Round-trips a BelrilioFile through disk. The file holds a nameplate with a transformer, a DFR
 * sweep with two frequency points, and a DC sweep with charge and discharge points. Tests cover
 * read-only files, unparseable XML (Read returns null), the static WriteFailed event, and
 * concurrent writes of one file. Each test instance works in its own temporary directory under the
 * invariant culture and deletes the directory in Dispose.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using Belrilio.Math;
using Belrilio300.DataTypes;
using Xunit;

namespace Belrilio.Tests.DataTypes
{
    public class BelrilioFileTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance per test, so each test gets a fresh, uniquely named
        /// directory.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "belrilio-file-" + Guid.NewGuid().ToString("N"));

        public BelrilioFileTests()
        {
            // The invariant culture fixes the number format used when writing and reading.
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            Directory.CreateDirectory(dir);
            DataFiles.Start();
        }

        public void Dispose()
        {
            // A read-only file would make Directory.Delete fail, and one test marks its file
            // read-only.
            foreach (string f in Directory.GetFiles(dir))
                File.SetAttributes(f, FileAttributes.Normal);
            Directory.Delete(dir, true);
        }

        private static MeasureSettings Settings(MeasureSettings.Configuration config, params MeasureSettings.MeasurePart[] parts)
        {
            var ms = new MeasureSettings { Config = config, FrequencyLine = 50, Source = MeasureSettings.VoltageSource.v200 };
            // Every measurement list starts with the same initial Z part, followed by the parts
            // passed in.
            ms.Measurements = new[] { MeasureSettings.MeasurePart.CreateInitMeasureZPart(930, 200) }.Concat(parts).ToArray();
            return ms;
        }

        private BelrilioFile MakeFile()
        {
            var file = new BelrilioFile { FileName = Path.Combine(dir, "t.belrilio") };
            TestObject to = file.TestObject;
            to.Nameplate.Company = "Grid Co";
            // The sub-nameplate is keyed by type name and read back with the same key. The read
            // test expects Items[0] of the lists to be named "Mineral oil" and "Core type".
            to.Nameplate.SubNameplates.Add("TwoWindingTransformer", new TwoWindingTransformer
            {
                Designation = "T1",
                Cooling = Coolants.Items[0],
                CoreType = Geometrics.Items[0],
                Material = MaterialRouter.Items[0],
            });

            var dfr = new Sweep(MeasurementType.DFR, Settings(MeasureSettings.Configuration.UST12,
                new MeasureSettings.MeasurePart { Method = MeasureSettings.MeasureMethod.ZMsGe, Amplitude = 200, FrequencyList = "1000 10" }),
                new DFRSweepData(), new DFRSettings());
            to.Sequence.SweepList.Add(dfr);
            // At 10 Hz, Z3's imaginary part is −2e6 / 10 = −2e5, the value the read test takes
            // from Children[1].Points[1].
            foreach (double f in new[] { 1000.0, 10.0 })
                dfr.MeasureData.DataProcessor.AddMeasurementData(new FDSMeasPoint
                {
                    Index = 1, Frequency = f, Z1 = new Complex(1e3, -1e6 / f), Z3 = new Complex(2e3, -2e6 / f)
                });
            // The returned object is changed in place, and 35 is expected after reading back. The
            // object must therefore be the one kept on the child under "MODS".
            var match = (MatchSettings)dfr.MeasureData.Children[0].GetGeneric("MODS", new MatchSettings());
            match.Temperature = 35;

            var dc = new Sweep(MeasurementType.DC, Settings(MeasureSettings.Configuration.UST1,
                new MeasureSettings.MeasurePart { Method = MeasureSettings.MeasureMethod.PDC, Amplitude = 200, StopTime = 60, Standalone = true }),
                new DCSweepData(), new DCSettings { StopTime = 60 });
            to.Sequence.SweepList.Add(dc);
            // t runs 10 to 80 s, giving eight points with Time in ms. Voltage0 is 200 up to 60 s
            // and 0 after. Current is 1e-9 × 60 / t, so exactly 1e-9 at 60 s.
            for (int t = 10; t <= 80; t += 10)
                dc.MeasureData.DataProcessor.AddMeasurementData(new DCMeasPoint { Index = 1, Time = t * 1000, Voltage0 = t <= 60 ? 200 : 0, Current1 = 1e-9 * 60 / t });
            return file;
        }

        [Fact]
        public void TestObjectSurvivesWriteAndRead()
        {
            BelrilioFile file = MakeFile();
            file.Write();

            BelrilioFile back = BelrilioFile.Read(file.FileName);

            // Reading must restore the back-references from object to file and from sweep to
            // sequence.
            Assert.Same(back, back.TestObject.File);
            Assert.False(back.ReadOnly);
            Assert.Equal("Grid Co", back.TestObject.Nameplate.Company);
            var tr = (TwoWindingTransformer)back.TestObject.Nameplate.GetSubNameplate("TwoWindingTransformer");
            Assert.Equal("Mineral oil", tr.Cooling.Name);
            Assert.Equal("Core type", tr.CoreType.Name);

            Sweep dfr = back.TestObject.Sequence.SweepList[0];
            Assert.Same(back.TestObject.Sequence, dfr.Sequence);
            Assert.Equal(2, dfr.MeasureData.Children.Count);
            var ch2 = (DFRSweepChild)dfr.MeasureData.Children[1];
            Assert.Equal(new[] { 1000.0, 10.0 }, ch2.Points.Select(p => p.Frequency));
            Assert.Equal(-2e5, ch2.Points[1].Z.Imag, 6);
            Assert.True(dfr.MeasureData.IsMeasured);
            Assert.True(dfr.MeasureData.IsFinished);
            Assert.Equal(35, ((MatchSettings)dfr.MeasureData.Children[0].GetGeneric("MODS")).Temperature);
            Assert.Equal(MeasureSettings.Configuration.UST12, dfr.MeasureSettings.Config);
            // The first child's colour must survive the round trip unchanged.
            Assert.Equal(dfr.MeasureData.Children[0].Color.ToArgb(), file.TestObject.Sequence.SweepList[0].MeasureData.Children[0].Color.ToArgb());

            Sweep dc = back.TestObject.Sequence.SweepList[1];
            var child = (DCSweepChild)dc.MeasureData.Children.Cast<SweepChild>().Single();
            DCChannelPoint[] pol = child.GetPolarisationPoints().ToArray();
            // Six points match the six written with Voltage0 = 200. GetPoint finds 1e-9 at 60 and
            // nothing at 600.
            Assert.Equal(6, pol.Length);
            Assert.Equal(1e-9, DCSweepChild.GetPoint(pol, 60).Current, 15);
            Assert.Null(DCSweepChild.GetPoint(pol, 600));
            Assert.Equal(60, ((DCSettings)dc.Settings).StopTime);
            Assert.True(dc.MeasureData.IsFinished);
        }

        [Fact]
        public void ReadOnlyFileIsNotWrittenAndFailuresAreReported()
        {
            BelrilioFile file = MakeFile();
            file.Write();
            // Once marked read-only on disk, the file opens with ReadOnly set, and Write leaves
            // its contents untouched.
            File.SetAttributes(file.FileName, FileAttributes.ReadOnly);
            string before = File.ReadAllText(file.FileName);

            BelrilioFile opened = BelrilioFile.Read(file.FileName);
            Assert.True(opened.ReadOnly);
            opened.TestObject.Nameplate.Company = "Changed";
            opened.Write();
            Assert.Equal(before, File.ReadAllText(file.FileName));

            // Truncated XML makes Read return null rather than throw.
            File.WriteAllText(Path.Combine(dir, "bad.belrilio"), "<Object><Nameplate>");
            Assert.Null(BelrilioFile.Read(Path.Combine(dir, "bad.belrilio")));

            string failed = null;
            WriteFailedHandler handler = (f, name) => failed = name;
            BelrilioFile.WriteFailed += handler;
            try
            {
                // The "missing" directory does not exist, so the write fails and WriteFailed
                // reports this file name.
                file.FileName = Path.Combine(dir, "missing", "t.belrilio");
                file.Write();
            }
            finally
            {
                // WriteFailed is static, so the handler is removed in finally to keep it from
                // outliving the test.
                BelrilioFile.WriteFailed -= handler;
            }
            Assert.Equal(file.FileName, failed);
        }

        [Fact]
        public void WritesOfOneFileFromTwoThreadsDoNotCollide()
        {
            BelrilioFile file = MakeFile();
            int failures = 0;
            // Failures are counted only for this file, because the static event can also report
            // other files.
            WriteFailedHandler handler = (f, name) => { if (f == file) Interlocked.Increment(ref failures); };
            BelrilioFile.WriteFailed += handler;
            try
            {
                // Twenty writes from each of two threads must raise no failure and leave a
                // readable file.
                ThreadStart write = () => { for (int i = 0; i < 20; i++) file.Write(); };
                Thread other = new Thread(write);
                other.Start();
                write();
                other.Join();
            }
            finally
            {
                BelrilioFile.WriteFailed -= handler;
            }
            Assert.Equal(0, failures);
            Assert.Equal("Grid Co", BelrilioFile.Read(file.FileName).TestObject.Nameplate.Company);
        }
    }
}
