/*
 * Runs the full DFR creator flow; because that code reads the virtual SweepType, the sweeps it
 * creates are typed ITC1.
 */
using Belrilio300.DataTypes;

namespace Belrilio.ManualControl.NewSweep.Factory.Creators
{
    internal class ITC1SweepCreator : DFRSweepCreator
    {
        #region Properties

        public override MeasurementType SweepType
        {
            get { return MeasurementType.ITC1; }
        }

        #endregion
    }
}
