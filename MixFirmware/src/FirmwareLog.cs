/*
 * COM-visible holder whose SetCallback wraps a native function pointer and context in a
 * FirmwareConsole for forwarding log lines.
 */
using System;
using System.Runtime.InteropServices;

namespace MixFirmware
{
    [Guid("72FFD1ED-B7ED-4481-83EE-08F3AD2ECCEB")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class FirmwareLog : IFirmwareLog
    {
		/// <summary>
		/// Null until SetCallback or this setter assigns it.
		/// </summary>
		public FirmwareConsole Console { get; set; }
		public void SetCallback(IntPtr funcPtr, IntPtr thisCall)
		{
			Console = new FirmwareConsole(funcPtr, thisCall);
		}
    }
}
