/*
 * Exception whose Message falls back to the TaskException resource text when the base message is
 * null.
 */
using System;

namespace MixHardware
{
   public class NonFatalException : Exception
   {
      public override string Message
      {
         get
         {
            if (base.Message == null)
            {
               return Properties.Resources.TaskException;
            }
            return base.Message;
         }
      }

      public NonFatalException()
      {
      }

      public NonFatalException(string message) : base(message)
      {
      }
   }
}
