/*
 * Cable sub-nameplate view with a single Designation field.
 */
namespace Belrilio.ManualControl.Nameplate.SubNameplateSkins
{
    public class CableSkin : SubNameplateFieldsSkin
    {
        public CableSkin() : base("Cable", "Designation")
        {
        }
    }
}
