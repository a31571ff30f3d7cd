// Stand-in for the firmware flashing wizard: flashing goes over USB to the instrument (a device,
// not here), so it says that it can't flash and reports failure.
using System;
using System.Windows.Forms;

namespace Belrilio.ManualControl
{
    public class BelrilioFirmwareWizard : InstrumentFirmwareWizard
    {
        public bool Show(IntPtr owner, string mediaAddress, string firmwarePath, bool silent, MixFirmware.FirmwareLog log)
        {
            if (!silent)
                MessageBox.Show(Translate.T("The firmware can't be replaced from this computer."), Translate.T("Firmware"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            return false;
        }
    }
}
