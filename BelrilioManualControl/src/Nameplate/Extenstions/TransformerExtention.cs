/*
 * A sub-nameplate extension that adds nothing to SubNameplateExtention.
 */
namespace Belrilio.ManualControl.Nameplate.Extenstions
{
    public class TransformerExtention : SubNameplateExtention
    {
    }
}
