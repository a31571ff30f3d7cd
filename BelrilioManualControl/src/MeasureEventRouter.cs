/*
 * Forwards the five measurement events of a connection handler through its own events of the same
 * types, passing sender and arguments unchanged. Screens can subscribe before Initialize is
 * called. Start and finish set the application's Measuring flag before forwarding, so subscribers
 * already see it updated. Each Initialize call adds one more set of forwarding handlers.
 */
using System;
using SoltaVia;

namespace Belrilio.ManualControl
{
    /// <summary>
    /// Re-raises the measurement events of the connection handler, so screens can subscribe
    /// before a connection exists.
    /// </summary>
    internal class MeasureEventRouter
    {
        public event EventHandler<MeasStartedEventArgs> MeasStartedEvent;
        public event EventHandler<MeasFinishedEventArgs> MeasFinishedEvent;
        public event EventHandler<MeasFailedEventArgs> MeasFailedEvent;
        public event EventHandler<MeasInfoEventArgs> MeasInfoEvent;
        public event EventHandler<MeasMethodEventArgs> MeasMethodEvent;

        public void Initialize(ConnectionHandler handler)
        {
            handler.MeasStartedEvent += (s, e) =>
            {
                AppCore.application.Measuring = true;
                MeasStartedEvent?.Invoke(s, e);
            };
            handler.MeasFinishedEvent += (s, e) =>
            {
                AppCore.application.Measuring = false;
                MeasFinishedEvent?.Invoke(s, e);
            };
            handler.MeasFailedEvent += (s, e) => MeasFailedEvent?.Invoke(s, e);
            handler.MeasInfoEvent += (s, e) => MeasInfoEvent?.Invoke(s, e);
            handler.MeasMethodEvent += (s, e) => MeasMethodEvent?.Invoke(s, e);
        }
    }
}
