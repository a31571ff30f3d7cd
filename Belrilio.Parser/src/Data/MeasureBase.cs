namespace Belrilio.Parser.Data
{
	/// <summary>
	/// An element of the data section that properties can be attached to, known by its name.
	/// </summary>
	public abstract class MeasureBase
	{
		public string Name { get; set; }
	}
}
