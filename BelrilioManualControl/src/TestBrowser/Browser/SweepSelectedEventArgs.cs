using System;

namespace Belrilio.ManualControl.TestBrowser.Browser
{
    /// <summary>
    /// Event args for the SweepSelected event
    /// </summary>
    public class SweepSelectedEventArgs : EventArgs
    {
    }
}
