/*
 * Abstract transport beneath a connection. Subclasses implement connect, close and write for one
 * medium. They report incoming bytes and closure through RelayDataReceived and RelayClosed, which
 * raise the events only when a handler is attached.
 */
namespace Belrilio.Communication
{
    abstract class ConnectionMedia
    {
        public event MediaClosed MediaClosed;
        public event MediaDataReceived MediaDataReceived;

        protected void RelayClosed()
        {
            if (MediaClosed != null)
            {
                MediaClosed(this);
            }
        }

        protected void RelayDataReceived(byte[] buffer, int length)
        {
            if (MediaDataReceived != null)
            {
                MediaDataReceived(buffer, length);
            }
        }

        public abstract bool Connect(string mediaAddress);
        public abstract void Close();

        public abstract void Write(string message);
        public abstract void Write(byte[] data, int length);

        public abstract bool IsConnected { get; }

    }
}
