using System;

namespace MixCommon
{
	/// <summary>
	/// A log sink for the serial devices: whole lines, or single bytes as they arrive.
	/// </summary>
	public interface IConsole
	{
		void Log(string line);
		void Log(byte b);
	}
}
