using Belrilio.Math;

namespace Belrilio.Parser.Data
{
	/// <summary>
	/// One point of a sweep: XValue is the frequency, YValue the complex value measured there.
	/// </summary>
	public class MeasurePoint
	{
		public double XValue { get; set; }

		public Complex YValue { get; set; }
	}
}
