/*
 * Tails a text file of timestamped temperatures. Setup stores the file settings, and Start records
 * the current file length so that only data appended afterwards is read. Each GetTemperature call
 * reads the new bytes from that offset, buffers them in extracted and turns each complete
 * "time;temperature" line into a reading. Stop clears the offsets and the buffer. Setup must run
 * before Start and GetTemperature, because both use the stored file name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Belrilio300.DataTypes;
using System.IO;
using System.Globalization;

namespace Belrilio.ManualControl.ControlSkins.TemperatureDataSources
{
    internal class TemperatureFile : TemperatureDataSource
    {
        private long initialFileSize = -1;
        private long lastReadLength = -1;
        private string extracted = "";
        private TemperatureFileSetup setup;

        public void Start()
        {
            // Data already in the file when Start runs is skipped.
            this.initialFileSize = new FileInfo(this.setup.Filename).Length;
            this.lastReadLength = initialFileSize;
            this.extracted = "";
        }

        public void Stop()
        {
            this.initialFileSize = -1;
            this.lastReadLength = -1;
            this.extracted = "";
        }

        public void Setup(DataSourceSettings setup)
        {
            // Throws InvalidCastException unless the argument is a TemperatureFileSetup.
            this.setup = (TemperatureFileSetup)setup;
        }

        private MonitorTemperature ParseLine(string line, DateTime TimeZero)
        {
            // Blank lines yield null, and ParseTemperatures drops them.
            if (line.Trim().Length == 0)
                return null;

            if (setup.FileFormat != TemperatureFileFormat.CodeMatrix)
                throw new ArgumentException(Translate.T("Unknown fileformat: {0}", setup.FileFormat.ToString()));

            string[] lineseg = line.Split(new char[] { ';' });

            // Exactly one ';' is required, so "time;21.5;x" is rejected.
            if (lineseg.Length != 2)
                throw new ArgumentException(Translate.T("Invalid line in temperature file.\nLine: {0}", line));

            DateTime time = DateTime.Now;
            if (!DateTime.TryParseExact(lineseg[0].Trim(), setup.DateTimeFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out time))
            {
                throw new ArgumentException(Translate.T("Invalid date time format expected {0} got {1}", setup.DateTimeFormat, lineseg[0]));
            }

            // Time is in milliseconds since TimeZero: a stamp 1.5 s after it gives 1500, and an
            // earlier stamp gives a negative value.
            TimeSpan span = time - TimeZero;

            return new MonitorTemperature()
            {
                Time = span.TotalMilliseconds,
                Temperature = Helpers.ParseDouble(lineseg[1].Trim())
            };
        }

        private MonitorTemperature[] ParseTemperatures(DateTime TimeZero, bool haveReadings)
        {
            List<MonitorTemperature> temperatures = new List<MonitorTemperature>();
            int lineend;

            // Only complete lines are consumed. Text after the last newline stays in extracted
            // until later bytes complete it.
            while ((lineend = extracted.IndexOfAny(new char[] { '\n' })) != -1)
            {
                string line = extracted.Substring(0, lineend);
                extracted = extracted.Remove(0, lineend+1);

                MonitorTemperature res;
                try
                {
                    res = ParseLine(line.Trim(), TimeZero);
                }
                catch (Exception)
                {
                    // The error propagates only if no reading has been parsed yet in this call.
                    // Otherwise the earlier readings are returned first.
                    if (temperatures.Count == 0 && !haveReadings)
                        throw;
                    // Keep the line so it is parsed again after the readings before it are delivered.
                    extracted = line + "\n" + extracted;
                    break;
                }
                if (res != null)
                    temperatures.Add(res);

            }

            return temperatures.ToArray();
        }

        public MonitorTemperature[] GetTemperature(DateTime TimeZero)
        {
            List<MonitorTemperature> temperatures = new List<MonitorTemperature>();

            // The file is opened only once it has grown past the read offset.
            if (new FileInfo(this.setup.Filename).Length > lastReadLength)
            {
                // ReadWrite sharing lets the program writing the file keep it open.
                using (FileStream fs = new FileStream(this.setup.Filename,
                    FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    fs.Seek(this.lastReadLength, SeekOrigin.Begin);
                    byte[] buffer = new byte[1024];
                    while (true)
                    {
                        int length = fs.Read(buffer, 0, buffer.Length);

                        // The offset advances by the number of bytes read, so the next call
                        // resumes after them.
                        this.lastReadLength += length;
                        if (length == 0)
                            break;

                        extracted += System.Text.Encoding.ASCII.GetString(buffer, 0, length);
                        // Passing whether earlier chunks gave readings keeps a bad line in a later
                        // chunk from discarding those readings.
                        MonitorTemperature[] readed = ParseTemperatures(TimeZero, temperatures.Count > 0);
                        if (readed != null && readed.Length != 0)
                            temperatures.AddRange(readed);
                        // Parsing stopped at a line that does not parse; deliver what was read before it.
                        if (extracted.IndexOf('\n') != -1)
                            break;
                    }
                }
            }

            return temperatures.ToArray();
        }
    }
}
