/*
 * Event argument types: one carries a single connection flag, and the other carries an optional
 * sweep, a tag and a stop request for offline measurements, starting with no sweep and no stop
 * requested.
 */
using System;
using System.IO.Ports;
using Belrilio.Communication;
using Belrilio.Controls;
using System.Windows.Forms;
using Belrilio300.DataTypes;

namespace Belrilio.ManualControl
{
    public class ConnectionChangedArgs : EventArgs
    {
        public bool value;

        public ConnectionChangedArgs(bool v)
        {
            this.value = v;
        }
    }

    public class OfflineMeasurementArgs : EventArgs
    {

        public bool StopMeasurement { get; set; }
        public string Tag { get; set; }
        public Sweep Sweep { get; set; }

        public OfflineMeasurementArgs()
        {
            this.Sweep = null;
            this.StopMeasurement = false;
        }

    }
}
