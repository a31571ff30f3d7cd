namespace Belrilio.ManualControl
{
    /// <summary>
    /// Describes priority of the message being logged
    /// </summary>
    public enum Level {
        /// <summary>
        /// Ordered from most to least severe; reordering changes any comparisons made by value.
        /// </summary>
        Critical,
        Error,
        Warning,
        Info,
        Verbose,
        Debug
    }
}
