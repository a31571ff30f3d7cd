/*
 * Flips an On flag every 500 ms on a Windows Forms timer and invalidates the owner each time. The
 * owner reads On while painting. Enabling creates the timer, and disabling disposes it and resets
 * On to false.
 */
using System.Windows.Forms;

namespace Belrilio.Controls
{
    /// <summary>
    /// Half-second on/off phase for the flashing text and borders; the owner is redrawn at each
    /// change.
    /// </summary>
    internal class Blinker
    {
        private readonly Control mOwner;
        private Timer mTimer;

        public Blinker(Control owner)
        {
            mOwner = owner;
        }

        public bool On { get; private set; }

        public bool Enabled
        {
            get { return mTimer != null; }
            set
            {
                // Setting the current state again does nothing, so no second timer is started.
                if (value == Enabled)
                    return;
                if (value)
                {
                    mTimer = new Timer();
                    mTimer.Interval = 500;
                    mTimer.Tick += delegate
                    {
                        if (mOwner.IsDisposed)
                        {
                            // A disposed owner turns the blinker off from inside its own tick.
                            Enabled = false;
                            return;
                        }
                        On = !On;
                        mOwner.Invalidate();
                    };
                    mTimer.Start();
                }
                else
                {
                    mTimer.Dispose();
                    mTimer = null;
                    // Reset so a stopped owner is drawn in its normal colours.
                    On = false;
                }
                // Redraws at once on both start and stop, not only at the next tick.
                mOwner.Invalidate();
            }
        }
    }
}
