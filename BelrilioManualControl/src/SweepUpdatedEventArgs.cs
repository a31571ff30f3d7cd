/*
 * Event data that carries a BelrilioFile and a Sweep to sweep-update handlers; both properties are
 * public get/set with no validation.
 */
using System;
using Belrilio300.DataTypes;

namespace Belrilio.ManualControl
{
    class SweepUpdatedEventArgs: EventArgs
    {
        #region Properties

        #region File

        public BelrilioFile File { get; set;}

        #endregion File

        #region Sweep

        public Belrilio300.DataTypes.Sweep Sweep { get; set;}

        #endregion Sweep

        #endregion
    }
}
