using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Belrilio.Communication;
using InstrumentSimulator;

namespace Belrilio.Tests.Comm
{
    /// <summary>
    /// The simulated instrument on 127.0.0.1:23 (the port the program dials) measuring a 2.2 nF
    /// capacitance with 10 GOhm in parallel, and a connection to it, as the connect dialog makes it.
    /// </summary>
    public abstract class SimulatedInstrument : IDisposable
    {
        protected const double C = 2.2e-9, R = 1e10;
        private readonly Instrument instrument;
        protected readonly Connection connection;

        protected SimulatedInstrument()
        {
            // Another test run on this machine may hold the port for a while.
            for (int tries = 0; instrument == null; tries++)
            {
                try { instrument = new Instrument(IPAddress.Loopback, C, R); }
                catch (SocketException) when (tries < 60) { Thread.Sleep(1000); }
            }
            connection = new Connection("127.0.0.1", Connection.ConnectionMedias.EthernetMedia);
        }

        public void Dispose()
        {
            connection.Close();
            instrument.Dispose();
        }
    }
}
