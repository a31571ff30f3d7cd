/*
 * Rotating machine sub-nameplate view with a single Designation field.
 */
namespace Belrilio.ManualControl.Nameplate.SubNameplateSkins
{
    public class RotatingMachineSkin : SubNameplateFieldsSkin
    {
        public RotatingMachineSkin() : base("Rotating Machine", "Designation")
        {
        }
    }
}
