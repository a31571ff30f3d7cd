/*
 * COM clients pass a callback as two native pointers, funcPtr and thisCall.
 */
using System;
using System.Runtime.InteropServices;

namespace MixFirmware
{
	[ComVisible(true)]
	public interface IFirmwareLog
	{
		void SetCallback(IntPtr funcPtr, IntPtr thisCall);
	}
}
