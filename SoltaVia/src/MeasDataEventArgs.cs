using System;

namespace SoltaVia
{
    //<summary>
    // Event arguments for the event notifying measurement data.
    //</summary>
    public class MeasDataEventArgs : EventArgs
    {
        //<summary>
        // The measured data.
        //</summary>
        public Belrilio300.DataTypes.MeasPoint[] MeasPoint { get; set; }
    }

}
