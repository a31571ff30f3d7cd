/*
 * TCP transport to an instrument on port 23. Connect starts a background reader thread that relays
 * received bytes until mTerminate is set. Any receive or send failure closes the medium, which
 * raises MediaClosed.
 */
using System.Text;
using System.Net.Sockets;
using System.Threading;

namespace Belrilio.Communication
{
    class EthernetMedia : ConnectionMedia
    {
        Socket mSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.IP);
        bool mTerminate = false;

        public EthernetMedia()
        {
        }

         
        public override bool Connect(string mediaAddress)
        {
            try
            {
                mTerminate = false;
                // mTerminate is cleared before connecting so that the reader started by a later
                // Connect does not exit at once.
                mSocket.Connect(mediaAddress, 23);
            }
            catch
            {
                return false;
            }

            Thread thread = new Thread(new ThreadStart(Reader));
            thread.IsBackground = true;
            thread.Start();

            return true;
        }

        void Reader()
        {
            byte[] buffer = new byte[1000];

            while (!mTerminate)
            {
                int nbytes = 0;
                try
                {
                    // Blocks until data arrives; Close's Shutdown ends the wait with either zero
                    // bytes or an exception, and both paths lead back to the loop test.
                    nbytes = mSocket.Receive(buffer);
                }
                catch
                {
                    Close();
                    continue;
                }
                if (nbytes == 0)
                {
                    // A close started here has set mTerminate already; only a close by the
                    // instrument is closed from this side.
                    if (!mTerminate)
                        Close();
                    continue;
                }
                RelayDataReceived(buffer, nbytes);
            }
        }


        public override void Write(string message)
        {
            // The string overload drops the message silently when disconnected, while the byte
            // overload throws IOException. In both, a send failure closes the medium instead of
            // throwing.
            if (!mSocket.Connected)
                return;

            byte[] data = Encoding.ASCII.GetBytes(message);

            try
            {
                mSocket.Send(data, data.Length, SocketFlags.None);
            }
            catch
            {
                Close();

            }
        }
        public override void Write(byte[] data, int length)
        {
            if (!mSocket.Connected)
                throw new System.IO.IOException("Not connected.");
            try
            {
                mSocket.Send(data, length, SocketFlags.None);
            }
            catch
            {
                Close();
            }
        }

        public override bool IsConnected
        {
            get
            {
                return mSocket.Connected;
            }
        }

        /// <summary>
        /// MediaClosed is raised on every call, whether or not the socket was still connected.
        /// Shutdown wakes the reader's blocked receive; Disconnect(true) keeps the socket usable
        /// for a later Connect.
        /// </summary>
        public override void Close()
        {
            mTerminate = true;
            if (mSocket.Connected)
            {
                mSocket.Shutdown(SocketShutdown.Both);
                mSocket.Disconnect(true);
            }

            RelayClosed();
        }
    }
}
