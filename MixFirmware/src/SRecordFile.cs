using System;
using System.Globalization;
using System.IO;
using System.Text;

namespace MixFirmware
{
	static class SRecordFile
	{
		/// <summary>
		/// True when every non-blank line is a Motorola S-record ("S", type digit, byte count,
		/// address, data, checksum in hex) whose count and checksum are right, and there is at
		/// least one. The stream is left open, back at the position it had.
		/// </summary>
		public static bool IsValid(Stream stream)
		{
			long start = stream.Position;
			int records = 0;
			bool valid = true;
			using (StreamReader reader = new StreamReader(stream, Encoding.ASCII, false, 1024, true))
			{
				string line;
				while (valid && (line = reader.ReadLine()) != null)
				{
					line = line.Trim();
					if (line.Length == 0)
						continue;
					valid = IsValidRecord(line);
					records++;
				}
			}
			stream.Position = start;
			return valid && records > 0;
		}

		private static bool IsValidRecord(string line)
		{
			if (line.Length < 6 || line.Length % 2 != 0 || line[0] != 'S' || !Char.IsDigit(line[1]))
				return false;
			int sum = 0;
			for (int i = 2; i < line.Length; i += 2)
			{
				int value;
				if (!Int32.TryParse(line.Substring(i, 2), NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out value))
					return false;
				sum += value;
			}
			// The count covers address, data and checksum; the checksum makes the low byte of the
			// sum of all bytes after the type 0xFF.
			int count = Int32.Parse(line.Substring(2, 2), NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture);
			return count == (line.Length - 4) / 2 && (sum & 0xFF) == 0xFF;
		}
	}
}
