/*
 * Defines the XML shape of the conversion table and loads it into, or saves it from, a static list
 * read by the detector handler. A Convertion names its test objects and holds Detectors, which
 * pick token lines by variable and value. Each detector carries Assign entries that set the test
 * mode, auto test-mode label maps, sequence test conditions or nameplate fields. The XmlInclude
 * attributes on Assign and Detector let the serializer read and write their derived types inside
 * the arrays.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;

namespace Belrilio.ManualControl.FileConvert
{
	[XmlInclude(typeof(TestModeAutoAssign)), XmlInclude(typeof(TestModeAssign)), XmlInclude(typeof(NameplateAssign)), XmlInclude(typeof(SequenceAssign)), XmlRoot]
	public class Assign
	{
	}

	[XmlRoot]
	public class TestModeAssign : Assign
	{
		[XmlAttribute("mode")]
		public string Mode
		{
			get;
			set;
		}
	}

	[XmlRoot]
	public class TestModeMap
	{
		/// <summary>
		/// Case is ignored unless the attribute turns it off, because the constructor sets true.
		/// </summary>
		[XmlAttribute("igoreCase")]
		public bool IgnoreCase
		{
			get;
			set;
		}

		[XmlAttribute("label")]
		public string Label
		{
			get;
			set;
		}

		[XmlIgnore]
		public string[] Labels
		{
			get
			{
				// Split on commas with no trimming, so "A, B" gives " B" with a leading space; a
				// missing label attribute makes this throw.
				return Label.Split(',');
			}
		}

		[XmlAttribute("mode")]
		public string TestMode
		{
			get;
			set;
		}

		public TestModeMap()
		{
			this.IgnoreCase = true;
		}
	}

	[XmlRoot]
	public class TestModeAutoAssign : Assign
	{
		[XmlAttribute("default")]
		public string Default
		{
			get;
			set;
		}

		[XmlArray]
		public TestModeMap[] ModeMap
		{
			get;
			set;
		}
	}

	[XmlRoot]
	public class SequenceAssign : Assign
	{
		[XmlAttribute("section")]
		public SequenceSection Section
		{
			get;
			set;
		}

		[XmlAttribute("parameter")]
		public string Parameter
		{
			get;
			set;
		}
	}

	[XmlRoot]
	public class NameplateAssign : Assign
	{
		[XmlAttribute("nameplate")]
		public string SubNameplate
		{
			get;
			set;
		}

		[XmlAttribute("parameter")]
		public string Parameter
		{
			get;
			set;
		}
	}

	[XmlInclude(typeof(DetectorString)), XmlInclude(typeof(DetectorStringCopy)), XmlRoot]
	public class Detector
	{
		[XmlAttribute("func")]
		public DetectFunction Function
		{
			get;
			set;
		}
	}

	[XmlRoot]
	public class DetectorString : Detector
	{
		[XmlAttribute("type")]
		public DetectorType Type
		{
			get;
			set;
		}

		[XmlAttribute("obj")]
		public string Object
		{
			get;
			set;
		}

		[XmlIgnore]
		public string[] Objects
		{
			get
			{
				// HandleDirective checks Object for empty before reading this list.
				return Object.Split(',');
			}
		}

		[XmlAttribute("var")]
		public string Variable
		{
			get;
			set;
		}

		/// <summary>
		/// aIndex locates the variable name token and bIndex the value token; the handler checks
		/// both against the line length before use.
		/// </summary>
		[XmlAttribute("aIndex")]
		public int VariableIndex
		{
			get;
			set;
		}

		[XmlAttribute("bIndex")]
		public int ValueIndex
		{
			get;
			set;
		}

		[XmlAttribute("value")]
		public string Value
		{
			get;
			set;
		}

		/// <summary>
		/// When true, a match adds objects to the handler's collected list; false by default.
		/// </summary>
		[XmlAttribute("objectCriteria")]
		public bool AddObject
		{
			get;
			set;
		}

		[XmlArray]
		public Assign[] Assigns
		{
			get;
			set;
		}

		protected DetectorString()
		{
			this.AddObject = false;
		}
	}

	[XmlRoot]
	public class DetectorStringCopy : Detector
	{
		[XmlAttribute("type")]
		public DetectorType Type
		{
			get;
			set;
		}

		[XmlAttribute("var")]
		public string Variable
		{
			get;
			set;
		}

		[XmlAttribute("aIndex")]
		public int VariableIndex
		{
			get;
			set;
		}

		[XmlAttribute("bIndex")]
		public int ValueIndex
		{
			get;
			set;
		}

		[XmlArray]
		public Assign[] Assigns
		{
			get;
			set;
		}
	}

	[XmlRoot]
	public class ParameterMapping
	{
		[XmlAttribute("type")]
		public string Type
		{
			get;
			set;
		}
	}

	[XmlRoot]
	public class Convertion
	{
		[XmlAttribute("object")]
		public string TestObject
		{
			get;
			set;
		}

		[XmlIgnore]
		public string[] TestObjects
		{
			// An empty object attribute gives a single empty element, which the handler treats as
			// applying to every file.
			get { return TestObject.Split(','); }
		}

		[XmlArray]
		public Detector[] Detectors
		{
			get;
			set;
		}

		[XmlArray]
		public ParameterMapping[] Mappings
		{
			get;
			set;
		}
	}

	[XmlRoot]
	public class ConvertionCollection
	{
		[XmlArray]
		public Convertion[] Collection
		{
			get;
			set;
		}	
	}

	public static class ConvertionTable
	{
		/// <summary>
		/// Shared by every handler; LoadTable appends, so loading the same file twice doubles every
		/// entry.
		/// </summary>
		public static List<Convertion> ConversionTable = new List<Convertion>();

		public static bool LoadTable(String filename)
		{
			try
			{
				XmlSerializer xs = new XmlSerializer(typeof(ConvertionCollection));

				using (System.IO.FileStream fs = new System.IO.FileStream(filename, System.IO.FileMode.Open, System.IO.FileAccess.Read))
				using (XmlReader reader = XmlReader.Create(fs, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null }))
				{
					ConvertionCollection collection = xs.Deserialize(reader) as ConvertionCollection;
					ConversionTable.AddRange(collection.Collection);
				}
			}
			catch
			{
				// Any failure, such as a missing file or a malformed document, returns false;
				// entries are added only after deserializing succeeds.
				return false;
			}

			return true;
		}

		public static void SaveTable(String filename)
		{
			XmlSerializer xs = new XmlSerializer(typeof(ConvertionCollection));

			// FileMode.Create replaces an existing file; unlike LoadTable, errors reach the
			// caller.
			using (System.IO.FileStream fs = new System.IO.FileStream(filename, System.IO.FileMode.Create))
			{
				ConvertionCollection collection = new ConvertionCollection();
				collection.Collection = ConversionTable.ToArray();
				xs.Serialize(fs, collection);
			}
		}
	}

}
