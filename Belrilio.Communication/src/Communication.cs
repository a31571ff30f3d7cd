/*
 * Finds serial ports that may have a Belrilio attached and opens connections to them.
 * QueryConnections gathers port names from the FTDI and Silicon Labs driver entries in the
 * registry. It keeps only the names that SerialPort also reports and that can actually be opened.
 * OpenConnection builds a serial Connection, which connects in its constructor, and can confirm
 * the link with an #idn? command.
 */
namespace Belrilio.Communication
{
	using System;
    using System.Collections.Generic;
    using System.IO.Ports;
    using Microsoft.Win32;
	using Gettext;
	using Newtonsoft.Json;


	/// <summary>
	/// Operations on Belrilio 3.2 connections.
	/// </summary>
	public class Communication
    {
        internal static List<string> GetFTDIPortNames()
        {
            // Use new registry lookup method.
            List<string> ports = new List<string>();
            // Each FTDI device subkey holds its COM name under "0000\Device Parameters", and a
            // device without one is skipped. A missing FTDIBUS key makes GetSubKeyNames fail, so
            // the list comes back empty.
            RegistryKey rk = Registry.LocalMachine.OpenSubKey(@"SYSTEM\CurrentControlSet\Enum\FTDIBUS");
            try
            {
                foreach (string device in rk.GetSubKeyNames())
                {
                    try
                    {
                        RegistryKey rDevice = rk.OpenSubKey(device + @"\0000\Device Parameters");
                        ports.Add((string)rDevice.GetValue("PortName"));
                    }
                    catch (Exception) { }
                }
            }
            catch (Exception) { }
            return ports;
        }

        protected static List<string> GetSilabsPortNames()
        {
            RegistryKey key = Registry.LocalMachine.OpenSubKey(@"HARDWARE\DEVICEMAP\SERIALCOMM");
            List<string> ports = new List<string>();
            try
            {
                foreach (string value in key.GetValueNames())
                {
                    try
                    {
						// Only values whose name starts with the Silabser device path are taken,
						// and the value data is the COM port name.
						if (value.StartsWith(@"\Device\Silabser"))
                            ports.Add((string)key.GetValue(value));
                    }
                    catch (Exception) { }
                }
            }
            catch (Exception) { }
            return ports;
        }


        public static string[] QueryConnections()
        {
            // Get list of serial ports and also evaluate if they are candidates for having an Belrilio connected.
            HashSet<string> list = new HashSet<string>();
            string[] ports = SerialPort.GetPortNames();
            List<string> idaxports = new List<string>();
            idaxports.AddRange(GetFTDIPortNames());
			idaxports.AddRange(GetSilabsPortNames());
            foreach (string port in ports)
            {
                foreach (string idaxport in idaxports)
                {
                    if (idaxport == port)
                    {
                        SerialPort p = new SerialPort();
                        try
                        {
                            p.WriteTimeout = 50;
                            p.ReadTimeout = 50;
                            p.PortName = idaxport;
                            p.Open();
                            // A port is kept only once Open succeeds. The HashSet drops a name
                            // that appears in both driver lists or twice in GetPortNames.
                            list.Add(idaxport);
                        }
                        catch
                        {
                        }
                        try
                        {
                            // Close is tried even after a failed Open, so a port opened by the
                            // probe is released again.
                            p.Close();
                        }
                        catch
                        {
                        }
                    }
                }
            }
            return new List<string>(list).ToArray();
        }

        public static Connection OpenConnection(string port, bool verify)
        {
            try
            {
                Connection conn = new Connection(port, Connection.ConnectionMedias.SerialPortMedia);
                // SendCommand returns false without throwing when not connected, so its result
                // is checked here.
                if (verify && !conn.SendCommand("#idn?"))
                    return null;
                return conn;
            }
            catch
            {
                // Any exception from the constructor or the verification, such as a timeout or NAK
                // on #idn?, gives null.
                return null;
            }
        }

    }
}
