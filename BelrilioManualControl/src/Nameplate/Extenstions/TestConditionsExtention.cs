using Belrilio300.DataTypes;

namespace Belrilio.ManualControl.Nameplate.Extenstions
{
    /// <summary>
    /// Temperatures, humidity, weather and tester of the sequence's test conditions.
    /// </summary>
    public class TestConditionsExtention : SweepExtention
    {
        protected override string[] DefaultSettings
        {
            get { return new[] { "TopOilTemp", "AirTemp", "RH", "Weather", "Tester" }; }
        }

        protected override object Target(Sequence sequence, Sweep sweep, bool create)
        {
            return sequence.TestConditions;
        }
    }
}
