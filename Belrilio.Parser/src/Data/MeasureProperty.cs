namespace Belrilio.Parser.Data
{
	/// <summary>
	/// A named value of an element, in the section it was given for; quotes are removed.
	/// </summary>
	public class MeasureProperty
	{
		public string Section { get; set; }

		public string Name { get; set; }

		public string Value { get; set; }
	}
}
