/*
 * Drives a CDAX 605 over a serial port using the shared Belrilio platform protocol. Open accepts
 * the port only if the connected device reports itself as a CDAX 605, Reset stops the device
 * before the base reset, and WaitOnline drains incoming bytes before resetting. The class also
 * reads and writes the control box serial, stamps XML documents with a date and time, and forwards
 * firmware updates to two Amx units in sequence. It exposes no Xvu unit.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.IO.Ports;
using System.Xml;
using System.Xml.Schema;
using System.Xml.XPath;
using MixHardware.Belrilio300;
using MixCommon;

namespace MixHardware.Cdax605
{
    public class Cdax605Instrument : BelrilioPlatform
    {
        public override string Name
        {
            get { return "CDAX605"; }
        }
        
        public Cdax605Instrument(string portName, IConsole console) : base(portName, console)
        {
            // Two Amx units addressed as "amx" and "amx2"; AmxUpdate updates them in this order.
            Amx = new Amx(this, "amx");
            Amx2 = new Amx(this, "amx2");
        }

        private Amx Amx { get; set; }
        private Amx Amx2 { get; set; }

        public override bool Open()
        {
            if (!base.Open())
            {
                return false;
            }
            try
            {
                InstrumentEnum instrument;
                // A device that reports another instrument type has its port closed and cleared,
                // so the caller sees a failed open. A NAK reply to the version query is still
                // treated as success.
                GetVersion(out instrument);
                if (instrument != InstrumentEnum.Cdax605)
                {
                    try
                    {
                        serialPort.Close();
                        serialPort = null;
                    }
                    catch (InvalidOperationException)
                    {
                    }
                    return false;
                }
                return true;
            }
            catch (BelrilioNakException)
            {
                return true;
            }
        }

        public override void WaitOnline()
        {
            // Reads with a 2000 ms timeout, logging each byte, until a read throws. That exception
            // ends the loop and is swallowed; then Reset runs and the old timeout is restored
            // before a failed reset is reported as BelrilioTimeoutException.
            int oldTimeout = serialPort.ReadTimeout;
            serialPort.ReadTimeout = 2000;
            try
            {
                while (true)
                {
                    byte c = (byte)serialPort.ReadByte();
                    if (console != null)
                        console.Log(c);
                }
            }
            catch (Exception)
            {
            }
            bool res = Reset();
            serialPort.ReadTimeout = oldTimeout;
            if (!res)
            {
                throw new BelrilioTimeoutException();
            }
            return;
        }

        protected override void ReadXmlSerial(XmlDocument doc)
        {
            // If the System/SerialNr value is missing, SerialNumber keeps its previous value.
            XmlNode serialNode = doc.DocumentElement.SelectSingleNode("N[@n='System']/V[@n='SerialNr']");
            if (serialNode != null)
            {
                SerialNumber = serialNode.InnerText;
            }
        }

        public override Xvu Xvu
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Only FTDI serial ports are offered as candidates.
        /// </summary>
        public override List<string> GetSerialPorts()
        {
            var list = new List<string>();
            GetFtdiPortNames(ref list);
            return list;
        }

        public override bool Reset()
        {
            // The stop command is sent before the base reset runs.
            SendRequest("#cdax605.stop", 10000);
            return base.Reset();
        }

        /// <summary>
        /// Finds or creates TimeStamp under the root and replaces its Date and Time children. Time
        /// uses the invariant long time pattern, e.g. 14:05:09.
        /// </summary>
        protected override void SaveDate(XmlDocument doc, DateTime date)
        {
            XmlNode node = doc.DocumentElement.SelectSingleNode("TimeStamp");
            if (node == null)
            {
                var elem = doc.CreateElement("TimeStamp");
                node = doc.DocumentElement.AppendChild(elem);
            }
            XmlNode n2 = node.SelectSingleNode("Date");
            if (n2 != null)
                node.RemoveChild(n2);
            var e2 = doc.CreateElement("Date");
            e2.InnerText = date.ToString("yyyy-MM-dd");
            node.AppendChild(e2);
            n2 = node.SelectSingleNode("Time");
            if (n2 != null)
                node.RemoveChild(n2);
            e2 = doc.CreateElement("Time");
            e2.InnerText = date.ToString("T", CultureInfo.InvariantCulture);
            node.AppendChild(e2);
        }

        /// <summary>
        /// Any exception from the identification request, including a timeout, is reported as
        /// false.
        /// </summary>
        public bool IsAlive()
        {
            try
            {
                SendRequest("#idn?", 100);
            }
            catch (Exception) {
                return false;
            }
            return true;
        }

        public string GetControlBoxSerial()
        {
            string hwAns;
            SendRequest("#sys.getserial?", out hwAns);
            return hwAns;
        }

        public void SetControlBoxSerial(string serial)
        {
            string hwAns;
            SendRequest("#sys.setserial=" + serial, out hwAns);
        }

        /// <summary>
        /// Both units are updated from the same file, and the returned string is always empty.
        /// </summary>
        public override string AmxUpdate(string fileName, BackgroundWorker backgroundWorker)
        {
            Amx.Update(fileName, backgroundWorker);
            Amx2.Update(fileName, backgroundWorker);
            return String.Empty;
        }

        public override string AmxUpdate(Stream stream, BackgroundWorker backgroundWorker)
        {
            Amx.Update(stream, backgroundWorker);
            Amx2.Update(stream, backgroundWorker);
            return String.Empty;
        }
    }
}
