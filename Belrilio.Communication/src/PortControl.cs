// Stand-in for the serial-port reader of the resistance meter (a device, not here): the meter
// never answers, so a read fails as a meter that gives no response does.
using System;

namespace Belrilio.Communication.Computer
{
    public class PortControl
    {
        private readonly string port;

        private PortControl(string port)
        {
            this.port = port;
        }

        public static PortControl GetPortControl(string port)
        {
            return new PortControl(port);
        }

        /// <summary>
        /// The resistance the meter on the port reports, as text.
        /// </summary>
        public string ReadResistance()
        {
            throw new TimeoutException("No resistance response on " + port + ".");
        }
    }
}
