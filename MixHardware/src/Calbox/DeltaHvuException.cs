/*
 * Calibration box exception whose Message is always the translated HVU-not-detected text,
 * overriding any stored message.
 */
using MixHardware;

namespace MixHardware.Calbox
{
    class DeltaHvuException : CalibrationBoxException
    {
        public override string Message
        {
            get { return Translate.T("Delta High Voltage Unit not detected."); }
        }

        public DeltaHvuException()
        {
        }
    }
}
