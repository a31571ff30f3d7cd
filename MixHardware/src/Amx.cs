/*
 * Declares an Mcu subclass built from a BelrilioPlatform and a name, plus version and no-reply
 * exceptions that hand request and error text to their Mcu base types.
 */
using Microsoft.Win32;
using System.IO.Ports;

namespace MixHardware
{
    public class Amx : Mcu
    {
        public Amx(BelrilioPlatform instr, string name) : base(instr, name) { }
    }

    class AmxVersionException : McuVersionException
    {
        public AmxVersionException(string request, string error)
            : base(request, error)
        {
            
        }
    }

    class AmxNoReplyException : McuNoReplyException
    {
        public AmxNoReplyException(string request, string error)
            : base(request, error)
        {
            
        }
    }
}
