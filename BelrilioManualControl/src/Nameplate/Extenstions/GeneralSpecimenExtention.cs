/*
 * Adds no members; fills the sub-nameplate named by its definition.
 */
namespace Belrilio.ManualControl.Nameplate.Extenstions
{
    public class GeneralSpecimenExtention : SubNameplateExtention
    {
    }
}
