/*
 * Wraps one add-on unit of the instrument and addresses it by Name in "#<name>.<command>"
 * requests. It reads and sets the configuration code, serial number and climate readings. It also
 * reads and writes the calibration XML kept in the unit's memory. Calibration travels as Base64
 * with an MD5 line, and both directions compare that line with Md5.GetMD5 of the plain text.
 * SaveDefaultXml chains the steps: read the existing calibration, merge the default XML for the
 * configured type, and write the result back. Climate replies fill three ClimateData records and
 * throw XvuClimateCritException on a critical status.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Globalization;
using System.Text;
using System.Xml;
using MixHardware.Calbox;

namespace MixHardware
{
   public class Xvu : Mcu
   {
      /// <summary>
      /// Minimum firmware version that BelrilioIncompatibleException.Test checks before getconfig
      /// and the serial commands.
      /// </summary>
      private static Version MinDeviceConfigVersion = new Version(2, 0, 517);

      private const string DefaultHvuXmlFile = "DeltaHvu.xml";
      private const string DefaultCalboxXmlFile = "DeltaCalbox.xml";
      private const string DefaultVaxXmlFile = "BelrilioVax.xml";

      /// <summary>
      /// Codes the unit reports in hex; GetConfig accepts only these three values.
      /// </summary>
      public enum XvuConfig
      {
         DeltaHvu = 0xa0,
         DeltaCalbox = 0xa1,
         BelrilioVax = 0xa2
      }

      public enum ClimateStatus { Ok, Warn, Crit }
      public class ClimateData
      {
         public double Value { get; set; }
         public double Warn { get; set; }
         public double Crit { get; set; }
         public ClimateStatus Status { get; set; }

         public string Name { get; set; }
         public string LongName { get; set; }
         public string Unit { get; set; }
      }

      public Xvu(BelrilioPlatform instr, string name)
         : base(instr, name) { }

      /// <summary>
      /// The reply is parsed as base 16, so "a1" gives 161, which is DeltaCalbox. No-reply and
      /// version errors get their own UnknownCalboxException messages. Anything else inside the try
      /// becomes "not configured", including unknown codes, bad hex and other request errors. A
      /// failed firmware test is outside the try and propagates unchanged.
      /// </summary>
      public XvuConfig GetConfig()
      {
         BelrilioIncompatibleException.Test(MinDeviceConfigVersion, Instr);

         string ret;
         try
         {
            Instr.SendRequest("#" + Name + ".getconfig?", out ret);
            int configValue = Convert.ToInt32(ret, 16);
            switch (configValue)
            {
               case (int)XvuConfig.DeltaHvu:
                  return XvuConfig.DeltaHvu;
               case (int)XvuConfig.DeltaCalbox:
                  return XvuConfig.DeltaCalbox;
               case (int)XvuConfig.BelrilioVax:
                  return XvuConfig.BelrilioVax;
               default:
                  throw new Exception();
            }
         }
         catch (XvuNoReplyException)
         {
            throw new UnknownCalboxException(Translate.T("No HVU or calibration box found."));
         }
         catch (XvuVersionException)
         {
            throw new UnknownCalboxException(Translate.T("HVU or calibration box firmware is out of date."));
         }
         catch (Exception)
         {
            throw new UnknownCalboxException(Translate.T("HVU or calibration box has not been configured."));
         }
      }

      /// <summary>
      /// A null config throws before anything is sent. The code is written as lowercase hex, so
      /// BelrilioVax on a unit named "vax" sends "#vax.setconfig=0xa2".
      /// </summary>
      public void SetConfig(XvuConfig? config)
      {
         if (config == null)
            throw new UnknownCalboxException(Translate.T("Unable to set device configuration."));

         string request = string.Format("#" + Name + ".setconfig=0x{0:x}", (int)config.Value);
         Instr.SendRequest(request);
      }

      public string GetSerial()
      {
         BelrilioIncompatibleException.Test(MinDeviceConfigVersion, Instr);
         string response;
         // The request is not prefixed with Name, unlike the configuration and calibration
         // commands.
         Instr.SendRequest("#sys.getxvuserial?", out response);
         return response;
      }

      public void SetSerial(string serial)
      {
         BelrilioIncompatibleException.Test(MinDeviceConfigVersion, Instr);
         string response;
         Instr.SendRequest("#sys.setxvuserial=" + serial, out response);
      }

      /// <summary>
      /// GetConfig runs first, so an unconfigured or missing unit throws UnknownCalboxException
      /// before the serial number is requested.
      /// </summary>
      public string GetSerialString()
      {
         XvuConfig config = GetConfig();
         string calboxStr = string.Empty;
         if (config == XvuConfig.DeltaHvu)
            calboxStr = Properties.Resources.SerialHvu;
         else if (config == XvuConfig.DeltaCalbox)
            calboxStr = Properties.Resources.SerialCalBox;
         else if (config == XvuConfig.BelrilioVax)
            calboxStr = Properties.Resources.SerialVax;

         return String.Format(Properties.Resources.SerialNumber,
            calboxStr, GetSerial());
      }

      public string ReadCalibration()
      {
         List<string> calLines;

         // Check to make sure calibrated
         string eeCal;
         Instr.SendRequest("#" + Name + ".eesize?", out eeCal);
         // A reported size of zero throws a plain Exception. SaveDefaultXml catches it and starts
         // from an empty document.
         if (int.Parse(eeCal, CultureInfo.InvariantCulture.NumberFormat) == 0)
            throw new Exception();

         // The 30 s timeout covers the long multi-line memory dump.
         Instr.SendRequest("#" + Name + ".eeread?", out calLines, 30000);

         StringBuilder sb = new StringBuilder();
         bool foundMd5 = false;
         string eeMd5 = String.Empty;
         foreach (string line in calLines)
         {
            // The first line carries the checksum: "MD5: abc" yields "abc". Every later line is
            // calibration data.
            if (!foundMd5)
            {
               eeMd5 = line.Split(new string[] { "MD5:" },
                  StringSplitOptions.RemoveEmptyEntries)[0].Trim();
               foundMd5 = true;
            }
            else
            {
               // Used to handle truncated response (i.e. partially corrupted data)
               if (line.Contains("\0")) break;
               // Remove any blank lines
               if (line.Trim() != String.Empty)
                  sb.Append(line + "\r\n");
            }
         }

         // The kept lines, joined with CRLF, are decoded back to the XML text.
         string decCal = Base64.Decode(sb);

         // The parse only validates the text and its result is discarded. It runs before the
         // checksum test, so unreadable data reports "No calibration data found" rather than
         // ChecksumException.
         try
         {
            MemoryStream stream = new MemoryStream(Encoding.UTF8.GetBytes(decCal));
            new XmlDocument().Load(stream);
         }
         catch (Exception e)
         {
            throw new InvalidDataException(Translate.T("No calibration data found on device."), e);
         }

         if (eeMd5 != Md5.GetMD5(decCal))
            throw new ChecksumException();

         return decCal;
      }

      /// <summary>
      /// Serializes the document with tab indentation and CRLF line breaks, then passes the text to
      /// the string overload, which encodes and stores it.
      /// </summary>
      public void WriteCalibration(XmlDocument doc)
      {
         // Save cal and convert to string
         XmlWriterSettings xmlWriterSettings = new XmlWriterSettings();
         xmlWriterSettings.Indent = true;
         xmlWriterSettings.IndentChars = "\t";
         xmlWriterSettings.NewLineChars = "\r\n";
         xmlWriterSettings.NewLineHandling = NewLineHandling.Replace;
         xmlWriterSettings.Encoding = new UTF8Encoding(false);

         MemoryStream ms = new MemoryStream();
         XmlWriter xmlWriter = XmlWriter.Create(new StreamWriter(ms, Encoding.UTF8), xmlWriterSettings);
         doc.Save(xmlWriter);
         // Closing the writer flushes its buffered output into ms before ToArray reads it.
         xmlWriter.Close();
         WriteCalibration(new UTF8Encoding().GetString(ms.ToArray()));
      }

      public void WriteCalibration(string data)
      {
         string b64 = Base64.Encode(data);
         // A null or empty encoding is replaced by "====", so the write command always carries a
         // payload line.
         if (String.IsNullOrEmpty(b64)) b64 = "====";

         // Check to make sure calibration is not too big for memory
         string eeSize;
         Instr.SendRequest("#" + Name + ".eesize?", out eeSize);
         int size = int.Parse(eeSize, CultureInfo.InvariantCulture.NumberFormat);
         // The Base64 length, not the raw text length, must fit the size the unit reports. A
         // payload of 5000 characters on a unit reporting 4096 throws before anything is written.
         if (b64.Length > size)
            throw new Exception(Translate.T("Not enough memory on unit to store file. Try sending a smaller file."));

         StringBuilder sb = new StringBuilder();
         // The frame is the command, a carriage return, the payload, another carriage return, then
         // "%".
         sb.Append("#" + Name + ".eewrite");
         sb.Append("\r" + b64 + "\r");
         sb.Append("%");
         Instr.SendRequest(sb.ToString(), out eeSize, 30000);

         // Verify checksum
         string rxchk = eeSize.Split(new string[] {"MD5:"},
            StringSplitOptions.RemoveEmptyEntries)[0].Trim();
         // The checksum in the reply is compared with the MD5 of the original text, not of the
         // Base64 payload.
         if (rxchk != Md5.GetMD5(data)) throw new ChecksumException();
      }

      /// <summary>
      /// Any failure to read or parse the stored calibration leaves doc empty, so the defaults are
      /// merged into a fresh document with overwrite set. A failure in GetConfig or
      /// WriteCalibration propagates.
      /// </summary>
      public void SaveDefaultXml()
      {
         XmlDocument doc = new XmlDocument();
         try
         {
            string decCalData = ReadCalibration();
            MemoryStream stream = new MemoryStream(Encoding.UTF8.GetBytes(decCalData));
            doc = new XmlDocument();
            doc.Load(stream);
         }
         catch (Exception) { }

         XvuConfig config = GetConfig();
         if (config == XvuConfig.DeltaHvu)
            MergeDefaultHvuXml(ref doc, true);
         else if (config == XvuConfig.DeltaCalbox)
            MergeDefaultCalboxXml(ref doc, true);
         else if (config == XvuConfig.BelrilioVax)
            MergeDefaultVaxXml(ref doc, true);

         WriteCalibration(doc);
      }

      private void MergeDefaultHvuXml(ref XmlDocument doc, bool overwrite)
      {
         Instr.MergeDefaultXml(DefaultHvuXmlFile, ref doc, overwrite);
      }

      private void MergeDefaultCalboxXml(ref XmlDocument doc, bool overwrite)
      {
         Instr.MergeDefaultXml(DefaultCalboxXmlFile, ref doc, overwrite);
      }

      private void MergeDefaultVaxXml(ref XmlDocument doc, bool overwrite)
      {
         Instr.MergeDefaultXml(DefaultVaxXmlFile, ref doc, overwrite);
      }

      /// <summary>
      /// Name, label and unit are set before the request so ParseClimate can match keys and any
      /// exception message is readable. Each space-separated "key=value" token is offered to all
      /// three records. For example "temp=23.5 temp_warn=40 humid=45" sets temp.Value 23.5,
      /// temp.Warn 40 and humid.Value 45.
      /// </summary>
      public void ReadClimate(out ClimateData temp, out ClimateData humid, out ClimateData extTemp)
      {
         temp = new ClimateData {
            Name = "temp",
            LongName = "Divider",
            Unit = "°C"
         };
         humid = new ClimateData
         {
            Name = "humid",
            LongName = "Humidity",
            Unit = "% RH"
         };
         extTemp = new ClimateData
         {
            Name = "ttemp",
            LongName = "Transformer",
            Unit = "°C"
         };

         string response;
         Instr.SendRequest("#" + Name + ".climate?", out response);
         string[] climates = response.Split(' ');

         foreach (var climate in climates)
         {
            ParseClimate(climate, temp);
            ParseClimate(climate, humid);
            ParseClimate(climate, extTemp);
         }
      }

      /// <summary>
      /// Keys must equal Name, Name_warn, Name_crit or Name_status exactly, so "ttemp=30" sets only
      /// the transformer record and not "temp". A status other than warn or crit sets Ok.
      /// </summary>
      private void ParseClimate(string data, ClimateData climate)
      {
         string[] subdata = data.Split('=');
         if (subdata[0] == climate.Name)
         {
            climate.Value = double.Parse(subdata[1], CultureInfo.InvariantCulture.NumberFormat);
         }
         else if (subdata[0] == climate.Name + "_warn")
         {
            climate.Warn = double.Parse(subdata[1], CultureInfo.InvariantCulture.NumberFormat);
         }
         else if (subdata[0] == climate.Name + "_crit")
         {
            climate.Crit = double.Parse(subdata[1], CultureInfo.InvariantCulture.NumberFormat);
         }
         else if (subdata[0] == climate.Name + "_status")
         {
            if (subdata[1] == "warn")
               climate.Status = ClimateStatus.Warn;
            else if (subdata[1] == "crit")
            {
               climate.Status = ClimateStatus.Crit;
               // The throw ends ReadClimate, so any tokens after this one are not applied to any
               // record.
               throw new XvuClimateCritException(climate);
            }
            else
               climate.Status = ClimateStatus.Ok;
         }
      }
   }

   /// <summary>
   /// Message shows the label, value and unit and the critical limit to two decimals. Untranslated,
   /// a humidity reading of 81 against a limit of 80 reads "Climate data for Humidity 81.00 % RH is
   /// above critical limit 80.00 % RH."
   /// </summary>
   public class XvuClimateCritException : Exception
   {
      private Xvu.ClimateData climate;

      public XvuClimateCritException(Xvu.ClimateData climate)
      {
         this.climate = climate;
      }

      public override string Message
      {
         get
         {
            return String.Format(Translate.T("Climate data for {0} {1:0.00} {2} is above critical limit {3:0.00} {2}."),
               climate.LongName, climate.Value, climate.Unit, climate.Crit);
         }
      }
   }

   /// <summary>
   /// Created by McuPingException.TryThrow for CRBPing no-reply errors; GetConfig converts it to
   /// UnknownCalboxException.
   /// </summary>
   internal class XvuNoReplyException : McuNoReplyException
   {
      public XvuNoReplyException(string request, string error)
         : base(request, error) { }
   }

   internal class XvuVersionException : McuVersionException
   {
      public XvuVersionException(string request, string error)
         : base(request, error) { }
   }
}
