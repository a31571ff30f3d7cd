using System;

namespace SoltaVia
{
    //<summary>
    // Describes current measurement.
    //</summary>
    public class MeasInfoEventArgs : EventArgs
    {
        //<summary>
        // Indicator of measurementpart for event "Measuring".
        //</summary>
        public int MeasurementPart { get; set; }

        //<summary>
        // The measurement configuration of the measure point.
        //</summary>
        public Belrilio300.DataTypes.MeasureSettings.Configuration Config { get; set; }

        //<summary>
        // Holds the number of samples being sampled.
        //</summary>
        public double RemainSamples { get; set; }

        //<summary>
        // Holds the number of samples being sampled.
        //</summary>
        public double TotalSamples { get; set; }

        //<summary>
        // Holds the amplitude with witch the measurement was done.
        //</summary>
        public double Amplitude { get; set; }

        //<summary>
        // Holds the frequency with witch the measurement was done.
        //</summary>
        public double Frequency { get; set; }

        //<summary>
        // Holds the electrometervoltage of Channel 0 with witch the measurement was done.
        //</summary>
        public double VoltageChannel0 { get; set; }

        //<summary>
        // Holds the electrometervoltage of Channel 2 with witch the measurement was done.
        //</summary>
        public double VoltageChannel2 { get; set; }

        //<summary>
        // Holds the electrometercurrent of channel 1 with witch the measurement was done.
        //</summary>
        public double CurrentChannel1 { get; set; }

        //<summary>
        // Holds the electrometercurrent of channel 3 with witch the measurement was done.
        //</summary>
        public double CurrentChannel3 { get; set; }

        //<summary>
        // Holds the Gainsetting of Electrometer1 with witch the measurement was done.
        //</summary>
        public MeasureGain EM1Gain { get; set; }

        //<summary>
        // Holds the Gainsetting of Electrometer2 with witch the measurement was done.
        //</summary>
        public MeasureGain EM2Gain { get; set; }
        
    }
}
