/*
 * Handles NAK error text that starts with "EXCEPTION": it cuts that prefix, trims the rest, and
 * passes it to McuPingException.TryThrow. Error text without the prefix is ignored.
 */
using System;

namespace MixHardware
{
    public abstract class InstrExcException : BelrilioNakException
    {
        const string ExceptionStr = "EXCEPTION";
        
        protected InstrExcException(string request, string error) : base(request, error) { }

        /// <summary>
        /// Returns false and leaves error unchanged when the prefix is missing. On a match, error
        /// becomes the trimmed remainder.
        /// </summary>
        protected static bool IsMatch(ref string error, string prefix)
        {
            if (!error.StartsWith(prefix))
            {
                return false;
            }
            RemovePrefix(ref error, prefix);
            return true;
        }

        static void RemovePrefix(ref string error, string prefix)
        {
            error = error.Substring(prefix.Length).Trim();
        }

        internal static void TryThrow(string request, string error) {
            if (!(IsMatch(ref error, ExceptionStr)))
                return;

            McuPingException.TryThrow(request, error);

        }
    }
    
}
