namespace Belrilio.Parser
{
	/// <summary>
	/// One sequence stored in a zipped file.
	/// </summary>
	public interface IZipSequence
	{
	}
}
