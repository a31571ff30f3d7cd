/*
 * Event data whose Cancel flag a handler sets to stop the action.
 */
using System;

namespace Belrilio.Controls
{
    public class CancelableEventArgs : EventArgs
    {
        public bool Cancel { get; set; }
    }
}
