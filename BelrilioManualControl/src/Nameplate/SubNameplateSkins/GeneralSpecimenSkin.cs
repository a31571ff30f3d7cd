/*
 * General specimen sub-nameplate view with a single Designation field.
 */
namespace Belrilio.ManualControl.Nameplate.SubNameplateSkins
{
    public class GeneralSpecimenSkin : SubNameplateFieldsSkin
    {
        public GeneralSpecimenSkin() : base("General Specimen", "Designation")
        {
        }
    }
}
