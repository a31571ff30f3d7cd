using System;


namespace SoltaVia
{

    //<summary>
    // Indicates that the measure instance is aborting.
    //</summary>
    public class MeasAbortingEventArgs : EventArgs
    {
    }
}
