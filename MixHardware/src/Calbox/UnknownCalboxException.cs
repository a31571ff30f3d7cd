/*
 * Exception carrying a caller-given message, which Message returns unchanged; the CheckDevice
 * methods throw it when the wrong device is connected.
 */
using System;

namespace MixHardware.Calbox
{
    public class UnknownCalboxException : Exception
    {
        string message;

        public override string Message
        {
            get { return message; }
        }

        public UnknownCalboxException(string message)
        {
            this.message = message;
        }
    }
}
