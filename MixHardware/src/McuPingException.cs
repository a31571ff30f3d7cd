/*
 * Turns the error text of a failed request into a typed exception. When IsMatch accepts the text
 * for the AMX ping, the AMX exception types are used; when it accepts the CRB ping, the Xvu types
 * are used. The private overload then creates the no-reply or version type by reflection and
 * throws it. Text matching neither ping, or containing neither keyword, returns without throwing.
 */
using System;

namespace MixHardware
{ 
   public abstract class McuPingException : InstrExcException
   {
      protected enum McuExcType
      {
         NoReply,
         Version
      }

      private const string AmxPingStr = "AMXPing";
      private const string CrbPingStr = "CRBPing";

      protected McuPingException(string request, string error)
         : base(request, error) { }

      /// <summary>
      /// AMX is tested first, and a match there skips the CRB test.
      /// </summary>
      internal static void TryThrow(string request, string error)
      {
         if (IsMatch(ref error, AmxPingStr))
         {
            TryThrow(request, error, typeof(AmxNoReplyException),
               typeof(AmxVersionException));
            return;
         }

         if (IsMatch(ref error, CrbPingStr))
         {
            TryThrow(request, error, typeof(XvuNoReplyException),
               typeof(XvuVersionException));
            return;
         }
      }

      /// <summary>
      /// Matching ignores case, and "no reply" wins over "version". Each type passed in needs a
      /// public (string, string) constructor for Activator to build it from the argument array.
      /// </summary>
      private static void TryThrow(string request, string error,
         Type noReplyExc, Type versionExc)
      {
         if (error.ToLower().Contains("no reply"))
         {
            throw (Exception)Activator.CreateInstance(noReplyExc,
               new string[] { request, error });
         }
         if (error.ToLower().Contains("version"))
         {
            throw (Exception)Activator.CreateInstance(versionExc,
               new string[] { request, error });
         }
      }
   }
}
