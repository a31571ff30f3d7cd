using System;

namespace SoltaVia
{
    //<summary>
    // Indicates that the measure instance has finished.
    //</summary>
    public class MeasFinishedEventArgs : EventArgs
    {
        //<summary>
        // If true, the measure instance was disconnected due to an error or explicit disconnection.
        //</summary>
        public bool Disconnected { get; set; }
    }
}
