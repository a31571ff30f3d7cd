using System;

namespace Belrilio.ManualControl.TestBrowser.Browser
{
    /// <summary>
    /// Event args for the Show Sweep Settings event within the Sweep class
    /// </summary>
    public class SweepSettingsEventArgs : EventArgs
    {
    }
}
