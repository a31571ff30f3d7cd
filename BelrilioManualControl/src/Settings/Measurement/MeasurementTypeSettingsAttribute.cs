using System;
using Belrilio300.DataTypes;

namespace Belrilio.ManualControl.Settings.Measurement
{
    /// <summary>
    /// Names a measurement type whose sweeps a settings panel edits; a panel may name several.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class MeasurementTypeSettingsAttribute : Attribute
    {
        public MeasurementTypeSettingsAttribute(MeasurementType type)
        {
            Type = type;
        }

        public MeasurementType Type { get; private set; }
    }
}
