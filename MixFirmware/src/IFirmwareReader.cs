/*
 * COM clients pass archive as a BSTR; CheckVersion returns an IFirmwareFile.
 */
using System;
using System.Runtime.InteropServices;

namespace MixFirmware
{
	[ComVisible(true)]
	public interface IFirmwareReader
	{
		IFirmwareFile CheckVersion([MarshalAs(UnmanagedType.BStr)] String archive);
	}
}
