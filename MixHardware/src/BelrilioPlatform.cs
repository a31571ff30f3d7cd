/*
 * Talks to an instrument over a serial line using a line protocol. Each request is written as one
 * line and answered by reply lines that end in #ACK or #NAK. Most operations go through the
 * SendRequest overloads, which share the serial port, its timeouts and a per-instance lock: the
 * version query, device probing, flash and calibration XML storage, IP and MAC settings, and DSP
 * measurements. Open must succeed before any of these. It configures the port, waits for the unit
 * through the subclass's WaitOnline, and then probes which devices answer. Calibration XML lives
 * in flash slot 0 and is read back into CalibrationDoc after every write. Flash contents are
 * checked against MD5 sums where the firmware supports it, with version checks done through
 * BelrilioIncompatibleException.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO.Ports;
using System.Threading;
using System.Globalization;
using System.Xml;
using System.Xml.XPath;
using System.IO;

using Microsoft.Win32;
using System.ComponentModel;
using System.Net;
using System.Windows.Forms;
using System.Net.NetworkInformation;


namespace MixHardware
{
    ///
    /// Serial communication via RS232.
    ///
    public abstract class BelrilioPlatform : SerialDevice
    {
        /// <summary>
        /// Held around each write-then-read exchange in SendCommand, SendRequest and Restart, so
        /// that two threads cannot interleave their request lines or consume each other's replies
        /// on the shared port.
        /// </summary>
        private object writeLock = new object();

        public BelrilioPlatform(string portName, MixCommon.IConsole console) : base(portName, console)
        {
        }

        ///
        /// Open serial port for communication to instrument.
        /// 
        /// Opened if true, and false otherwise.
        protected static object openLock = new object();
        /// <summary>
        /// Returns true only when the port opened, WaitOnline returned and ProbeDevices finished.
        /// Any exception along the way is logged, the port is closed, and false is returned.
        /// </summary>
        public override bool Open()
        {
            // openLock is static, so opening is serialized across every instance of every
            // subclass, not just this object.
            lock (openLock)
            {
                try
                {
                    // The link runs at 921600 baud, 8 data bits, no parity, one stop bit, with
                    // RTS/CTS handshaking. The port is kept in serialPort, which every later
                    // request uses.
                    serialPort = new MixHardware.AsyncSerialPort(PortName, 921600, Parity.None, 8, StopBits.One);
                    serialPort.RtsEnable = true;
                    serialPort.DtrEnable = true;
                    serialPort.Handshake = Handshake.RequestToSend;
                    // This 2 s read timeout is the default. The SendRequest overloads that take a
                    // timeout replace it for one request and then put it back.
                    serialPort.ReadTimeout = 2000;

                    serialPort.Open();

                    // Probing has to wait until the unit is online, because each probe needs an
                    // #ACK or #NAK reply.
                    WaitOnline();

                    // A NAK only marks a device as absent, but a timeout in a probe becomes a
                    // NonFatalException and lands in the catch below, so Open returns false.
                    ProbeDevices();
                    return true;
                }
                catch (Exception e)
                {
                    if (console != null)
                    {
                        console.Log(PortName + " failed: " + e.Message);
                    }
                }

                // Reached only after a failure. An InvalidOperationException from Close is
                // ignored, and in that case serialPort is not set to null.
                if (serialPort != null)
                {
                    try
                    {
                        serialPort.Close();
                        serialPort = null;
                    }
                    catch (InvalidOperationException) { }
                }

                return false;
            }
        }

        
        ///
        /// Wait until the instrument is online and ready to accept
        /// a command. It waits indefinitely.
        ///
        public abstract void WaitOnline();

        public abstract Xvu Xvu
        {
            get;
        }

        public abstract String AmxUpdate(String fileName, BackgroundWorker backgroundWorker);

        public abstract String AmxUpdate(Stream stream, BackgroundWorker backgroundWorker);

        /// 
        /// Get Delta or BELRILIO300 software version from instrument.
        ///
        /// Software version, if successful. Otherwise return empty version.
        ///
        public System.Version GetVersion()
        {
            // The instrument kind is computed by the overload but not needed by this caller.
            InstrumentEnum dummy;
            return GetVersion(out dummy);
        }
        
        /// <summary>
        /// Maps the config field of the #IDN? reply to InstrumentEnum and turns a failed query into
        /// version 0.0 instead of null.
        /// </summary>
        public Version GetVersion(out InstrumentEnum config)
        {
            Version version;
            string buildConfig, tag, sConfig;
            GetVersion(out version, out sConfig, out tag, out buildConfig);

            // Matching ignores case, so "Delta4" gives Delta. An empty config string, which is
            // what every failed query leaves, maps to None.
            if (sConfig.ToLower() == "delta4")
            {
                config = InstrumentEnum.Delta;
            }
            else if (sConfig.ToLower() == "belrilio3")
            {
                config = InstrumentEnum.Belrilio300;
            }
            else if (sConfig.ToLower() == "cdax605")
            {
                config = InstrumentEnum.Cdax605;
            }
            else
            {
                config = InstrumentEnum.None;
            }

            if(version == null)
            {
                // A null version means both the #IDN? and the build-number queries failed.
                // Returning 0.0 instead also makes DspMeas choose the old "meas" prefix.
                return new Version();
            }
            return version;
        }

        public void GetVersion(out Version version, out string config, out string tag, out string buildConfig )
        {
            // Defaults are set first so that every out value is defined even when a query fails.
            // No exception leaves this method; failures show only as these defaults.
            version = null;
            config = String.Empty;
            tag = String.Empty;
            buildConfig = String.Empty;
            try
            {
                string swConfig;
                SendRequest("#IDN?", out swConfig);
                // Example: the reply "CDAX_200,0.9.2-2-dev,release" gives config "CDAX_200", tag
                // "0.9.2-2-dev" and buildConfig "release". With fewer than two fields the indexing
                // throws, the general catch swallows it, and the defaults stay.
                string[] equalParts = swConfig.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                config = equalParts[0]; // CDAX_200
                tag = equalParts[1]; // 0.9.2-2-dev
                if (equalParts.Length >= 3)
                {
                    buildConfig = equalParts[2];
                }

                string[] versionParts = equalParts[1].Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
                // From "0.9.2-2-dev" the dash split gives "0.9.2" and "2", so the version is
                // 0.9.2.2. If the tag has no dash, this throws after config and tag were already
                // set, and version stays null.
                version = new Version(versionParts[0] + "." + (int.Parse(versionParts[1])).ToString());
            }
            catch (BelrilioNakException)
            {
                // A NAK to #IDN? is taken to mean an older unit; it is asked for its build number
                // and reported as 2.0.build with config "belrilio3".
                try
                {
                    // not really an error
                    string swVersion;
                    SendRequest("#CIO.SWBUILD?", out swVersion);
                    // A build reply of "110" gives version 2.0.110. If this fallback fails too,
                    // version stays null and config stays empty.
                    version = new Version(2, 0, int.Parse(swVersion));
                    config = "belrilio3";
                }
                catch (Exception)
                {

                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Serial number, if instrument supports it.
        /// </summary>
        public string SerialNumber { get; protected set; }

        /// <summary>
        /// Calibration XML data.
        /// </summary>
        public XmlDocument CalibrationDoc { get; private set; }

        /// <summary>
        /// Calibration date, if exists in configuration.
        /// </summary>
        public DateTime CalibrateDate { get; private set; }

        ///
        /// Read calibration file from flash, define calibration date and serial
        /// number, if they exist in calibration file.
        ///
        public void ReadCalibrationData()
        {
            // fill valid but empty control xml in case of an exception
            XmlDocument xmldoc = new XmlDocument();
            try
            {
                // Flash slot 0 holds the calibration XML. ReadFlash throws when the unit reports a
                // size of zero, and XML that does not parse also throws. Both go to the fallback
                // in the catch.
                string cal = ReadFlash(0);
                MemoryStream ms = new MemoryStream(Encoding.UTF8.GetBytes(cal));
                xmldoc.Load(ms);
                // read the calibration date from the calibration file
                XmlNode dateNode = xmldoc.DocumentElement.SelectSingleNode("N[@n='Calibration']/V[@n='Date']");
                // read the calibration time from the calibration file
                XmlNode timeNode = xmldoc.DocumentElement.SelectSingleNode("N[@n='Calibration']/V[@n='Time']");

                // The subclass sees the document as it was loaded from flash, before the root
                // element is normalized in the finally block.
                ReadXmlSerial(xmldoc);

                // Date node exists, extract it

                if (dateNode != null)
                {
                    // The time is optional. Without a Time node only the date part is parsed.
                    String timeStr = String.Empty;
                    if (timeNode != null)
                    {
                        timeStr = timeNode.InnerText;
                    }

                    try
                    {
                        // The date is parsed with the invariant culture. This matches what
                        // SaveDate writes: yyyy-MM-dd plus the invariant long-time pattern
                        // HH:mm:ss. When there is no Date node, CalibrateDate keeps its earlier
                        // value.
                        CalibrateDate = DateTime.Parse(dateNode.InnerText + " " + timeStr, CultureInfo.InvariantCulture);
                    }
                    catch (FormatException)
                    {
                        // An unparseable date or time resets CalibrateDate to DateTime.MinValue
                        // instead of failing the whole read.
                        CalibrateDate = new DateTime();
                    }
                }
            }
            catch (Exception e)
            {
                if (console != null)
                {
                    console.Log("Exception occurred: " + e.Message);
                }

                // On failure the document becomes an empty document with only an XML declaration,
                // so the finally block can still give it a root.
                xmldoc = new XmlDocument();
                XmlDeclaration dec = xmldoc.CreateXmlDeclaration("1.0", null, null);
                xmldoc.AppendChild(dec);
                CalibrateDate = new DateTime();
            }
            finally
            {
                String calNodeName = "Calibration";
                // The root element must be named "Calibration". A document with any other root is
                // emptied here, so its content is dropped even though the date was already taken
                // from it.
                if (xmldoc.DocumentElement != null && xmldoc.DocumentElement.Name != calNodeName)
                {
                    xmldoc.RemoveChild(xmldoc.DocumentElement);
                }

                if (xmldoc.DocumentElement == null)
                {
                    // This guarantees that CalibrationDoc always has a Calibration root, even
                    // after an empty or failed read.
                    xmldoc.AppendChild(xmldoc.CreateElement(calNodeName));
                }
            }

            // finally store the calibration document
            CalibrationDoc = xmldoc;
        }

        ///
        /// Define serial number, based on the read calibration on flash.
        ///
        /// <param name="doc"></param>
        protected virtual void ReadXmlSerial(XmlDocument doc)
        {
        }

        ///
        /// Merge XML file <paramref name="doc"/> with relevant control XML and write
        /// to flash.
        ///
        public void WriteCalibrationData(XmlDocument doc, DateTime date)
        {
            // The date and time are stamped into the caller's document first. The merge uses
            // overwrite false, so it adds missing default entries without replacing values the
            // caller set.
            SaveDate(doc, date);
            MergeDefaultControlXml(ref doc, false);

            // After this call CalibrationDoc is replaced by what was read back from the unit, not
            // by the document passed in.
            WriteXmlDoc(doc);
        }

        /// <summary>
        /// Serializes the document with one-space indenting and CRLF line ends, stores it in flash
        /// slot 0, and then re-reads it. That refreshes CalibrationDoc, CalibrateDate and, through
        /// ReadXmlSerial, SerialNumber.
        /// </summary>
        private void WriteXmlDoc(XmlDocument doc)
        {
            // write file to memory
            XmlWriterSettings xmlWriterSettings = new XmlWriterSettings();
            xmlWriterSettings.Indent = true;
            xmlWriterSettings.IndentChars = " ";
            xmlWriterSettings.NewLineChars = "\r\n";
            xmlWriterSettings.NewLineHandling = NewLineHandling.Replace;
            xmlWriterSettings.Encoding = new UTF8Encoding(false);

            MemoryStream ms = new MemoryStream();
            XmlWriter w = XmlWriter.Create(new StreamWriter(ms, Encoding.UTF8), xmlWriterSettings);
            doc.Save(w);
            w.Close();
            // WriteFlash checks the unit's memory size and the MD5 sum. A failure throws before
            // the re-read below.
            WriteFlash(Encoding.UTF8.GetString(ms.ToArray()), 0);
            ReadCalibrationData();
        }

        public virtual void SaveDefaultXml()
        {
            XmlDocument source = CalibrationDoc;
            // Unlike WriteCalibrationData, this call passes overwrite true, so default values
            // replace matching entries already in the stored calibration.
            MergeDefaultControlXml(ref source, true);
            WriteXmlDoc(source);
        }

        protected virtual void MergeDefaultControlXml(ref XmlDocument doc, bool overwrite)
        {
        }

        protected virtual void SaveDate(XmlDocument doc, DateTime date)
        {
            XmlNode node = doc.DocumentElement.SelectSingleNode("N[@n='Calibration']");

            if (node == null)
            {
                XmlElement child = doc.CreateElement("N");
                child.SetAttribute("n", "Calibration");
                node = doc.DocumentElement.AppendChild(child);
            }

            // remove existing date node
            XmlNode dateNode = node.SelectSingleNode("V[@n='Date']");
            if (dateNode != null)
            {
                node.RemoveChild(dateNode);
            }

            // add new date node
            XmlElement dateElement = doc.CreateElement("V");
            dateElement.SetAttribute("n", "Date");
            // The date is written as yyyy-MM-dd, which ReadCalibrationData parses back using the
            // invariant culture.
            dateElement.InnerText = date.ToString("yyyy-MM-dd");
            node.AppendChild(dateElement);

            // remove existing time node
            XmlNode timeNode = node.SelectSingleNode("V[@n='Time']");
            if (timeNode != null)
            {
                node.RemoveChild(timeNode);
            }

            // add new node
            XmlElement timeElement = doc.CreateElement("V");
            timeElement.SetAttribute("n", "Time");
            // The invariant culture's "T" pattern gives HH:mm:ss, so the stored time does not
            // depend on the PC's culture.
            timeElement.InnerText = date.ToString("T", CultureInfo.InvariantCulture);
            node.AppendChild(timeElement);
        }

        ///
        /// Perform reset of instrument.
        ///
        /// True if successful and false otherwise.
        public virtual bool Reset()
        {
            try
            {
                // A reset gets a 10 s read timeout, five times the 2 s default, before its
                // acknowledgement must arrive.
                SendRequest("#RST", 10000);
                // The version is cached again after the reset, so DspMeas chooses its command
                // prefix from what the unit reports now. Any failure, including a timeout, gives
                // false.
                VersionCache = GetVersion();
                return true;
            }
            catch (Exception) { }

            return false;
        }

        /// <summary>
        /// Starts as null. It is filled by Reset or by the first DspMeas, and stays unchanged until
        /// Reset runs again.
        /// </summary>
        private Version VersionCache { get; set; }

        ///
        /// Perform dsp meas with <paramref name="integrationTimeSeconds"/>. Timeout
        /// for read operation is (<paramref name="integrationTimeSeconds"/> + 2) * 1000 ms.
        ///
        /// Dsp meas result.
        public MeasResults DspMeas(double integrationTimeSeconds)
        {
            // 2 seconds extra to transfer command
            return DspMeas(integrationTimeSeconds, ((int)(integrationTimeSeconds + 2)) * 1000);
        }

        ///
        /// Perform dsp meas with <paramref name="integrationTimeSeconds"/>. Read operation
        /// times out after <paramref name="timeout"/> milliseconds.
        ///
        /// Dsp meas result.
        public MeasResults DspMeas(double integrationTimeSeconds, int timeout)
        {
            string dsp;
            // Firmware up to 2.0.110 uses the "meas" command prefix and newer firmware uses "dsp".
            // The version is queried here if no Reset has cached it yet.
            if (VersionCache == null)
            {
                VersionCache = GetVersion();
            }
            // If the version query failed, the cache holds 0.0. That is below 2.0.110, so such
            // units get the "meas" prefix.
            if (VersionCache <= new Version(2, 0, 110))
            {
                dsp = "meas";
            }
            else
            {
                dsp = "dsp";
            }

            // set the integration time

            SendRequest("#" + dsp + ".MINITIME=" + 
                integrationTimeSeconds.ToString(CultureInfo.InvariantCulture));

            string xml;
            // The read timeout is eight times the given timeout. Example: the one-argument
            // overload with 1.5 s computes (int)3.5 × 1000 = 3000 ms, so this read waits up to
            // 24000 ms.
            SendRequest("#" + dsp + ".meas?", out xml, timeout * 8);

            // Only the first reply line reaches MeasResults, because the string overload of
            // SendRequest keeps only replyLines[0].
            return new MeasResults(xml);
        }

        /// <summary>
        /// ProbeDevices sends each member name as a command prefix and parses the name back.
        /// Renaming or adding a member therefore changes what is probed.
        /// </summary>
        public enum Device
        {
            CIO = 0,
            BUF200,
            DC,
            EM,
            EM0,
            EM2
        }

        /// <summary>
        /// Filled by GetVersion(out InstrumentEnum) from the config field of #IDN?: "delta4",
        /// "belrilio3" or "cdax605", with None for anything else.
        /// </summary>
        public enum InstrumentEnum
        {
            None = 0,
            Belrilio300 = 1,
            Cdax605 = 2,
            Delta = 3
        }

        /// <summary>
        /// This is null until ProbeDevices runs, which happens during Open.
        /// </summary>
        private List<Device> devices;
        public List<Device> Devices
        {
            get
            {
                return devices;
            }
        }

        /// <summary>
        /// Rebuilds the list from scratch on every call. Devices are added in enum order, and only
        /// those whose one-wire query is acknowledged are included.
        /// </summary>
        public void ProbeDevices()
        {
            devices = new List<Device>();
            foreach (string deviceString in Enum.GetNames(typeof(Device)))
            {
                // For example, CIO produces "#CIO.1w?" and BUF200 produces "#BUF200.1w?".
                string cmd = String.Format("#{0}.1w?", deviceString);

                try
                {
                    // Only a NAK means the device is absent. A timeout surfaces as
                    // NonFatalException and ends the probe loop.
                    SendRequest(cmd);
                    devices.Add((Device)Enum.Parse(typeof(Device), deviceString));
                }
                catch (BelrilioNakException) { }
            }
        }

        /// <summary>
        /// Reset catches its own exceptions and returns false, so Close always runs, even if the
        /// unit did not accept the reset.
        /// </summary>
        public override void Shutdown()
        {
            Reset();
            Close();
        }

        public const int Channels = 4;

        public const int DeltaChannels = 4;

        /// <summary>
        /// These markers end every protocol reply. SendRequest looks for them at the start of a
        /// line or later within it.
        /// </summary>
        private const String AckReply = "#ACK";
        private const string NakReply = "#NAK";

        /// <summary>
        /// Write the command to BELRILIO and confirm it has arrived
        /// </summary>
        /// <param name="command"></param>
        public void SendCommand(String command)
        {
            // Every line read is compared with #ACK at position 0. Any other line, including a
            // #NAK, is skipped and reading goes on.
            lock (writeLock)
            {
                // Write the command and wait for acknowledgement
                WriteLine(command);
                while (ReadLine().IndexOf(BelrilioPlatform.AckReply) != 0) ;
            }
        }


        /// <summary>
        /// The reply lines are discarded. Only the acknowledgement matters, and a NAK or timeout
        /// still throws.
        /// </summary>
        public void SendRequest(String request)
        {
            List<string> dummy;
            SendRequest(request, out dummy);
        }

        /// <summary>
        /// The timeout applies to reading only. The reply is discarded.
        /// </summary>
        public void SendRequest(String request, int timeout)
        {
            string dummy;
            SendRequest(request, out dummy, timeout);
        }

        /// <summary>
        /// Only the first reply line is returned. A request acknowledged with no data gives an
        /// empty string.
        /// </summary>
        public void SendRequest(String request, out string reply)
        {
            reply = string.Empty;
            List<string> replyLines;
            SendRequest(request, out replyLines);
            if ((replyLines != null) && (replyLines.Count > 0))
            {
                reply = replyLines[0];
            }
        }

        /// <summary>
        /// Changes ReadTimeout for this one request and restores it after a normal return.
        /// </summary>
        public void SendRequest(String request, out string reply, int timeout)
        {
            int oldTimeout = serialPort.ReadTimeout;
            serialPort.ReadTimeout = timeout;
            SendRequest(request, out reply);
            serialPort.ReadTimeout = oldTimeout;
        }

        /// <summary>
        /// Sets both the read and the write timeout to the given milliseconds for this one request.
        /// Large payloads such as flash writes use this overload.
        /// </summary>
        public void SendRequest(String request, out List<string> reply, int timeout)
        { 
            int oldReadTimeout = serialPort.ReadTimeout;
            int oldWriteTimeout = serialPort.WriteTimeout;

            serialPort.ReadTimeout = timeout;
            serialPort.WriteTimeout = timeout;
            SendRequest(request, out reply);
            serialPort.ReadTimeout = oldReadTimeout;
            serialPort.WriteTimeout = oldWriteTimeout;
        }

        /// <summary>
        /// Core exchange. It writes the request, then collects reply lines until a line carries
        /// #ACK, which ends the request, or #NAK, which raises an error. A read timeout ends it as
        /// NonFatalException.
        /// </summary>
        public void SendRequest(String request, out List<string> reply)
        {
            lock (writeLock)
            {
                // The caller gets the collected lines only on an ACK. On the NAK and timeout paths
                // the out value stays an empty list.
                reply = new List<String>();
                List<string> readLines = new List<string>();

                try
                {
                    WriteLine(request);

                    // loop until either an exception is thrown (timeout) or
                    // until the request-line is acknowledged
                    while (true)
                    {
                        // One read can hold several CR-separated lines. Each one is handled on its
                        // own, and empty pieces are dropped.
                        foreach (String line in ReadLine().Split(new char[] { '\r' }, StringSplitOptions.RemoveEmptyEntries))
                        {
                            bool ackLine = false;
                            bool nakLine = false;


                            // An IndexOf greater than 0 means data precedes the marker on the same
                            // line, for example "1.2.3#ACK". A line that starts with the marker is
                            // handled further down.
                            if (line.IndexOf(BelrilioPlatform.AckReply) > 0)
                            {
                                ackLine = true;

                            }
                            else if (line.IndexOf(BelrilioPlatform.NakReply) > 0)
                            {
                                nakLine = true;

                            }

                            if(ackLine || nakLine)
                            {
                                // Keeps the text in front of the marker. For "1.2.3#ACK", "1.2.3"
                                // is added as a reply line.
                                string[] parts = line.Split(new string[] { AckReply, NakReply }, StringSplitOptions.RemoveEmptyEntries);
                                readLines.Add(parts[0]);
                            }

                            // A marker at position 0, for example a bare "#ACK" line, also ends
                            // the request, leaving the lines collected so far.
                            if (ackLine || line.IndexOf(BelrilioPlatform.AckReply) == 0)
                            {
                                reply = readLines; // you can get 2 answers in one line
                                // Bytes still waiting after the acknowledgement are dropped, so
                                // they cannot be taken as the reply to the next request.
                                DiscardReadBuffer();
                                return;
                            }
                            else if (nakLine || line.IndexOf(BelrilioPlatform.NakReply) == 0)
                            {
                                DiscardReadBuffer();
                                // The first NakReply.Length characters are cut off and the rest is
                                // trimmed. This text becomes the error that is passed with the
                                // request to BelrilioNakException.Throw.
                                string error = line.Substring(BelrilioPlatform.NakReply.Length).Trim();
                                BelrilioNakException.Throw(request, error);
                            }
                            else
                            {
                                // A line without a marker is an intermediate reply line, kept in
                                // order until the acknowledgement arrives.
                                readLines.Add(line);
                            }
                        }
                    }
                }
                catch (TimeoutException te)
                {
                    // The timeout is logged with the request text and rethrown as
                    // NonFatalException. NAK exceptions are not caught here.
                    string errorString = request + " caused timeout";
                    if (console != null)
                    {
                        console.Log(errorString);
                    }
                    throw new NonFatalException(te.Message);
                }
            }
        }

        ///
        /// Clear the read buffer from any extra characters.
        ///
        private void DiscardReadBuffer()
        {
            // Reads and drops bytes only while BytesToRead reports them, so it does not block
            // waiting for more data.
            while (serialPort.BytesToRead > 0)
            {
                serialPort.ReadByte();
            }
        }

        public void WaitForRestart()
        {
            // A timeout of 0 makes WaitForLine wait until the line arrives or CancelWait is
            // called, which throws BelrilioTimeoutException.
            WaitForLine("FE readdatabytes...", 0);
        }

        /// <summary>
        /// Chooses the escape byte that BootloaderSRecord sends: Fpga uses its own byte, every
        /// other type uses ESC.
        /// </summary>
        public enum SRecType
        {
            Fw, // digilent
            Fpga, // xilinx
            Amx, // atmel
            Crb // digilent executable
        };

        public void BootloaderSRecord(String fileName, SRecType srecType, BackgroundWorker worker)
        {
            // The FileStream opened here is closed by the stream overload on success and on
            // failure.
            BootloaderSRecord(new FileStream(fileName, FileMode.Open), srecType, worker);
        }
        
        public void BootloaderSRecord(Stream stream, SRecType srecType, BackgroundWorker worker)
        {
            // Each S-record line must be written within 500 ms. The previous write timeout is
            // restored after the transfer.
            int oldTimeout = serialPort.WriteTimeout;
            serialPort.WriteTimeout = 500;

            bool success = false;   // no exception occurred
            try
            {
                byte[] escape;
                if (srecType == SRecType.Fpga)
                {
                    escape = new byte[] { 0x71 }; // If you change this, don't forget to change it in the firmware as well, or it will not work!
                }
                else
                {
                    // ASCII ESC, 27, starts the loader for every type except Fpga.
                    escape = new byte[] { 27 };
                }
                serialPort.Write(escape, 0, 1);
                
                // The unit has 20 s to announce that it is ready to receive the S-record file.
                WaitForLine("Start sending S-record file...", 20);

                StreamReader reader = new StreamReader(stream);
                // Lines are sent raw with serialPort.WriteLine, bypassing the ACK/NAK protocol of
                // SendRequest.
                while (reader.Peek() >= 0)
                {
                    String line = reader.ReadLine();
                    serialPort.WriteLine(line);
                    // Progress is in tenths of a percent. For example, position 512 of 2048 gives
                    // 0.25 × 1000 = 250, and 1000 is reported at the end.
                    int progress = (int)(((double)stream.Position / stream.Length) * 1000);
                    worker.ReportProgress(progress);
                }
                // Echo and status output collected during the upload is dropped before waiting for
                // the completion lines.
                serialPort.DiscardInBuffer();
                
                // Both completion lines must arrive in order, each within 120 s.
                WaitForLine("FE verify done", 120);
                WaitForLine("FE readdatabytes done", 120);
                worker.ReportProgress(1000);
                success = true;
            }
            catch (Exception) { /* Careful, other functions depend on it not throwing exceptions */ }

            // The stream is closed and the write timeout restored on both paths. Every failure,
            // including a missing completion line, is reported as a plain IOException.
            stream.Close();
            serialPort.WriteTimeout = oldTimeout;

            if (!success)
            {
                throw new IOException();
            }
        }
        
        private void WaitForLine(String line, int timeout)
        {
            // Reads lines until one equals the given text after trimming. Every line read is
            // logged. The timeout is in seconds, and 0 means wait with no limit.
            bool infinite = false;
            int oldTimeout = serialPort.ReadTimeout;
            // With 0, each read times out after 1 s and the loop retries. It stops only when the
            // line arrives, when CancelWait is called, or when some other exception occurs.
            if (timeout == 0)
            {
                timeout = 1;
                infinite = true;
            }
            // Seconds are converted to milliseconds for each single read. A limited wait ends at
            // its first read timeout.
            serialPort.ReadTimeout = timeout * 1000;

            // The flag is cleared here, so a CancelWait issued before this call has no effect on
            // it.
            cancelWait = false;
            bool found = false;
            while (!cancelWait)
            {
                try
                {
                    String read = serialPort.ReadLine().Trim();
                    if (console != null)
                    {
                        console.Log(read);
                    }

                    // The comparison is exact and case-sensitive after trimming. A line that only
                    // contains the text does not match.
                    if (read == line)
                    {
                        found = true;
                        break;
                    }
                }
                catch (TimeoutException)
                {
                    if (!infinite)
                    {
                        break;
                    }
                }
                catch (Exception) { break; }
            }
            // The read timeout is restored before the outcome is reported.
            serialPort.ReadTimeout = oldTimeout;

            if (!found)
            {
                // Cancellation, an exhausted timeout and any read error all end up as
                // BelrilioTimeoutException.
                throw new BelrilioTimeoutException();
            }
        }

        /// <summary>
        /// Written by CancelWait, possibly from another thread, and polled once per read in
        /// WaitForLine.
        /// </summary>
        private bool cancelWait;
        
        public void CancelWait()
        {
            cancelWait = true;
        }

        /// <summary>
        /// ReadFlash(bool, bool) and WriteFlash(FlashData) loop from 0 to FlashCount inclusive,
        /// which covers five slots, 0 to 4.
        /// </summary>
        private const int FlashCount = 4;
        
        /// <summary>
        /// Returns the decoded text stored in one flash slot. A slot the unit refuses to read gives
        /// an empty string. A reported size of zero throws, and a wrong MD5 raises
        /// ChecksumException.
        /// </summary>
        public string ReadFlash(int index)
        {
            Int32? size = null;
            try
            {
                string sizeCommand = String.Format("#cio.fsize={0}?", index);
                string sizeResponse;
                SendRequest(sizeCommand, out sizeResponse);
                // If the size query is NAKed or does not parse, size stays null and the read goes
                // ahead anyway.
                size = Int32.Parse(sizeResponse, CultureInfo.InvariantCulture);
            }
            catch (Exception) { }

            if (size == 0)
            {
                throw new Exception();
            }

            List<String> responseList;
            try
            {
                // The whole file comes back as base64 lines within 30 s.
                SendRequest("#cio.fread=" + index.ToString(), out responseList, 30 * 1000);
            }
            catch (BelrilioNakException)
            {
                return String.Empty; // Empty file returned
            }

            StringBuilder responseBuilder = new StringBuilder();
            // Collection stops at the first line containing a NUL character. Blank lines are
            // skipped, and each kept line gets CRLF before decoding.
            foreach (String line in responseList)
            {
                if (line.Contains("\0"))
                {
                    break;
                }
                else if (!String.IsNullOrEmpty(line.Trim()))
                {
                    responseBuilder.Append(line + "\r\n");
                }
            }
            String result = Base64.Decode(responseBuilder);

            // A slot holding just one NUL character is reported as empty.
            if (result == "\0")
            {
                result = String.Empty;
            }

            // Check file integrity
            try
            {
                // Firmware without per-file MD5 support raises BelrilioIncompatibleException, and the
                // check is skipped; a mismatch raises ChecksumException.
                string deviceMd5 = GetFileMD5(index);
                if (deviceMd5 != Md5.GetMD5(result))
                {
                    throw new ChecksumException();
                }
            }
            catch (BelrilioIncompatibleException) { }

            return result;
        }

        /// <summary>
        /// Read data from instrument.
        /// </summary>
        /// <param name="eedata">Whether to read eedata properties as well.</param>
        /// <param name="ignoreErrors">Whether to ignore offsets that could not be read.</param>
        /// <returns>Flash data of the instrument.</returns>
        public FlashData ReadFlash(bool eedata, bool ignoreErrors)
        {
            FlashData flashData = new FlashData();
            
            // Reads slots 0 to 4. A slot whose read throws anything other than ChecksumException
            // is skipped and stays absent from Memory.
            for (int index = 0; index <= FlashCount; index++)
            {
                try
                {
                    string data = ReadFlash(index);
                    flashData.Memory[index] = data;

                    // Every successfully read slot is also backed up to the log directory. A
                    // failed backup does not stop the read.
                    SaveFlashDisk(data, index);

                }
                catch (ChecksumException e)
                {
                    // A checksum mismatch fails the whole read unless ignoreErrors is set. In that
                    // case the slot is recorded as an empty string.
                    if (!ignoreErrors)
                    {
                        throw e;
                    }
                    else
                    {
                        flashData.Memory[index] = String.Empty;
                    }
                }
                catch (Exception) { }
            }

            // Firmware older than the IP gate leaves the IP fields unset. If the query merely
            // fails, GetIPConfig sets the fields to null.
            try
            {
                IPAddress address;
                IPAddress netmask;
                IPAddress gateway;
                GetIPConfig(out address, out netmask, out gateway);
                flashData.IpAddress = address;
                flashData.IpNetmask = netmask;
                flashData.IpGateway = gateway;
            }
            catch(BelrilioIncompatibleException) {}

            // GetBelrilio206 never throws. A failed query reads as false.
            flashData.IsBelrilio206 = GetBelrilio206();
            try
            {
                flashData.MacAddress = GetEthConfig();
            }
            catch (BelrilioIncompatibleException) { }

            return flashData;
        }

        /// <summary>
        /// Writes one backup file per non-empty slot and returns false instead of throwing on any
        /// failure.
        /// </summary>
        private bool SaveFlashDisk(String data, int index)
        {
            if (String.IsNullOrEmpty(data))
            {
                return false;
            }
            DateTime date = DateTime.Now;

            // The name is "cal-backup-", then the slot index, a space and a yyyy-MM-dd HH.mm.ss
            // local timestamp. Two backups of one slot within the same second share a name.
            String fileName = String.Format("{0}{1}cal-backup-{2} {3}.txt", MixCommon.MixPath.LogDirectory, Path.DirectorySeparatorChar, index, date.ToString("yyyy-MM-dd HH.mm.ss"));
            try
            {
                Directory.CreateDirectory(MixCommon.MixPath.LogDirectory);
                File.WriteAllText(fileName, data);
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Reads the EE data block as one base64 string with whitespace trimmed from each line. It
        /// is gated on version 2.0.99, and its decoded bytes must match the unit's #cio.eemd5? sum.
        /// </summary>
        private StringBuilder ReadEeData()
        {
            BelrilioIncompatibleException.Test(new Version(2, 0, 99), this);
            StringBuilder eeBuilder = new StringBuilder();
            List<String> eedataLinesList;
            String md5 = String.Empty;
            // The MD5 is fetched before the data. Both queries run under the same lock, so nothing
            // else can write between them.
            SendRequest("#cio.eemd5?", out md5);
            SendRequest("#cio.eeread?", out eedataLinesList, 60 * 1000);
            foreach (String line in eedataLinesList)
            {
                if (line.Contains("\0"))
                {
                    break;
                }
                eeBuilder.Append(line.Trim());
            }
            String eedata = eeBuilder.ToString();
            // The MD5 is taken over the decoded bytes, not the base64 text, and compared after
            // trimming the unit's reply.
            String realMd5 = Md5.GetMD5(Convert.FromBase64String(eedata));
            if (md5.Trim() != realMd5)
            {
                throw new ChecksumException();
            }
            return eeBuilder;
        }

        ///
        /// Send file to flash memory.
        ///
        /// <param name="data"></param>
        /// <param name="index"></param>
        public void WriteFlash(String data, int index)
        {
            // The slot stores base64 text. Its length, not the length of the raw data, is checked
            // against the unit's size.
            string stringCmd = Base64.Encode(data);
            if (String.IsNullOrEmpty(stringCmd))
            {
                // An empty encoding is sent as "====".
                stringCmd = "====";
            }

            // Check size, if available
            try
            {
                string sizeCommand = String.Format("#cio.fsize={0}?", index);
                string sizeString;
                SendRequest(sizeCommand, out sizeString);

                int size = Int32.Parse(sizeString, CultureInfo.InvariantCulture);

                // The limit is checked against the encoded text the unit stores. Units that NAK the
                // size query skip the check, but a parse failure still throws.
                if (stringCmd.Length > size)
                {
                    throw new Exception(Translate.T("Not enough memory on unit to store file. Try sending a smaller file."));
                    
                }
            }
            catch (BelrilioNakException) {}
            
            // The request is "#cio.fwrite=N", a CR, the base64 text, and a closing '%'. It is sent
            // with a 30 s read and write timeout.
            StringBuilder commandStringBuilder = new StringBuilder();
            commandStringBuilder.Append("#cio.fwrite=" + index.ToString());
            commandStringBuilder.Append("\r" + stringCmd);
            commandStringBuilder.Append("%");
            SendRequest(commandStringBuilder.ToString(), 30*1000);

            try
            {
                // The unit's MD5 of the slot must equal the MD5 of the original text. Firmware
                // without per-file sums skips this check through BelrilioIncompatibleException.
                String unitMD5 = GetFileMD5(index);
                if (unitMD5 != Md5.GetMD5(data))
                {
                    throw new ChecksumException();
                }
            }
            catch (BelrilioIncompatibleException) { }
        }

        /// <summary>
        /// Write calibration data to instrument.
        /// </summary>
        /// <param name="flashData">FlashData Data to write</param>

        public void WriteFlash(FlashData flashData)
        {

            bool originalWrite = true;
            
            // Hack: Fix to prevent BELRILIO from running the same function
            // Without this, FPGA would get reloaded, taking some 10-20 seconds
            if (!ReadFlash(false, true).Equals(flashData))
            {
                if (originalWrite)
                {
                    for (int index = 0; index <= FlashCount; index++)
                    {
                        // Slots that are absent or empty in flashData are left as they are on the
                        // unit, not cleared.
                        if (!flashData.Memory.ContainsKey(index))
                        {
                            continue;
                        }
                        if (String.IsNullOrEmpty(flashData.Memory[index]))
                        {
                            continue;
                        }

                        WriteFlash(flashData.Memory[index], index);
                    }

                    // IP, MAC and belrilio206 settings are always written once any difference is
                    // found; null values throw.
                    SetIPConfig(flashData.IpAddress, flashData.IpNetmask, flashData.IpGateway);

                    SetEthConfig(flashData.MacAddress);

                    SetBelrilio206(flashData.IsBelrilio206);
                }
            }
        }

        /// <summary>
        /// Writes the EE data block with a 60 s timeout, gated on version 2.0.99, then verifies it
        /// by comparing #cio.eemd5? with the MD5 of the decoded bytes.
        /// </summary>
        private void WriteEeData(StringBuilder eedata)
        {
            BelrilioIncompatibleException.Test(new Version(2, 0, 99), this);
            
            // Write data
            StringBuilder commandBuilder = new StringBuilder();
            commandBuilder.Append("#cio.eewrite");
            // Unlike fwrite, the payload here follows a CRLF instead of a bare CR, and it still
            // ends with '%'.
            commandBuilder.Append("\r\n" + eedata);
            commandBuilder.Append("%");
            SendRequest(commandBuilder.ToString(), 60*1000);

            // Check format
            string deviceMd5;
            SendRequest("#cio.eemd5?", out deviceMd5);
            String checkMd5 = Md5.GetMD5(Convert.FromBase64String(eedata.ToString()));
            if (deviceMd5.Trim() != checkMd5)
            {
                throw new ChecksumException();
            }
        }

        public void SetBelrilio206(bool? belrilio206)
        {
            // A null value throws NullReferenceException, so WriteFlash(FlashData) fails when
            // flashData.IsBelrilio206 was never set.
            if (!belrilio206.HasValue)
            {
                throw new NullReferenceException();
            }
            // true sends "#cio.belrilio206=1" and false sends "=0", with a 30 s timeout for the
            // acknowledgement.
            string cmd = String.Format("#cio.belrilio206={0}", (belrilio206 == true) ? 1 : 0);
            SendRequest(cmd, 30*1000);
        }

        public bool GetBelrilio206()
        {
            try
            {
                string ret;
                SendRequest("#cio.belrilio206?", out ret);
                // Only a reply of exactly "1" counts as true, and any exception also gives false.
                return (ret == "1");
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Returns the first 32 characters of the unit's MD5 for a slot. A NAK turns into
        /// BelrilioIncompatibleException, which callers catch to skip the check. Any other failure,
        /// such as a reply shorter than 32 characters, gives an empty string.
        /// </summary>
        private string GetFileMD5(int index)
        {
            Version virtualChecksumVersion = new Version(2, 0, 106);
            try
            {
                // Units older than 2.0.106 throw BelrilioIncompatibleException here, and callers skip
                // the checksum check.
                BelrilioIncompatibleException.Test(virtualChecksumVersion, this);
            }
            catch (NullReferenceException) { }
            try
            {
                string md5cmd = String.Format("#cio.fmd5={0}?", index);
                string data;
                SendRequest(md5cmd, out data);
                // 32 characters is the length of an MD5 sum in hex. Anything after it in the reply
                // is ignored.
                return data.Substring(0, 32);
            }
            catch (BelrilioNakException) {
                throw new BelrilioIncompatibleException(virtualChecksumVersion, this);
            }
            catch (Exception) { }

            return String.Empty;
        }

        public bool GetIPConfig(out IPAddress address, out IPAddress netmask, out IPAddress gateway)
        {
            BelrilioIncompatibleException.Test(new Version(2, 0, 89), this);
            address = null;
            netmask = null;
            gateway = null;

            try
            {
                String ipString;
                SendRequest("#CIO.IPCONFIG?", out ipString);
                // The reply has the form "address;netmask;gateway". Each part is trimmed and
                // parsed. Fewer than three parts, or an unparseable part, gives false.
                String[] addresses = ipString.Split(new String[] {";"},
                    StringSplitOptions.None);
                address = IPAddress.Parse(addresses[0].Trim());
                netmask = IPAddress.Parse(addresses[1].Trim());
                gateway = IPAddress.Parse(addresses[2].Trim());
                // Only a full parse returns true. After a partial failure, the fields parsed
                // before it keep their values.
                return true;
            }
            catch(Exception) {}

            return false;
        }

        public void SetIPConfig(IPAddress address, IPAddress netmask, IPAddress gateway)
        {
            BelrilioIncompatibleException.Test(new Version(2,0,89), this);

            // All three values are required. Any null throws before anything is sent.
            if(address == null|| netmask == null || gateway == null)
            {
                throw new NullReferenceException();
            }
            // Sent as "#CIO.IPCONFIG=" followed by the three addresses joined by ';', in the same
            // order GetIPConfig parses them.
            SendRequest("#CIO.IPCONFIG=" +
                    address.ToString() +
                    ";" + 
                    netmask.ToString() + 
                    ";" +
                    gateway.ToString(),
                    30 * 1000);
        }

        public PhysicalAddress GetEthConfig()
        {
            BelrilioIncompatibleException.Test(new Version(2, 0, 89), this);

            try
            {
                string data;
                SendRequest("#CIO.ETHCONFIG?", out data);
                // PhysicalAddress.Parse takes the trimmed reply. Any parse or protocol failure
                // returns null instead of throwing.
                return PhysicalAddress.Parse(data.Trim());
            }
            catch (Exception) {}
            return null;
        }

        public void SetEthConfig(PhysicalAddress address)
        {
            BelrilioIncompatibleException.Test(new Version(2, 0, 89), this);

            // A null address throws here, before anything is sent.
            byte[] bytes = address.GetAddressBytes();
            StringBuilder builder = new StringBuilder();
            int index = 0;
            foreach (byte elem in bytes)
            {
                if (index++ != 0)
                {
                    builder.Append("-");
                }
                // Each byte becomes two uppercase hex digits joined by '-', so six bytes give six
                // groups and five dashes.
                builder.Append(elem.ToString("X2"));
            }

            SendRequest("#CIO.ETHCONFIG=" + builder.ToString(), 30 * 1000);
        }

        public void CioEnableLookback()
        {
            SendRequest("#CIO.ENLOOPBK=1");
        }

        /// <summary>
        /// Check if belrilio output switch is on
        /// </summary>
        public void CheckOutput() {
        
            // Wait 0.1s until output switch config is read
            System.Threading.Thread.Sleep(100);
            string replyStr;
            SendRequest("#CIO.5VIND?", out replyStr);
            // The 100 ms pause comes first. The switch counts as on only when the trimmed reply is
            // exactly "1", and otherwise a NonFatalException asks the user to turn it on.
            if (replyStr.Trim() == "1")
                return;
            else
                throw new NonFatalException(Translate.T("Please make sure that the output switch is turned on."));
        
        }

        /// <summary>
        /// Check if belrilio has overloaded detector
        /// </summary>
        /// <returns>True if there is overload. False otherwise</returns>
        public bool DspOverload()
        {
           
            // Holds four counters: the upper and lower extreme for index 0, then the same for
            // index 1.
            string[] replyStr = new string[4];

            SendRequest("#dsp.extremeup0?", out replyStr[0]);
            SendRequest("#dsp.extremelow0?", out replyStr[1]);
            SendRequest("#dsp.extremeup1?", out replyStr[2]);
            SendRequest("#dsp.extremelow1?", out replyStr[3]);

            foreach (String reply in replyStr)
            {
                // Any nonzero counter means overload. A reply that is not an integer throws
                // FormatException from here.
                if (Int32.Parse(reply, CultureInfo.InvariantCulture) != 0)
                    return true;
            }
            return false;
                
        }
        
        /// <summary>
        /// Return names of ports supporting BELRILIO/CDAX
        /// </summary>
        /// <returns></returns>
        public static IEnumerable<String> GetPortNames()
        {
            
            // Registry lookups collect the names of FTDI and Silabs ports. Only those that also
            // appear in SerialPort.GetPortNames are returned, in the order that call gives.
            List<String> supported = new List<String>();
            List<String> allprts = new List<String>();
            
            GetFtdiPortNames(ref supported);
            GetSilabsPortNames(ref supported);
            
            foreach (String name in SerialPort.GetPortNames())
            {
                if(supported.Contains(name)) allprts.Add(name);
            }

            return allprts;
        }

        /// <summary>
        /// Get all FTDI type serial port names as they exist on this computer
        /// </summary>
        /// <param name="portNames">A reference to a list that will receive any
        /// port names.</param>
        protected static void GetFtdiPortNames(ref List<String> portNames)
        {
            
            // A missing FTDIBUS key makes OpenSubKey return null. The loop below then throws, and
            // the outer catch ends with nothing added.
            RegistryKey ftdiKey = Registry.LocalMachine.OpenSubKey(
                @"SYSTEM\CurrentControlSet\Enum\FTDIBUS");
            try
            {
                foreach (String keyName in ftdiKey.GetSubKeyNames())
                {
                    try
                    {
                        RegistryKey deviceKey = ftdiKey.OpenSubKey(
                            keyName + @"\0000\Device Parameters");
                        // Each FTDI device subkey is read at "0000\Device Parameters". A device
                        // without that key throws and is skipped.
                        portNames.Add((String)deviceKey.GetValue("PortName"));
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            catch (Exception)
            {
                // If this fails, then there are no USB-to-serial ports installed
            }
            
        }
        /// <summary>
        /// Get all Silabs serial port names as they exist on this computer
        /// </summary>
        /// <param name="portNames">A reference to a list that will receive any
        /// port names.</param>
        protected static void GetSilabsPortNames(ref List<String> portNames)
        {
            
            RegistryKey silabsKey = Registry.LocalMachine.OpenSubKey(
                @"HARDWARE\DEVICEMAP\SERIALCOMM");
            try
            {
                foreach (string deviceString in silabsKey.GetValueNames())
                {
                    try
                    {
                        // SERIALCOMM maps driver device names to COM names. Only values whose name
                        // starts with \Device\Silabser are added.
                        if (deviceString.StartsWith(@"\Device\Silabser"))
                            portNames.Add((String)silabsKey.GetValue(deviceString));
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            catch (Exception)
            {
                // If this fails, then there are no Silabs type serial ports installed
            }

        }

        /// <summary>
        /// Merge "default" xml-content controlling the features in the MixControl with the
        /// present xml-file.
        /// </summary>
        /// <param name="fileName">Name of xml-file to merge the default control states into (located in the profile folder or the Data-folder</param>
        /// <param name="doc">Document to merge "defaults" into</param>
        /// <param name="overwrite">Overwrite the attributes in doc if present</param>
        public void MergeDefaultXml(String fileName, ref XmlDocument doc, bool overwrite)
        {
            string relativeDataDir = "Data" + Path.DirectorySeparatorChar.ToString();
            
            // check first for the default file in the Data folder
            string relativeFilePath = relativeDataDir + fileName;
            // The file in the common data directory wins. The Data folder copy next to the working
            // directory is used only when it exists and the common one does not.
            string absFilePath = MixCommon.MixPath.CommonDataDirectory + fileName;
            string relFilePath;

            // if the file does not exist in the common data folder, then use the Data folder version!
            if(File.Exists(relativeFilePath) && !File.Exists(absFilePath))
                relFilePath = relativeFilePath;
            else
                relFilePath = absFilePath;
            
            // read content from text file
            string content = File.ReadAllText(relFilePath);

            // put it in an doc object
            MemoryStream stream = new MemoryStream(new UTF8Encoding().GetBytes(content));
            XmlDocument docDefaults = new XmlDocument();
            // Invalid XML or a missing file throws from here, and doc is left unchanged.
            docDefaults.Load(stream);
            
            // merge the files together before returning them
            doc = MixCommon.XmlMerge.Merge(doc, docDefaults, overwrite);
        }
        
        /// Call explicit RESET CIO command (restart or reboot)
        public void Restart()
        {
            // The reboot command expects a reply starting with #REBOOT, in any case. No #ACK
            // exchange is involved.
            String request = "#cio.reboot";
            lock (writeLock)
            {
                // The 100 ms read timeout is set on the shared port and is not put back inside
                // this method.
                serialPort.ReadTimeout = 100;

                WriteLine(request);
                String reply = null;
                try
                {
                    reply = ReadLine();
                    // This second read checks the next line for #NAK. A timeout on either read is
                    // ignored, and only the first line decides success below.
                    if (ReadLine().Trim().StartsWith(NakReply))
                    {
                        throw new BelrilioNakException(request, Translate.T("Unknown reply"));
                    }
                }
                catch (TimeoutException) { }
                // No reply line, or a first line that does not start with #REBOOT, is reported as
                // BelrilioNakException with "Unknown reply".
                if (reply != null && reply.Trim().ToUpper().StartsWith("#REBOOT"))
                {
                    return;
                }
                else
                {
                    throw new BelrilioNakException(request, Translate.T("Unknown reply"));
                }
            }
        }
    }
    /// <summary>
    /// Raised when WaitForLine ends without its expected line; its Message is always the translated
    /// communication-timeout text.
    /// </summary>
    public class BelrilioTimeoutException : Exception
    {
        public BelrilioTimeoutException() {}
        public override string Message
        {
            get
            {
                return Translate.T("Timeout occurred when communicating with the instrument.");
            }
        }
    }
}
