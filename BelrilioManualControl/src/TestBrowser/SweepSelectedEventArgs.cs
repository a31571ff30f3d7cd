/*
 * Carries the file, the sweep and the chosen child when a sweep is selected.
 */
using System;
using Belrilio300.DataTypes;

namespace Belrilio.ManualControl.TestBrowser
{
    class SweepSelectedEventArgs : EventArgs
    {
        public BelrilioFile File { get; set; }
        public Sweep Sweep { get; set; }
        public SweepChild Child { get; set; }
    }

}
