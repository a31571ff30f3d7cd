/*
 * Tests the monitor's temperature sources as their panels create and set them up. The file source
 * reads only complete lines appended after Start. It returns times in milliseconds from the
 * reference time and throws for a line it cannot parse. The PT100 source is tested against a
 * simulated sensor on loopback, with Additive, Multiplier and the register choice applied to the
 * raw register value.
 */
using System;
using System.Globalization;
using System.IO;
using System.Net;
using System.Threading;
using Belrilio.ManualControl.ControlSkins.TemperatureDataSources;
using Belrilio300.DataTypes;
using PT100Simulator;
using Xunit;

namespace Belrilio.Tests.App.Skins
{
    /// <summary>
    /// The monitor's temperature sources as its panels set them up.
    /// </summary>
    public class TemperatureSourceTests
    {
        public TemperatureSourceTests()
        {
            // The invariant culture lets "19.0" and "20.5" parse with a point as the decimal
            // separator.
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
        }

        [Fact]
        public void FileSourceReadsTheLinesAppendedAfterItStarted()
        {
            string path = Path.GetTempFileName();
            try
            {
                File.WriteAllText(path, "2024-5-1 10:00:00;19.0\n");
                DataSourceControl panel = new TemperatureFileControl();
                var setup = (TemperatureFileSetup)panel.GetSetup();
                Assert.Equal(TemperatureFileFormat.CodeMatrix, setup.FileFormat);
                setup.Filename = path;
                TemperatureDataSource source = panel.CreateDataSource();
                source.Setup(setup);
                // Starting after the first line is written means that line is not returned by the
                // reads below.
                source.Start();

                // The appended text holds one complete line and one line with no newline at its
                // end; only the complete one is read, and 10:00:30 less the reference 10:00:00 is
                // 30 s, so 30000 ms.
                File.AppendAllText(path, "2024-5-1 10:00:30;20.5\r\n2024-5-1 10:01");
                MonitorTemperature[] read = source.GetTemperature(new DateTime(2024, 5, 1, 10, 0, 0));
                Assert.Equal(30000.0, Assert.Single(read).Time);
                Assert.Equal(20.5, read[0].Temperature);

                // The line completed later is read then; a line that does not parse throws.
                File.AppendAllText(path, ":00;21\n");
                // The added ":00;21" completes "10:01:00;21", which is read now.
                Assert.Equal(21.0, Assert.Single(source.GetTemperature(new DateTime(2024, 5, 1, 10, 0, 0))).Temperature);
                File.AppendAllText(path, "not a reading\n");
                Assert.Throws<ArgumentException>(() => source.GetTemperature(DateTime.Now));

                // A reading before such a line is delivered; the line throws at the next read.
                File.AppendAllText(path, "2024-5-1 10:02:00;22\nnot a reading\n");
                // The good line before the bad one is returned on this read; the bad line throws
                // at the next read, although a good line follows it.
                Assert.Equal(22.0, Assert.Single(source.GetTemperature(new DateTime(2024, 5, 1, 10, 0, 0))).Temperature);
                File.AppendAllText(path, "2024-5-1 10:03:00;23\n");
                Assert.Throws<ArgumentException>(() => source.GetTemperature(DateTime.Now));
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void Pt100SourceReadsTheSensorRegisterScaled()
        {
            // Port 0 lets the system choose a free port, which sensor.Port then reports; the
            // simulated sensor reads 23.4.
            using (var sensor = new PT100Sensor(IPAddress.Loopback, 0, 23.4))
            {
                var setup = new QuerxPT100Setup
                {
                    Hostname = "127.0.0.1", Port = sensor.Port, Offset = 0, Multiplier = 0.1, Additive = 0,
                    Register = QuerxPT100Setup.RegisterRange.Holding, Interval = 1
                };
                TemperatureDataSource source = new QuerxPT100Control().CreateDataSource();
                source.Setup(setup);
                source.Start();
                // Multiplier 0.1 scales the raw register; the comparison is to six decimals.
                Assert.Equal(23.4, Assert.Single(source.GetTemperature(DateTime.Now)).Temperature, 6);

                // Additive is added to the raw register before scaling.
                setup.Register = QuerxPT100Setup.RegisterRange.Input;
                setup.Additive = -34;
                // The setup object is changed without calling Setup again, so the source must read
                // that same object; a reading of 23.4 at ×0.1 means a raw 234, and (234 − 34) ×
                // 0.1 gives 20.0 from the Input register.
                Assert.Equal(20.0, source.GetTemperature(DateTime.Now)[0].Temperature, 6);
            }
        }
    }
}
