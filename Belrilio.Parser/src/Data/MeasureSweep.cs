namespace Belrilio.Parser.Data
{
	/// <summary>
	/// One curve of the data section; the label comes from its 'sweeplabel' property.
	/// </summary>
	public class MeasureSweep : MeasureBase
	{
		public string Label { get; set; }

		public MeasurePoint[] Points { get; set; }

		public MeasureSweep()
		{
			Label = "";
			Points = new MeasurePoint[0];
		}
	}
}
