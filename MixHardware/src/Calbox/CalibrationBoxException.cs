/*
 * Exception whose Message comes from a stored field instead of the base class. The parameterless
 * form uses the translated "not detected" text, and the other form takes the text as given.
 */
using System;
using MixHardware;

namespace MixHardware.Calbox
{
    public class CalibrationBoxException : Exception
    {
        string message;

        public override string Message
        {
            get { return message; }
        }

        public CalibrationBoxException()
        {
            message = Translate.T("Calibration box not detected.");
        }

        public CalibrationBoxException(string message)
        {
            this.message = message;
        }
    }
}
