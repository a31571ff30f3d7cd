namespace Belrilio.ManualControl
{
    /// <summary>
    /// Is a delegate, used to check the state of hardware
    /// </summary>

    internal delegate void StateChecker(ref bool state);
}
