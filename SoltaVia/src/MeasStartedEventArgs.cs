using System;

namespace SoltaVia
{
    //<summary>
    // Indicates that the measure instance has started.
    //</summary>
    public class MeasStartedEventArgs : EventArgs
    {
        //<summary>
        // The measurement data representation mode during measurement.
        //</summary>
        public Belrilio300.DataTypes.MeasureSettings.MeasureMethod Method { get; set; }

        //<summary>
        // Indicator of measurementpart for event "Prepared MeasurePoints".
        //</summary>
        public int MeasurePart { get; set; }

        //<summary>
        // The start-time.
        //</summary>
        public DateTime StartTime { get; set; }
    }
}
