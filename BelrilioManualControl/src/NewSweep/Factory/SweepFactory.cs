/*
 * Keeps a static map from measurement type to creator, shared by all callers. AddCreator registers
 * the creator for a type or replaces the existing one, and GetCreator returns it, or null when
 * none is registered.
 */
using System.Collections.Generic;
using Belrilio.ManualControl.NewSweep.Factory.Creators;
using Belrilio300.DataTypes;

namespace Belrilio.ManualControl.NewSweep.Factory
{
    internal static class SweepFactory
    {
        private static Dictionary<MeasurementType, ISweepCreator> factoryLine = new Dictionary<MeasurementType, ISweepCreator>();

        internal static void AddCreator(MeasurementType type, ISweepCreator creator)
        {
            factoryLine[type] = creator;
        }

        internal static ISweepCreator GetCreator(MeasurementType type)
        {
            ISweepCreator creator = null;
            factoryLine.TryGetValue(type, out creator);

            return creator;
        }
    }
}
