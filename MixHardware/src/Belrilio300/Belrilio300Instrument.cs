/*
 * Represents the BELRILIO300 model on the shared serial platform. Open first runs the base open,
 * then asks GetVersion which model is connected and gives the port up if it is another one.
 * WaitOnline drains stale input from the port and then resets the unit. The Vax created in the
 * constructor is returned as the Xvu. The serial number is read from the System/SerialNr node of
 * the instrument XML, port names come from GetFtdiPortNames, and both AmxUpdate overloads throw
 * NotImplementedException.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Xml;

namespace MixHardware.Belrilio300
{
   public class Belrilio300Instrument : BelrilioPlatform
   {
      Vax vax;

      public override string Name
      {
         get { return "BELRILIO300"; }
      }

      public Belrilio300Instrument(string portName, MixCommon.IConsole console) : base(portName, console)
      {
         vax = new Vax(this, "vax");
      }

      public override bool Open()
      {
         // When the base open fails, no version query is sent.
         if (!base.Open()) { return false; }

          // A BelrilioNakException from the version query is caught below and counts as a
          // successful open, so the port then stays open without a model check.
          try
          {
              // Check the instrument version
              InstrumentEnum instrument;
              // If the model is not Belrilio300, the port is closed and released so that another model
              // class can try it.
              GetVersion(out instrument);
              if (instrument != InstrumentEnum.Belrilio300)
              {
                  try
                  {
                      serialPort.Close();
                      serialPort = null;
                  }
                  catch (InvalidOperationException) { }
                  return false;
              }
          }
          catch (BelrilioNakException) { return true; }

         return true;
      }

      public override void WaitOnline()
      {
         int oldTimeout = serialPort.ReadTimeout;
         // The drain loop below ends at the first exception from ReadByte, which includes the
         // timeout after 5 s with no byte. Every byte read before that is logged and discarded.
         serialPort.ReadTimeout = 5000;

         // Clear buffer if open
         try
         {
            while (true)
            {
               byte datum = (byte)serialPort.ReadByte();
               if (console != null) console.Log(datum);
            }
         }
         catch (Exception) { }

         // Wait for reply
         bool success = Reset();

         // The old timeout is restored only when Reset returns; if Reset throws, the 5 s value
         // stays on the port.
         serialPort.ReadTimeout = oldTimeout;

         if (!success)
            throw new BelrilioTimeoutException();
      }

      protected override void ReadXmlSerial(XmlDocument doc)
      {
         // The path selects an N element named System under the root and its V child named
         // SerialNr. When the node is absent, SerialNumber keeps its previous value.
         XmlNode serialNode = doc.DocumentElement.SelectSingleNode("N[@n='System']/V[@n='SerialNr']");
         if (serialNode != null)
         {
            SerialNumber = serialNode.InnerText;
         }
      }

      public override Xvu Xvu
      {
         get { return vax; }
      }

      public override List<string> GetSerialPorts()
      {
         List<string> ports = new List<string>();
         GetFtdiPortNames(ref ports);
         return ports;
      }

      public override string AmxUpdate(string fileName, System.ComponentModel.BackgroundWorker backgroundWorker)
      {
         throw new NotImplementedException();
      }

      public override string AmxUpdate(System.IO.Stream stream, System.ComponentModel.BackgroundWorker backgroundWorker)
      {
         throw new NotImplementedException();
      }
   }
}
