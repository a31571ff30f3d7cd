using System;
using Belrilio300.DataTypes;

namespace Belrilio.ManualControl.NewSweep.Factory.Creators
{
    /// <summary>
    /// One creator for each MeasurementType, picked through SweepType.
    /// </summary>
    interface ISweepCreator
    {
        /// <summary>
        /// Return the Sweep Type that is created
        /// </summary>
        /// <returns>MeasurementType</returns>
        MeasurementType SweepType { get; }

        /// <summary>
        /// Returns a instance of the Sweep Type that is created
        /// </summary>
        /// <returns>Sweep</returns>
        Sweep CreateSweepInstance();

        /// <summary>
        /// Generates the Sweep from the sequence
        /// </summary>
        void GenerateSweep(ref Sweep instance, Sequence sequence);

        /// <summary>
        /// Creates a copy of the specified Sweep
        /// </summary>

        Sweep CopySweep(Sweep instance,Sequence sequence);
    }
}
