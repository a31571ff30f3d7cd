using System.Collections.Generic;

namespace Belrilio.Parser
{
	/// <summary>
	/// Indexer only; no count or enumerator is exposed, so callers cannot tell how many files were
	/// added.
	/// </summary>
	public class DiranaFileCollection
	{
		private List<DiranaFile> files = new List<DiranaFile>();
		public DiranaFile this[int index]
		{
			get { return files[index]; }
			set { files[index] = value; }
		}

		/// <summary>
		/// May receive null, because ParseDocument returns null when required nodes are missing.
		/// </summary>
		internal void Add(DiranaFile diranaFile)
		{
			files.Add(diranaFile);
		}
	}
}
