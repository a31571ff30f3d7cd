/*
 * Event handler signature carrying the sender and the changed measurement object.
 */
using Belrilio300.DataTypes;

namespace Belrilio.ManualControl
{
    public delegate void MeasurementObjectChanged(object sender, MeasurementObject testObject);
}
