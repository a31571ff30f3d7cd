using System;

namespace SoltaVia
{
    //<summary>
    // Event arguments for the event requesting init-hookup data.
    //</summary>
    public class MeasInitHookupEventArgs : EventArgs
    {
        //<summary>
        // The init-hookup data.
        //</summary>
        public MeasInitHookupData[] data { get; set; }
    }
}
