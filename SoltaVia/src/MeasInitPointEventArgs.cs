using System;

namespace SoltaVia
{
    //
    // Event arguments for the event requesting init-points-data.
    //
    public class MeasInitPointEventArgs : EventArgs
    {
        //
        // The init-point data.
        //
        public MeasInitPointData[] points { get; set; }
    }
}
