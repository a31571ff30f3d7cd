/*
 * Drives the Delta model through SendRequest commands addressed to "#amx", "#dsp" and "#sys",
 * covering interlock status, inverter trip and the control-box serial number. Open holds openLock
 * while it runs the base open and checks the model with GetVersion. The class owns an Amx named
 * "amx" and an Xvu named "crb". SaveDefaultXml saves the platform defaults first and then has the
 * Xvu rewrite its calibration. Serial commands first pass BelrilioIncompatibleException.Test
 * against firmware 2.0.517. Inverter trips surface as DeltaInterlockException or
 * DeltaTrippedException, both NonFatalException with translated messages.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Xml;
using Jalrera.Settings;

namespace MixHardware.Delta
{
   public class DeltaInstrument : BelrilioPlatform
   {
      /// <summary>
      /// Minimum firmware version that BelrilioIncompatibleException.Test checks before
      /// GetControlBoxSerial and SetControlBoxSerial send anything.
      /// </summary>
      private static Version MinDeviceConfigVersion = new Version(2, 0, 517);
      
      Xvu xvu;
      Amx amx;

      private const string DefaultControlXmlFile = "DeltaControl.xml";

      public override string Name
      {
         get { return "Delta"; }
      }

      public DeltaInstrument(string portName, MixCommon.IConsole console)
         : base(portName, console)
      {
         amx = new Amx(this, "amx");
         xvu = new Xvu(this, "crb");
      }

      public override Xvu Xvu
      {
          get { return xvu; }
      }

      public Amx Amx
      {
          get { return amx; }
      }

      public override bool Open()
      {
          // The whole open and model check runs under openLock, so it cannot overlap other code
          // that locks the same object.
          lock (openLock)
          {
              if (!base.Open()) { return false; }

              // Check the instrument version
              InstrumentEnum instrument;
              GetVersion(out instrument);
              // On another model the port is closed and the field set to null, so another model
              // class can try the same port. An InvalidOperationException from Close is ignored.
              if (instrument != InstrumentEnum.Delta)
              {
                  try
                  {
                      serialPort.Close();
                      serialPort = null;
                  }
                  catch (InvalidOperationException) { }
                  return false;
              }

              return true;
          }
      }

      /// <summary>
      /// Returns true when the "#amx.status?" reply contains an "interlock" entry, and sets btn0,
      /// btn1 and beacon from the matching entries. Entries are trimmed and lower-cased first: the
      /// reply [" Interlock", "INTERLOCK_BTN1"] returns true with btn1 true and the other two
      /// false.
      /// </summary>
      public bool HasInterlock(out bool btn0, out bool btn1, out bool beacon)
      {
         // Test whether hardware interlock exists, and its status
         List<string> statusBits;
         SendRequest("#amx.status?", out statusBits);
         bool interlock = false;
         btn0 = false;
         btn1 = false;
         beacon = false;
         foreach (string status in statusBits)
         {
            string lowerStr = status.Trim().ToLower();
            if (lowerStr == "interlock") interlock = true;
            if (lowerStr == "interlock_btn0") btn0 = true;
            else if (lowerStr == "interlock_btn1") btn1 = true;
            else if (lowerStr == "interlock_beacon") beacon = true;
         }

         return interlock;
      }

      public override void WaitOnline()
      {
         int oldTimeout = serialPort.ReadTimeout;
         // A 1 s drain timeout, shorter than the BELRILIO300's 5 s. The old timeout is restored only
         // if Reset returns.
         serialPort.ReadTimeout = 1000;

		 // Clear buffer if open
		 try
		 {
			 // Logs and discards bytes until ReadByte throws. Any exception ends the loop,
			 // including the timeout after 1 s with no byte.
			 while (true)
			 {
				 byte datum = (byte)serialPort.ReadByte();
				 if (console != null) console.Log(datum);
			 }
		 }
		 catch (Exception) { }

         // When Reset returns false, BelrilioTimeoutException is thrown, but only after the old
         // timeout has been restored.
         bool success = Reset();

         serialPort.ReadTimeout = oldTimeout;

         if (!success)
            throw new BelrilioTimeoutException();
      }

      public void CheckInvTrip()
      {
         // Test for inverter trip
         string response;
         SendRequest("#dsp.invstatus?", out response);
         bool trip = false;
         bool interlock = false;
         // Both keywords are matched with a trailing space. A reply of "trip interlock " throws
         // DeltaTrippedException, "trip ok" throws DeltaInterlockException, and any reply without
         // "trip " returns normally whatever the interlock state.
         if (response.IndexOf("trip ") != -1) trip = true;
         if (response.IndexOf("interlock ") != -1) interlock = true;
         if (trip)
         {
            if (!interlock)
               throw new DeltaInterlockException();
            throw new DeltaTrippedException();
         }
      }

      protected override void MergeDefaultControlXml(ref XmlDocument doc, bool overwrite)
      {
         MergeDefaultXml(DefaultControlXmlFile, ref doc, overwrite);
      }

      /// <summary>
      /// Fills the SerialNumber resource format with the control-box label and the serial read from
      /// the device, so the same firmware check applies here.
      /// </summary>
      public string GetControlSerialString()
      {
         return String.Format(Properties.Resources.SerialNumber,
            Properties.Resources.SerialControlBox, GetControlBoxSerial());
      }

      /// <summary>
      /// Order matters: the platform defaults are saved before the Xvu reads, merges and rewrites
      /// its own calibration.
      /// </summary>
      public override void SaveDefaultXml()
      {
         base.SaveDefaultXml();
         xvu.SaveDefaultXml();
      }

      public string GetControlBoxSerial()
      {
         BelrilioIncompatibleException.Test(MinDeviceConfigVersion, this);
         string response;
         SendRequest("#sys.getserial?", out response);
         return response;
      }
      
      public void SetControlBoxSerial(string serial)
      {
         BelrilioIncompatibleException.Test(MinDeviceConfigVersion, this);
         string response;
         SendRequest("#sys.setserial=" + serial, out response);
      }

      public override List<string> GetSerialPorts()
      {
         List<string> ports = new List<string>();
         // Unlike the BELRILIO300, port names come from GetSilabsPortNames.
         GetSilabsPortNames(ref ports);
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

   public class DeltaInterlockException : NonFatalException
   {
      public override string Message
      {
         get
         {
            return Translate.T("Interlock lost.");
         }
      }
   }

   class DeltaTrippedException : NonFatalException
   {
      public override string Message
      {
         get
         {
            return Translate.T("Inverter tripped.");
         }
      }
   }
}
