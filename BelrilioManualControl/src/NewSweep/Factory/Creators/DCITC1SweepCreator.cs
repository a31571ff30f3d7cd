/*
 * Behaves as the DC creator except that it reports DCITC1, which the base puts on new sweeps and
 * their children.
 */
using Belrilio300.DataTypes;

namespace Belrilio.ManualControl.NewSweep.Factory.Creators
{
    internal class DCITC1SweepCreator : DCSweepCreator
    {
        public override MeasurementType SweepType
        {
            get { return MeasurementType.DCITC1; }
        }
    }
}
