/*
 * Declares cabinet action flags, a file callback signature taking a context, notification code and
 * two pointers, and abort, do or skip codes.
 */
using System;

namespace Belrilio.Parser
{
	enum SetupIterateCabinetAction : uint
	{
		Iterate = 0x00000000, Extract = 0x00000001, ExtractLocal = 0x00000002,
	}

	delegate uint PSP_FILE_CALLBACK(uint context, uint notification, IntPtr param1, IntPtr param2);

	enum FILEOP : uint
	{
		FILEOP_ABORT = 0x00000000, FILEOP_DOIT = 0x00000001, FILEOP_SKIP = 0x00000002,
	}
}
