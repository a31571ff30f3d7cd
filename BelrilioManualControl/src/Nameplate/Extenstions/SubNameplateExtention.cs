using System.Linq;
using Belrilio300.DataTypes;

namespace Belrilio.ManualControl.Nameplate.Extenstions
{
    /// <summary>
    /// Fills the sub-nameplate keyed by the extension's name, adding it to the nameplate when
    /// missing.
    /// </summary>
    public class SubNameplateExtention : SweepExtention
    {
        /// <summary>
        /// The text properties of the sub-nameplate type the extension is named after.
        /// </summary>
        protected override string[] DefaultSettings
        {
            get
            {
                return KnownTypes.Types.Where(t => t.Name == Definition.Name).SelectMany(t => t.GetProperties())
                    .Where(p => p.PropertyType == typeof(string) && p.CanWrite).Select(p => p.Name).ToArray();
            }
        }

        protected override object Target(Sequence sequence, Sweep sweep, bool create)
        {
            Belrilio300.DataTypes.Nameplate nameplate = sequence.TestObject.Nameplate;
            SubNameplate sub = nameplate.GetSubNameplate(Definition.Name);
            if (sub == null && create)
            {
                sub = (SubNameplate)AppCore.application.CreateSubNameplate(Definition.Name);
                sub.Nameplate = nameplate;
                nameplate.SubNameplates.Add(Definition.Name, sub);
            }
            return sub;
        }
    }
}
