namespace SoltaVia
{
    //<summary>
    // Describes the Measurement-capabilities
    //</summary>
    public class MeasCapabilities
    {

        /// <summary>
        /// Plain settable count; no range check, so zero or negative values pass through.
        /// </summary>
        public int ElectrometerCount { set; get; }
    
    }

}
