/*
 * Binds the general fields to the sequence's test-object nameplate itself.
 */
using Belrilio300.DataTypes;

namespace Belrilio.ManualControl.Nameplate.Extenstions
{
    /// <summary>
    /// Company, division, location and notes of the nameplate.
    /// </summary>
    public class GeneralExtention : SweepExtention
    {
        protected override string[] DefaultSettings
        {
            get { return new[] { "Company", "Division", "Location", "Notes" }; }
        }

        protected override object Target(Sequence sequence, Sweep sweep, bool create)
        {
            // The nameplate is returned whatever create is, so this extension never adds an
            // object.
            return sequence.TestObject.Nameplate;
        }
    }
}
