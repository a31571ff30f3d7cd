/*
 * Outcome categories for a shown message: success, warning or error.
 */
namespace Belrilio.ManualControl
{
    public enum TypeOfMessage
    {    
        Success,
        Warning,
        Error
    };
}
