/*
 * Tests that DiranaFileParser reads an export package: a zip whose _rels/.rels relationship names
 * the XML part that holds the test data. MakeExport builds such a package in the test directory.
 * It contains one measurement with three complex capacitance values, given out of frequency order
 * and with one frequency written with a decimal comma. The tests check the sweep that results and
 * that an unsupported version is refused.
 */
using System;
using System.Globalization;
using System.IO;
using System.Text;
using System.Threading;
using Belrilio.Parser;
using Ionic.Zip;
using Xunit;

namespace Belrilio.Tests.Parser
{
    public class DiranaTests : IDisposable
    {
        private readonly string dir = Path.Combine(Path.GetTempPath(), "dirana-" + Guid.NewGuid().ToString("N"));

        public DiranaTests()
        {
            // The directory is created here because MakeExport saves the package into it.
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        private static string Value(string frequency, string value)
        {
            // Each value carries its frequency, a type and complex text in the form "re±imi".
            return "<FdsCurveValue><Frequency>" + frequency + "</Frequency><Type>ComplexC</Type><Value>" + value + "</Value></FdsCurveValue>";
        }

        /// <summary>
        /// A Dirana export: the package relations name one XML part (written with a BOM).
        /// </summary>
        private string MakeExport(string version)
        {
            // Frequency "0,1" uses a decimal comma and must still be read as 0.1.
            string part = "<?xml version=\"1.0\" encoding=\"utf-8\"?><DiranaTestData><Version>" + version + "</Version>"
                + "<Test><TestName>T1</TestName><MeasurementResults><MeasurementData>"
                + "<Name>HV-LV</Name><Date>2020-01-02</Date><Tester>Ann</Tester><ChannelSetting><capacitance>CHL</capacitance><mode>UST</mode></ChannelSetting>"
                + "<FdsData><Color><knownColor>" + (int)System.Drawing.KnownColor.Red + "</knownColor></Color><Data>"
                + Value("1000", "1.5e-9-2e-12i") + Value("0,1", "1.8e-9-9e-11i") + Value("10", "1.6e-9-5e-12i")
                + "</Data></FdsData></MeasurementData></MeasurementResults></Test></DiranaTestData>";
            // The Target starts with '/', while the zip entry is "data/test.xml", so the parser
            // has to resolve the path against the package root.
            string rels = "<?xml version=\"1.0\" encoding=\"utf-8\"?><Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\">"
                + "<Relationship Id=\"R1\" Type=\"test\" Target=\"/data/test.xml\" /></Relationships>";
            string path = Path.Combine(dir, "export.drax");
            using (ZipFile zip = new ZipFile())
            {
                zip.AddEntry("_rels/.rels", rels, Encoding.UTF8);
                // The part starts with the UTF-8 byte order mark before its XML declaration, which
                // the parser must accept.
                zip.AddEntry("data/test.xml", Concat(new byte[] { 0xEF, 0xBB, 0xBF }, Encoding.UTF8.GetBytes(part)));
                zip.Save(path);
            }
            return path;
        }

        private static byte[] Concat(byte[] a, byte[] b)
        {
            // The result holds a's bytes followed by b's bytes.
            byte[] r = new byte[a.Length + b.Length];
            a.CopyTo(r, 0);
            b.CopyTo(r, a.Length);
            return r;
        }

        [Fact]
        public void ExportParsesIntoOneSweepSortedByFrequency()
        {
            // Version 1.1.0 is accepted.
            DiranaFileCollection files = DiranaFileParser.ParseFile(MakeExport("1.1.0"));

            Assert.Equal(1, files.Count);
            int sweeps = 0;
            foreach (DiranaFile file in files)
            {
                foreach (DiranaSweep sweep in file)
                {
                    sweeps++;
                    Assert.Equal("HV-LV", sweep.Name);
                    Assert.Equal("CHL", sweep.Capacitance);
                    Assert.Equal(System.Drawing.Color.Red, sweep.Color);
                    // The values are sorted ascending: 1000, 0,1 and 10 become 0.1, 10 and 1000.
                    Assert.Equal(new[] { 0.1, 10, 1000 }, new[] { sweep[0].Frequency, sweep[1].Frequency, sweep[2].Frequency });
                    // After sorting, index 0 is the 0,1 Hz value, 1.8e-9-9e-11i.
                    Assert.Equal(1.8e-9, sweep[0].ComplexC.Real, 15);
                    Assert.Equal(-9e-11, sweep[0].ComplexC.Imag, 15);
                }
            }
            Assert.Equal(1, sweeps);
        }

        [Fact]
        public void UnknownVersionIsRefused()
        {
            Exception e = Assert.Throws<NotImplementedException>(() => DiranaFileParser.ParseFile(MakeExport("1.0.5")));
            // The refusal message names the version it could not handle.
            Assert.Contains("1.0.5", e.Message);
        }
    }
}
