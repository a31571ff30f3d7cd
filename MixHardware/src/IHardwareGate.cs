using System;

namespace MixHardware
{
    /// <summary>
    /// Marks one gate (reference element) of a piece of hardware.
    /// </summary>
    public interface IHardwareGate
    {
    }
}
