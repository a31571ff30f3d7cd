/*
 * Version-mismatch branch of the ping errors, carrying request and error text.
 */
using System.IO.Ports;

namespace MixHardware
{
   public class McuVersionException : McuPingException
   {
      public McuVersionException(string request, string error)
         : base(request, error) { }
   }
}
