namespace Belrilio.ManualControl.ControlSkins
{
    /// <summary>
    /// Class for DC measurement constants.
    /// </summary>
    public class DCConstants
    {
        /// <summary>
        /// Multiplier for DC measurement frequency.
        /// </summary>
        public const double DC_FREQUENCY_MULTIPLIER = 1.08;
    }
}
