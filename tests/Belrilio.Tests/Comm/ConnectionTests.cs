/*
 * Exercises Connection against the simulator started by SimulatedInstrument: identity queries, NAK
 * errors, flash file storage and network lookup. The second class runs its own bare listener to
 * check how the link ends from either side. Each test in the first class gets a fresh simulator
 * and connection from the base constructor, and both are closed in Dispose.
 */
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Belrilio.Communication;
using Xunit;

namespace Belrilio.Tests.Comm
{
    /// <summary>
    /// Sharing the "Instrument" collection with ConnectionCloseTests keeps xUnit from running the
    /// two classes in parallel, because both bind loopback port 23.
    /// </summary>
    [Collection("Instrument")]
    public class ConnectionTests : SimulatedInstrument
    {
        [Fact]
        public void ConnectsAndIdentifiesAsThe200VoltUnitTheProgramChecks()
        {
            Assert.True(connection.IsConnected);
            Connection.IdnInfo idn = connection.GetIdnInfo();
            Assert.Equal("belrilio3", idn.os);
            // Both sides are parsed and compared with FirmwareVersion's == rather than as strings.
            Assert.True(FirmwareVersion.Parse(idn.build) == FirmwareVersion.Parse("2.1"));
            Assert.Equal("sim", idn.tag);
            Assert.False(connection.CheckIfBelrilio322());
            Assert.Equal(new[] { "SIM001" }, connection.SendQuestion("#sys.getserial?"));
        }

        [Fact]
        public void NakReplySurfacesAsCommandFailedExceptionWithItsInfo()
        {
            CommandFailedException e = Assert.Throws<CommandFailedException>(() => connection.SendQuestion("#sys.nosuch?"));
            // ErrorInfo is compared exactly, including its leading space and the quoted command
            // with its '#' prefix.
            Assert.Equal(" 1 UnknownCommand \"#sys.nosuch?\"", e.ErrorInfo);
            e = Assert.Throws<CommandFailedException>(() => connection.SendCommand("sys.nosuch"));
            // A command without '#' is echoed in the error text just as it was sent.
            Assert.Equal(" 1 UnknownCommand \"sys.nosuch\"", e.ErrorInfo);
        }

        [Fact]
        public void FlashFileWrittenAsBase64BlockIsReadBackAndChecked()
        {
            string xml = "<registry><unit name=\"Belrilio\">200 V</unit></registry>";
            // The XML has quotes and angle brackets, and all of them must come back unchanged from
            // slot 3.
            connection.WriteFlash(xml, 3);
            Assert.Equal(xml, connection.ReadFlash(3));
        }

        [Fact]
        public void LookupPointedAtLoopbackListsTheInstrumentOfTheFilteredKind()
        {
            // The probe goes out from each non-loopback interface; without one nothing is sent.
            if (ConnectionLookup.GetAllAddresses(IPAddress.Loopback).Length == 0)
                return;
            ConnectionLookup lookup = new ConnectionLookup(this, "127.0.0.1", 51966);
            ConnectionLookup.FoundUnit found = null;
            // The handler only records the unit; the loop below polls for it for at most 50 × 100
            // ms = 5 s.
            lookup.Added += unit => found = unit;
            // The filter string is the same "belrilio3" the simulator reports as idn.os.
            lookup.InstrumentFilter.Add("belrilio3");
            lookup.StartLookup();
            for (int i = 0; i < 50 && found == null; i++)
                Thread.Sleep(100);
            lookup.StopLookup();
            Assert.NotNull(found);
            Assert.Equal("SIM001", found.serial);
            Assert.Equal("127.0.0.1", found.Address.ToString());
        }
    }

    /// <summary>The instrument end of a link the program closes.</summary>
    [Collection("Instrument")]
    public class ConnectionCloseTests
    {
        [Fact]
        public void ClosingTheConnectionEndsTheLinkAtTheInstrument()
        {
            // This binds the port Connection dials. ReuseAddress lets it bind again soon after an
            // earlier test has released the port.
            TcpListener instrument = new TcpListener(IPAddress.Loopback, 23);
            instrument.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            instrument.Start();
            try
            {
                Connection connection = new Connection("127.0.0.1", Connection.ConnectionMedias.EthernetMedia);
                using (Socket link = instrument.AcceptSocket())
                {
                    connection.Close();
                    link.ReceiveTimeout = 5000;
                    // Receive returns 0 when the peer closes gracefully. The 5 s timeout turns a
                    // hang into a SocketException.
                    Assert.Equal(0, link.Receive(new byte[1]));
                }

                // A link the instrument closes ends the connection.
                connection = new Connection("127.0.0.1", Connection.ConnectionMedias.EthernetMedia);
                var closed = new ManualResetEvent(false);
                // ManualResetEvent lets the test wait for the event whatever thread raises it.
                connection.ConnectionClosed += c => closed.Set();
                using (Socket link = instrument.AcceptSocket())
                    link.Shutdown(SocketShutdown.Both);
                Assert.True(closed.WaitOne(5000));
                Assert.False(connection.IsConnected);
            }
            finally
            {
                instrument.Stop();
            }
        }
    }
}
