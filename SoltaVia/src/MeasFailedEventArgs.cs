using System;


namespace SoltaVia
{
    //<summary>
    // Provides information of a raised error
    //</summary>
    public class MeasFailedEventArgs : EventArgs
    {

        //
        // The number of the error
        //
        public int ErrorNumber { get; internal set; }

        //
        // The short name of the error
        //
        public string ErrorName { get; internal set; }

        //
        // A more detailed message describing the error
        //
        public string ErrorInfo { get; internal set; }
    }
}
