/*
 * Builds DC moisture sweeps by letting the DC base create the sweep and its measure parts, then
 * setting the stop frequency to 0.100.
 */
using Belrilio300.DataTypes;

namespace Belrilio.ManualControl.NewSweep.Factory.Creators
{
    internal class DCMoistureSweepCreator : DCSweepCreator
    {
        public override MeasurementType SweepType
        {
            get { return MeasurementType.DCmoisture; }
        }

        public override Sweep CreateSweepInstance()
        {
            // The base has already built the measure parts here, but those parts read only
            // StopTime, so setting StopFrequency afterwards leaves them unchanged.
            Sweep instance = base.CreateSweepInstance();
            ((DCSettings)instance.Settings).StopFrequency = 0.100;

            return instance;
        }
    }
}
