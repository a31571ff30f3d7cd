using System;
using System.Runtime.InteropServices;

namespace MixFirmware
{
    [Guid("6EF8E7BD-C7A6-45DE-9AC7-FCEB97116494")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
	public class FirmwareReader : MixFirmware.IFirmwareReader
	{
		public IFirmwareFile CheckVersion([MarshalAs(UnmanagedType.BStr)] String archive)
		{
			// If no explicit file given by command line, use the default archive next to the program
			if (String.IsNullOrEmpty(archive))
				archive = AppDomain.CurrentDomain.BaseDirectory + Properties.Settings.Default.FirmwareArchive;

			// Checksum or version problems come out as IOException, and the archive is fully read
			// into memory before it is returned.
			return FirmwareFile.LoadZip(archive);
		}
	}
}
