/*
 * Holds one measurement sweep: text metadata, a plot color and a list of FDS points that pair a
 * frequency with a complex value. The parser fills the list with AddFdsComplexC and then calls
 * SortFdsData, after which indexing and enumeration run in ascending frequency.
 */
using System;
using System.Collections.Generic;
using System.Drawing;


namespace Belrilio.Parser
{
	public class DiranaSweep
	{
		public class DiranaFdsPoint : IComparable<DiranaFdsPoint>
		{
			public double Frequency { get; set; }

			public Belrilio.Math.Complex ComplexC { get; set; }

			/// <summary>
			/// Orders by Frequency only, so points with the same frequency may end up in either
			/// order after List.Sort.
			/// </summary>
			public int CompareTo(DiranaFdsPoint other)
			{
				return Frequency.CompareTo(other.Frequency);
			}
		}

		public Color Color { get; set; }

		public string Name { get; set; }

		public string Capacitance { get; set; }
		public string Mode { get; set; }

		public string Date { get; set; }
		public string Comments { get; set; }
		public string Serial { get; set; }
		public string SoftwareSerial { get; set; }
		public string Tester { get; set; }

		private List<DiranaFdsPoint> points = new List<DiranaFdsPoint>();

		public DiranaSweep(string name)
		{
			Name = name;
		}

		public DiranaFdsPoint this[int index]
		{
			get { return points[index]; }
			internal set { points[index] = value; }
		}

		internal void AddFdsComplexC(Belrilio.Math.Complex ComplexC, double nFrequency)
		{
			points.Add(new DiranaFdsPoint() { ComplexC = ComplexC, Frequency = nFrequency });
		}

		internal void SortFdsData()
		{
			points.Sort();
		}

		public IEnumerator<DiranaFdsPoint> GetEnumerator()
		{
			return (IEnumerator<DiranaFdsPoint>)points.GetEnumerator();
		}
	}
}
