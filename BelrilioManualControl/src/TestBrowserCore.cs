using System;
using Belrilio.ManualControl.TestBrowser;

namespace Belrilio.ManualControl
{
    /// <summary>
    /// The test browser's controller and the selection and channel events of all its nodes.
    /// </summary>
    internal class TestBrowserCore
    {
        public BrowserController browserController { get; set; }

        public event EventHandler<TestBrowser.SweepSelectedEventArgs> SweepSelectedEvent;
        public event EventHandler<ChannelCheckedEventArgs> ChannelCheckedEvent;

        /// <summary>
        /// Forwards the node's events to this object's events and returns the forwarders.
        /// </summary>
        public void Publish(NodeController node, out EventHandler<ChannelCheckedEventArgs> channelChecked, out EventHandler<TestBrowser.SweepSelectedEventArgs> sweepSelected)
        {
            channelChecked = (s, e) => ChannelCheckedEvent?.Invoke(s, e);
            sweepSelected = (s, e) => SweepSelectedEvent?.Invoke(s, e);
            node.ChannelCheckedEvent += channelChecked;
            node.SweepSelectedEvent += sweepSelected;
        }
    }
}
