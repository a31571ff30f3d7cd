using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.IO.Ports;
using System.Threading;

namespace MixHardware
{
    /// <summary>
    /// .NET SerialPort class has the habbit to sometimes use a lot of time when opening a port.
    /// AsyncSerialPort will open a com port using a background worker and wait at most
    /// one second for it. If the port has not been opened by then, it is closed and a
    /// timeout exception is thrown.
    /// </summary>
    public class AsyncSerialPort : SerialPort
    {
        BackgroundWorker openWorker = new BackgroundWorker();
        Exception openException;
        object openLock = new Object();
        bool success;
        bool timedOut;

        public AsyncSerialPort(string portName, int baudRate, Parity parity, 
            int dataBits, StopBits stopBits)
            :base(portName, baudRate, parity, dataBits, stopBits)
        {}

        /// <summary>
        /// Rethrows any open error on the caller's thread; otherwise, if the port is not open
        /// within 1000 ms, closes it and throws BelrilioTimeoutException.
        /// </summary>
        public void OpenAsync()
        {
            openWorker.DoWork += new DoWorkEventHandler(openWorker_DoWork);
            openWorker.RunWorkerAsync();
            // Wait returns on Pulse or after 1000 ms, whichever comes first.
            lock (openLock)
            {
                Monitor.Wait(openLock, 1000);
                timedOut = !success;
            }
            if (openException != null)
                throw openException;
            // Success stays false both on timeout and when Open has not yet returned.
            if (timedOut)
            {
                Close();
                throw new BelrilioTimeoutException();
            }
        }

        /// <summary>
        /// Runs on the worker thread, so errors are stored for OpenAsync to rethrow instead of
        /// escaping here.
        /// </summary>
        public void openWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                Open();
                lock (openLock)
                {
                    success = true;
                    if (timedOut)
                        Close();
                }
            }
            catch (Exception ex)
            {
                this.openException = ex;
            }
            // Pulses only after the result fields are set, so the woken caller sees them.
            lock (openLock)
                Monitor.Pulse(openLock);
        }
    }
}
