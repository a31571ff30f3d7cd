using System.Collections.Generic;

namespace Belrilio.Parser
{
	/// <summary>
	/// The sequences stored in a zipped file.
	/// </summary>
	public interface IZipSequences : IEnumerable<IZipSequence>
	{
	}
}
