/*
 * Gives the TipUp creator the same ISweepCreator shape as the other sweep creators, with
 * generation taking the sweep by ref alongside its sequence.
 */
using belrilio = Belrilio300.DataTypes;

namespace Belrilio.ManualControl.NewSweep.Factory.Creators
{
    internal class TipUpSweepCreator : ISweepCreator
    {
        public belrilio.MeasurementType SweepType
        {
            get => throw new System.NotImplementedException();
        }
        public belrilio.Sweep CreateSweepInstance()
        {
            throw new System.NotImplementedException();
        }

        public void GenerateSweep(ref belrilio.Sweep instance, belrilio.Sequence sequence)
        {
            throw new System.NotImplementedException();
        }

        public belrilio.Sweep CopySweep(belrilio.Sweep instance, belrilio.Sequence sequence)
        {
            throw new System.NotImplementedException();
        }
    }
}
