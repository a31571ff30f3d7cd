/*
 * Exception type that carries only a message and adds no state.
 */
namespace Belrilio.ManualControl.ControlSkins
{
    using System;

    class NotStartableException : Exception
    {
        public NotStartableException(String message) : base(message)
        { }
    }
}
