/*
 * Serial-port transport. The port is configured once for 8 data bits, no parity, one stop bit and
 * RTS handshaking, and received bytes are relayed from the SerialPort's DataReceived event. Any
 * ErrorReceived closes the port and raises MediaClosed.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Threading;

namespace Belrilio.Communication
{
    class SerialPortMedia : ConnectionMedia
    {
        SerialPort mSerialPort = new SerialPort();
        public SerialPortMedia()
        {
            mSerialPort.DataReceived += new SerialDataReceivedEventHandler(DataReceived);
            mSerialPort.ErrorReceived += new SerialErrorReceivedEventHandler(ErrorReceived);
            mSerialPort.Parity = Parity.None;
            mSerialPort.RtsEnable = true;
            mSerialPort.DtrEnable = true;
            mSerialPort.Handshake = Handshake.RequestToSend;
            mSerialPort.DataBits = 8;
            mSerialPort.BaudRate = 921600;
            mSerialPort.StopBits = StopBits.One;
        }

        public override bool Connect(string mediaAddress)
        {
            mSerialPort.PortName = mediaAddress;
            try
            {
                // An ArgumentOutOfRangeException here is handled by retrying at 115200 baud after
                // a one-second pause. The lower rate stays set for later Connect calls on this
                // instance.
                mSerialPort.Open();
            }
            catch (ArgumentOutOfRangeException)
            {
                mSerialPort.BaudRate = 115200;
                try
                {
                    Thread.Sleep(1000);
                    mSerialPort.Open();
                }
                catch
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }


            return true;
            
        }

        public override void Write(string message)
        {
            // It might through en exception
            mSerialPort.Write(message);
        }

        public override void Write(byte[] buffer, int length)
        {
            // It might through en exception
            mSerialPort.Write(buffer, 0, length);
        }

        public override void Close()
        {
            mSerialPort.Close();
            RelayClosed();
        }

        public override bool IsConnected
        {
            get
            {
                return mSerialPort.IsOpen;
            }
        }

        /// <summary>
        /// Drains all buffered input into chunks of at most 1024 bytes while holding the port lock.
        /// It then releases the lock and relays the chunks in arrival order, so handlers never run
        /// under the lock. If a read throws, the chunks already collected are still relayed.
        /// </summary>
        void DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            int nbytes = 0;
            List<byte[]> bytesList = new List<byte[]>();
            try
            {
                lock (mSerialPort)
                {
                    int original = mSerialPort.ReadTimeout;
                    // A ReadTimeout of 0 keeps Read from waiting; the loop reads only while
                    // BytesToRead reports data.
                    mSerialPort.ReadTimeout = 0;
                    while (mSerialPort.BytesToRead > 0)
                    {
                        byte[] buffer = new byte[1024];
                        nbytes = mSerialPort.Read(buffer, 0, buffer.Length);
                        if (nbytes > 0)
                        {
                            Array.Resize<byte>(ref buffer, nbytes);
                            bytesList.Add(buffer);
                        }                        
                    }
                    mSerialPort.ReadTimeout = original;
                }
            }
            catch(Exception )
            {
            }
            foreach (byte[] buffer in bytesList)
            {
                RelayDataReceived(buffer, buffer.Length);
            }
        }

        void ErrorReceived(object sender, SerialErrorReceivedEventArgs e)
        {
            Close();
        }
    }
}
