/*
 * Temperature source contract: configure, start, stop, and read monitor temperatures given a time
 * zero.
 */
using System;
using Belrilio300.DataTypes;

namespace Belrilio.ManualControl.ControlSkins.TemperatureDataSources
{
    public interface TemperatureDataSource
    {
        void Start();
        void Stop();
        void Setup(DataSourceSettings setup);
        MonitorTemperature[] GetTemperature(DateTime TimeZero);
    }
}
