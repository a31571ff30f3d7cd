// Stand-in for the PT100 temperature sensor (a device that is not here): serves its temperature
// over Modbus TCP on 127.0.0.1 until killed. Arguments: port=<n> (default 502) and T=<°C> for a
// fixed temperature (default: a room temperature drifting around 20 °C).
using System;
using System.Globalization;
using System.Net;
using System.Threading;

namespace PT100Simulator
{
    static class Program
    {
        static void Main(string[] args)
        {
            int port = 502;
            double? temperature = null;
            foreach (string arg in args)
            {
                if (arg.StartsWith("port="))
                    port = int.Parse(arg.Substring(5), CultureInfo.InvariantCulture);
                else if (arg.StartsWith("T="))
                    temperature = double.Parse(arg.Substring(2), CultureInfo.InvariantCulture);
            }
            using (PT100Sensor sensor = new PT100Sensor(IPAddress.Loopback, port, temperature))
            {
                Console.WriteLine("PT100 sensor on 127.0.0.1:{0}; register 0 (input and holding) holds the temperature in 0.1 °C", sensor.Port);
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
