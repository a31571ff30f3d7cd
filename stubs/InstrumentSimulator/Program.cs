// Stand-in for the measuring instrument (a device that is not here): starts the simulated
// instrument on 127.0.0.1 and runs until killed. Arguments C=<farad> and R=<ohm> set the RC test
// object it measures (a capacitance with a parallel resistance).
using System;
using System.Globalization;
using System.Net;
using System.Threading;

namespace InstrumentSimulator
{
    static class Program
    {
        static void Main(string[] args)
        {
            double c = 1e-9, r = 1e10;
            foreach (string arg in args)
            {
                if (arg.StartsWith("C="))
                    c = double.Parse(arg.Substring(2), CultureInfo.InvariantCulture);
                else if (arg.StartsWith("R="))
                    r = double.Parse(arg.Substring(2), CultureInfo.InvariantCulture);
            }
            using (new Instrument(IPAddress.Loopback, c, r))
            {
                Console.WriteLine("Instrument simulator on 127.0.0.1:{0}, lookup on UDP {1}; test object C={2} F, R={3} ohm",
                    Instrument.TcpPort, Instrument.LookupPort, c, r);
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
