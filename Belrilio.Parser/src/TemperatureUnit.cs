/*
 * Temperature scales, with Celsius as the zero default value.
 */
namespace Belrilio.Parser
{
    public enum TemperatureUnit
    {
        Celsius = 0,
        Fahrenheit,
        Kelvin
    }
}
