/*
 * Reads a temperature from a Modbus TCP device for a temperature data source. QuerxPT100Setup
 * holds the host, port, register address, register kind and scaling. Setup must receive one before
 * Start or GetTemperature is called, because both use it. Each GetTemperature call opens its own
 * connection, reads one register, scales it and returns a single sample timed from the caller's
 * start time, then disconnects.
 */
using System;

namespace Belrilio.ManualControl.ControlSkins.TemperatureDataSources
{
    public class QuerxPT100Setup : DataSourceSettings
    {
        public enum RegisterRange { Input, Holding }
        public string Hostname { get; set; }
        public int Port { get; set; }
        public int Offset { get; set; }
        public double Multiplier { get; set; }
        public double Additive { get; set; }
        public RegisterRange Register { get; set; }
    }

    class QuerxPT100 : TemperatureDataSource
    {
        /// <summary>
        /// Only one register is read, so GetTemperature uses element 0 of the result.
        /// </summary>
        static readonly int ReadRegisterCount = 1;

        private QuerxPT100Setup DataSourceSetup { get; set; }

        public void Start()
        {

            // Connects and disconnects at once, keeping no client open between calls.
            var Client = new EasyModbus.ModbusClient(DataSourceSetup.Hostname, DataSourceSetup.Port);
            Client.Connect();
            Client.Disconnect();
        }


        public void Stop()
        {
        }


        public void Setup (DataSourceSettings setup)
        {
            // The cast throws InvalidCastException for any other settings type.
            DataSourceSetup = (QuerxPT100Setup)setup;
        }

        public Belrilio300.DataTypes.MonitorTemperature[] GetTemperature(DateTime TimeZero)
        {
            EasyModbus.ModbusClient Client = null;
            try
            {
                Client = new EasyModbus.ModbusClient(DataSourceSetup.Hostname, DataSourceSetup.Port);
                Client.Connect();
                int[] Register = null;
                switch (DataSourceSetup.Register)
                {
                    case QuerxPT100Setup.RegisterRange.Input:
                        Register = Client.ReadInputRegisters(DataSourceSetup.Offset, ReadRegisterCount);
                        break;
                    case QuerxPT100Setup.RegisterRange.Holding:
                        Register = Client.ReadHoldingRegisters(DataSourceSetup.Offset, ReadRegisterCount);
                        break;
                }
                // The additive is applied before the multiplier, e.g. raw 215, Additive 5,
                // Multiplier 0.1 gives (215 + 5) * 0.1 = 22.
                double Temperature = (Register[0] + DataSourceSetup.Additive) * DataSourceSetup.Multiplier;
                return new Belrilio300.DataTypes.MonitorTemperature[]
                {
                    new Belrilio300.DataTypes.MonitorTemperature()
                    {
                        // Milliseconds elapsed since TimeZero on the local clock.
                        Time = (DateTime.Now - TimeZero).TotalMilliseconds,
                        Temperature = Temperature
                    }
                };
            }
            finally
            {
                // Client stays null only if the constructor threw; otherwise the client
                // disconnects even when a read throws, and the exception still propagates.
                if (Client != null)
                {
                    Client.Disconnect();
                }
            }
        }
    }
}
