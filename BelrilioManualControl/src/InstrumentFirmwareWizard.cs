using System;

namespace Belrilio.ManualControl
{
    /// <summary>
    /// Replaces the instrument's firmware through the media address; true when it succeeded.
    /// </summary>
    public interface InstrumentFirmwareWizard
    {
        bool Show(IntPtr owner, string mediaAddress, string firmwarePath, bool silent, MixFirmware.FirmwareLog log);
    }
}
