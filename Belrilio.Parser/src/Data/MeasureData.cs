namespace Belrilio.Parser.Data
{
	/// <summary>
	/// The measurement of a whole file; the header properties belong to it.
	/// </summary>
	public class MeasureData : MeasureBase
	{
	}
}
