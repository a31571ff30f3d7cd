/*
 * Implements ISweepCreator with all four members throwing NotImplementedException, so any call on
 * an instance of this class raises that exception. This includes the SweepType getter, so even
 * reading the type to use as a registry key throws.
 */
using Belrilio300.DataTypes;

namespace Belrilio.ManualControl.NewSweep.Factory.Creators
{
    class ExcitationSweepCreator : ISweepCreator
    {
        #region ISweepCreator Members

        public MeasurementType SweepType
        {
            get
            {
                throw new System.NotImplementedException();
            }
        }

        public Sweep CreateSweepInstance()
        {
            throw new System.NotImplementedException();
        }

        public void GenerateSweep(ref Sweep instance, Sequence sequence)
        {
            throw new System.NotImplementedException();
        }

        public Sweep CopySweep(Sweep instance, Sequence sequence)
        {
            throw new System.NotImplementedException();
        }

        #endregion
    }
}
