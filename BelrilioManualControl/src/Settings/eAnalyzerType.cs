namespace Belrilio.ManualControl.Settings
{
    // Represent the type of control that is used
    /// <summary>
    /// The type of the control
    /// </summary>
    public enum eAnalyzerType
    {
        /// <summary>
        /// The Moisture Control
        /// </summary>
        Moisture,
        /// <summary>
        /// The Tan Delta Control
        /// </summary>
        DFat20C,
        /// <summary>
        /// The Power Factor Control
        /// </summary>
        PFat20C,
        /// <summary>
        /// The Oil Cond Control
        /// </summary>
        OilCondat20C,
        /// <summary>
        /// The Monitor Control
        /// </summary>
        Monitor
    };
}
