using System;

namespace Belrilio.ManualControl.TestBrowser.Browser
{
    /// <summary>
    /// Sweep Channel event args
    /// </summary>
    public class SweepChannelEventArgs : EventArgs
    {
        /// <summary>
        /// Gets or sets the channel
        /// </summary>
        public Int32 Channel { get; set; }

        /// <summary>
        /// Gets or sets the checked state
        /// </summary>
        public Boolean Checked { get; set; }
    }
}
