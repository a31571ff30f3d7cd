/*
 * Times one labelled section with a stopwatch and prints its ticks and milliseconds; the stopwatch
 * is never reset, so successive Start/Stop pairs add up.
 */
using System.Diagnostics;

namespace Belrilio.ManualControl {
	class ExecutionTime {
		Stopwatch stw;
		string mLabel;

		public ExecutionTime() {
			stw = new Stopwatch();
		}

		public void Start(string label) {
			mLabel = label;
			stw.Start();
		}

		public void Stop() {
			stw.Stop();
			System.Console.WriteLine("Ticks: " + stw.ElapsedTicks.ToString() + " mS: " + stw.ElapsedMilliseconds.ToString() + " - " + mLabel);
			mLabel = "";
		}
	}
}
