/*
 * Transformer sub-nameplate view with ten fields, from Designation to Frequency, in that order.
 */
namespace Belrilio.ManualControl.Nameplate.SubNameplateSkins
{
    public class TransformerSkin : SubNameplateFieldsSkin
    {
        public TransformerSkin() : base("Transformer", "Designation", "Manufacturer", "Type", "Serial", "Year",
            "Voltage", "MVA", "VectorGroup", "CoolingClass", "Frequency")
        {
        }
    }
}
