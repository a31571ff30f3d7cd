/*
 * Holds one calibration point: its names, nominal and measured values, optional limits and a mux
 * number. Out links the gate to another gate object, as DeltaCalbox does for R1 to R4; the
 * nullable limits stay null unless set.
 */
using System;
using MixHardware.Calbox;
using MixHardware;

namespace MixHardware.Calbox
{
    public class CalboxGate : IHardwareGate
    {
        public string Name { get; set; }
        public string LongName { get; set; }
        public double Value { get; set; }
        public double NominalValue { get; set; }
        public double? MinValue { get; set; }
        public double? MaxValue { get; set; }
        public double? Range { get; set; }
        public int MuxGate { get; set; }
        public CalboxGate Out { get; set; }
    }
}
