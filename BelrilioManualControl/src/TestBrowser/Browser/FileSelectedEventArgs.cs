using System;

namespace Belrilio.ManualControl.TestBrowser.Browser
{
    /// <summary>
    /// File selected event args
    /// </summary>
    public class FileSelectedEventArgs : EventArgs
    {
    }
}
