/*
 * Exposes two read-only revision strings, FpgaRev and SysRev, to COM clients.
 */
using System;
using System.Runtime.InteropServices;

namespace MixFirmware
{
	[ComVisible(true)]
	public interface IFirmwareFile
	{
		string FpgaRev { get; }
		string SysRev { get; }
	}
}
