using System;
using System.IO;

namespace MixCommon
{
	/// <summary>
	/// The folders shared by all users for calibration data and logs.
	/// </summary>
	public static class MixPath
	{
		/// <summary>
		/// Ends with a separator, so a file name can be appended directly.
		/// </summary>
		public static string CommonDataDirectory
		{
			get
			{
				return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "MixControl")
					+ Path.DirectorySeparatorChar;
			}
		}

		public static string LogDirectory
		{
			get { return CommonDataDirectory + "Log"; }
		}
	}
}
