/*
 * Defines small event-argument classes carrying a file, a mode flag or a measuring flag, plus a
 * static logger. The first Append picks an unused timestamped name under
 * Helpers.GetMyDocumentsPath, creates the file and keeps that name for later calls. Each line then
 * opens, appends to and closes the file.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Belrilio.Communication;
using Belrilio.ManualControl.ControlSkins;

namespace Belrilio.ManualControl
{
	class FileEventArgs : EventArgs
	{
		public Belrilio300.DataTypes.BelrilioFile File { get; set; }
	}
	class ModeChangedEventArgs : EventArgs
	{
		internal bool Mode { get; set; }
		internal ModeChangedEventArgs(bool mode)
		{
			Mode = mode;
		}
	}
	class MeasuringEventArgs : EventArgs
	{
		internal bool Measuring { get; set; }
		internal MeasuringEventArgs(bool measuring)
		{
			Measuring = measuring;
		}
	}

	public static class LogFile
	{
		/// <summary>
		/// Empty means no log file is chosen yet; Append fills it once.
		/// </summary>
		static string logFilename =  "";

		static string GenerateFilename()
		{
			return String.Format("Logging {0:G}.txt", DateTime.Now).Replace(':', '.');
		}

		static void CreateFile(string filename)
		{
			try
			{
				// Creating the folder first lets File.Create succeed in a new directory; any
				// failure is swallowed here.
				Directory.CreateDirectory(Path.GetDirectoryName(filename));
				File.Create(filename).Dispose();
			}
			catch { }
		}

		static void WriteString(string filename, string message)
		{
			if (!File.Exists(filename))
			{
				CreateFile(filename);
			}
			StreamWriter sw = File.AppendText(filename);
			// Closing in finally releases the file even if WriteLine throws, so the next append
			// can open it.
			try
			{
				sw.WriteLine(message);
			}
			finally
			{
				sw.Close();
			}
		}

		/// <summary>
		/// Tries run with count 1 (no suffix), then " - 2", " - 3", all with one captured
		/// timestamp.
		/// </summary>
		static string GenerateUniqueFilename(string location)
		{
			DateTime date = DateTime.Now;
			int count = 1;
			string parameter = "";
			while (parameter == "" || File.Exists(location + parameter))
			{
				if (count == 1)
				{
					parameter = String.Format("Logging {0:G}.txt", date).Replace(':', '.').Replace('/', '-');
				}
				else
				{
					parameter = String.Format("Logging {0:G} - {1}.txt", date, count).Replace(':', '.').Replace('/', '-');
				}
				count++;
			}
			return location + parameter;
		}

		internal static void Append(string sLogLine)
		{
			if (logFilename == "")
			{
				logFilename = GenerateUniqueFilename(Helpers.GetMyDocumentsPath());
				CreateFile(logFilename);
			}

			WriteString(logFilename, sLogLine);
		}
		private static FreqSweepSettingsControl myVar;
		public static FreqSweepSettingsControl FreqSweepSettingsControl
		{
			get { return myVar; }
			set { myVar = value; }
		}
	}
}
