using System;
using System.IO;

namespace Belrilio.ManualControl {
    public static class Logger {

        #region Private Fields

        /// <summary>
        /// Fixed at first use of the class; dots replace colons, which Windows file names disallow.
        /// </summary>
        private static string filename = Helpers.GetMyDocumentsPath()
 + @"\Logging\" + string.Format("{0:yyyy-MM-dd HH.mm.ss}", DateTime.Now) + ".txt";

        #endregion Private Fields


        #region Public Methods
        /// <summary>
        /// Logs a string message to the given file, or to the default log file created under the documents folder's Logging directory, one file per session.
        /// </summary>
        public static void Log(string logLine, string file = null) {
            if (!ManualControl.Settings.Settings.LogToFile)
                return;
            // Any failure is swallowed, so logging never throws to the caller.
            try {
                // This succeeds when the folder already exists.
                Directory.CreateDirectory(Path.GetDirectoryName(file ?? filename));

                StreamWriter sw = File.AppendText(file ?? filename);
                sw.WriteLine(logLine);
                sw.Flush();
                sw.Close();
                sw.Dispose();
            } catch { }
        }

        #endregion Public Methods
    }
}
