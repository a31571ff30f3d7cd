// Stand-in for the PT100 temperature sensor (a device that is not here): a Modbus TCP server
// whose input and holding registers all hold the temperature in tenths of a degree Celsius
// (signed). The temperature is the fixed one given, or a room temperature of 20 °C drifting by
// ±2 °C over an hour.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace PT100Simulator
{
    public class PT100Sensor : IDisposable
    {
        private readonly TcpListener listener;
        private readonly double? fixedTemperature;
        private readonly DateTime started = DateTime.Now;

        public PT100Sensor(IPAddress address, int port, double? temperature)
        {
            fixedTemperature = temperature;
            listener = new TcpListener(address, port);
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            new Thread(Accept) { IsBackground = true }.Start();
        }

        public int Port { get; private set; }

        public double Temperature
        {
            get { return fixedTemperature ?? 20.0 + 2.0 * Math.Sin(2 * Math.PI * (DateTime.Now - started).TotalSeconds / 3600.0); }
        }

        private void Accept()
        {
            try
            {
                while (true)
                {
                    TcpClient client = listener.AcceptTcpClient();
                    new Thread(() => Serve(client)) { IsBackground = true }.Start();
                }
            }
            catch (SocketException) { }
            catch (ObjectDisposedException) { }
        }

        private void Serve(TcpClient client)
        {
            using (client)
            using (NetworkStream stream = client.GetStream())
            {
                try
                {
                    byte[] header = new byte[7];
                    while (ReadExactly(stream, header))
                    {
                        byte[] pdu = new byte[((header[4] << 8) | header[5]) - 1];
                        if (!ReadExactly(stream, pdu))
                            return;
                        byte[] answer = Answer(pdu);
                        byte[] response = new byte[7 + answer.Length];
                        Array.Copy(header, response, 4);
                        response[4] = (byte)((answer.Length + 1) >> 8);
                        response[5] = (byte)(answer.Length + 1);
                        response[6] = header[6];
                        Array.Copy(answer, 0, response, 7, answer.Length);
                        stream.Write(response, 0, response.Length);
                    }
                }
                catch (IOException) { }
            }
        }

        private byte[] Answer(byte[] pdu)
        {
            byte function = pdu[0];
            if (function != 3 && function != 4)
                return new byte[] { (byte)(function | 0x80), 1 };
            // The start address in pdu[1] and pdu[2] is not read, and the quantity is not checked.
            // A Modbus server answers a quantity outside 1 to 125 with exception code 3. Here any
            // quantity is answered, and above 127 the one-byte count wraps.
            int quantity = (pdu[3] << 8) | pdu[4];
            short value = (short)Math.Round(Temperature * 10.0);
            byte[] answer = new byte[2 + 2 * quantity];
            answer[0] = function;
            answer[1] = (byte)(2 * quantity);
            for (int i = 0; i < quantity; i++)
            {
                answer[2 + 2 * i] = (byte)(value >> 8);
                answer[3 + 2 * i] = (byte)value;
            }
            return answer;
        }

        private static bool ReadExactly(Stream stream, byte[] buffer)
        {
            int read = 0;
            while (read < buffer.Length)
            {
                int n = stream.Read(buffer, read, buffer.Length - read);
                if (n == 0)
                    return false;
                read += n;
            }
            return true;
        }

        public void Dispose()
        {
            listener.Stop();
        }
    }
}
