using System;

namespace SoltaVia
{
    //<summary>
    //Indicates that the measure instance has finished. This event is thrown when the keyword "NEW_METHOD" is sent.
    //</summary>
    public class MeasMethodEventArgs : EventArgs
    {
        //<summary>
        // The measurement data representation mode during measurement.
        //</summary>
        public Belrilio300.DataTypes.MeasureSettings.MeasureMethod Method { get; set; }

        //<summary>
        // Indicator of measurementpart for event "Measuring".
        //</summary>
        public int MeasurementPart { get; set; }

        //<summary>
        // Indicator for "Measuring"/"Mutmaßungsmessung".
        //</summary>
        public bool Running { get; set; }
    }
}
