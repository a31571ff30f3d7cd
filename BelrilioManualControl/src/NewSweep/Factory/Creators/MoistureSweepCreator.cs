/*
 * Reports CHARACTERISTICS as its measurement type and takes every other sweep creator behaviour
 * from DFRSweepCreator.
 */
using belrilio = Belrilio300.DataTypes;

namespace Belrilio.ManualControl.NewSweep.Factory.Creators
{
    internal class MoistureSweepCreator : DFRSweepCreator
    {
        public override belrilio.MeasurementType SweepType => belrilio.MeasurementType.CHARACTERISTICS;
    }
}
