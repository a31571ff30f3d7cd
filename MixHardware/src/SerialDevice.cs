/*
 * Base class for an instrument on one serial port. It holds the port name, the SerialPort that
 * derived classes set, and an optional console that logs every text written and every line read.
 * Equality and hashing go by Name, so two devices of the same model compare equal whatever port
 * they use.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
namespace MixHardware
{
   public abstract class SerialDevice
   {
      protected MixCommon.IConsole console;
      protected SerialPort serialPort;

      public abstract string Name { get; }

      public string PortName { get; protected set; }
      public string NewLine { get { return serialPort.NewLine; } }

      public SerialDevice(string portName, MixCommon.IConsole console)
      {
         // A null name becomes empty, so PortName is never null.
         if (String.IsNullOrEmpty(portName))
            PortName = String.Empty;
         else
            PortName = portName;

         this.console = console;
      }

      public abstract void Shutdown();
      public abstract bool Open();

      public abstract List<string> GetSerialPorts();

      protected void Write(string text)
      {
         if (console != null) console.Log(text.Trim());
         serialPort.Write(text);
      }

      protected void WriteLine(string text)
      {
         if (console != null) console.Log(text.Trim());
         // Ends the line with a carriage return alone rather than NewLine, while ReadLine waits
         // for serialPort.NewLine.
         serialPort.Write(text + "\r");
      }

      protected string ReadLine()
      {
         string line = String.Empty;

         line = serialPort.ReadLine();

         if (console != null) console.Log(line);

         return line;
      }

      /// <summary>
      /// Returns false instead of throwing when closing fails, including when serialPort is null.
      /// </summary>
      public virtual bool Close()
      {
         try
         {
            serialPort.Close();
            return true;
         }
         catch (Exception) { }
         return false;
      }

      public override bool Equals(object otherObj)
      {
         // Compares ToString results, which means Name, so a null otherObj throws.
         return this.ToString() == otherObj.ToString();
      }

      public override int GetHashCode()
      {
         return this.ToString().GetHashCode();
      }

      public override string ToString()
      {
         return this.Name;
      }
   }
}
