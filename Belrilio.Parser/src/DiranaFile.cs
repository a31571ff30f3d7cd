/*
 * Holds the sweeps parsed from one XML part of a package, in the order the parser added them; only
 * the parser can add, while callers index or enumerate.
 */
using System.Collections.Generic;

namespace Belrilio.Parser
{
	public class DiranaFile
	{
		private string filename;
		private List<DiranaSweep> sweeps = new List<DiranaSweep>();
		public DiranaFile(string filename)
		{
			this.filename = filename;
		}

		public DiranaSweep this[int index]
		{
			get { return sweeps[index]; }
			set { sweeps[index] = value; }
		}

		internal void AddDiranaSweep(DiranaSweep diranaSweep)
		{
			sweeps.Add(diranaSweep);
		}

		public IEnumerator<DiranaSweep> GetEnumerator()
		{
			return (IEnumerator<DiranaSweep>)sweeps.GetEnumerator();
		}
	}
}
