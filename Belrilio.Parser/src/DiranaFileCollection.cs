using System.Collections.Generic;

namespace Belrilio.Parser
{
	public class DiranaFileCollection
	{
		private List<DiranaFile> files = new List<DiranaFile>();
		public DiranaFile this[int index]
		{
			get { return files[index]; }
			set { files[index] = value; }
		}

		public int Count
		{
			get { return files.Count; }
		}

		/// <summary>
		/// Enables foreach over the files in the order they were added.
		/// </summary>
		public IEnumerator<DiranaFile> GetEnumerator()
		{
			return files.GetEnumerator();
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
