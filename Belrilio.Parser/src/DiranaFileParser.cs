/*
 * Reads a ZIP package whose _rels/.rels part lists XML parts by Target, and turns each part into a
 * DiranaFile gathered in a DiranaFileCollection. ParseFile walks the Relationship elements in
 * order, and ParseDocument builds one DiranaSweep per MeasurementData, choosing the curve layout
 * from the Version text. The helpers below do all tree walking; on a missing node they return null
 * or an empty string, so a gap in the tree mostly shows up as null checks or empty text.
 */
namespace Belrilio.Parser {
	using System;
	using System.Globalization;
	using System.Xml;
	using System.Text;
	using System.Security.Cryptography;

	using Ionic.Zip;
	using System.IO;

	using Belrilio.Math;
	using System.Drawing;

	public class DiranaFileParser {
		/// <summary>
		/// Returns the first element child with the given local name, ignoring namespace prefixes
		/// and skipping non-elements such as the XML declaration under a document; a null node
		/// yields null so calls can be chained.
		/// </summary>
		private static XmlNode GetFirstChild(XmlNode node, string name) {
			if (node == null) { return null; }

			foreach (XmlNode childNode in node.ChildNodes) {
				if (childNode.NodeType == XmlNodeType.Element && childNode.LocalName == name) {
					return childNode;
				}
			}

			return null;
		}

		/// <summary>
		/// Returns the attribute node itself, not its value; GetChildText reads the value through
		/// the attribute's text child.
		/// </summary>
		private static XmlNode GetAttribute(XmlNode node, string name) {
			if (node == null || node.Attributes == null) { return null; }
			return node.Attributes.GetNamedItem(name);
		}

		/// <summary>
		/// Returns the value of the node's first child, which for an element holding only text is
		/// that text; a null node or one with no children gives an empty string.
		/// </summary>
		private static string GetChildText(XmlNode node) {
			if (node == null) { return ""; }
			XmlNode textNode = node.FirstChild;
			if (textNode == null) { return ""; }
			return textNode.Value;
		}

		/// <summary>
		/// Searches forward from the node only, so after GetFirstChild it steps through same-named
		/// elements and skips everything else between them.
		/// </summary>
		private static XmlNode GetNextSibling(XmlNode node, string name) {
			if (node == null) { return null; }

			XmlNode siblingNode = node.NextSibling;
			while (siblingNode != null) {
				if (siblingNode.NodeType == XmlNodeType.Element && siblingNode.LocalName == name) {
					return siblingNode;
				}
				siblingNode = siblingNode.NextSibling;
			}

			return null;
		}

		/// <summary>
		/// Always returns a new array: without the three UTF-8 byte order mark bytes if they lead
		/// the data, otherwise a full copy. Exactly the three mark bytes give an empty array; fewer
		/// than three bytes are copied as they are.
		/// </summary>
		private static byte[] StripBOM(byte[] data) {
			byte[] ret = null;

			// Strip the BOM characters from the data
			if (data.Length > 2 && data[0] == 239 && data[1] == 187 && data[2] == 191) {
				ret = new byte[data.Length - 3];
				Array.Copy(data, 3, ret, 0, data.Length - 3);
			} else {
				ret = new byte[data.Length];
				Array.Copy(data, ret, data.Length);
			}

			return ret;
		}

		/// <summary>
		/// Extracts a Text-File from a given ZIP file
		/// </summary>
		/// <param name="zip">A .NET ZIP object</param>
		/// <param name="filename">The filename to extract</param>
		/// <returns>The text content of the file.</returns>
		private
            static string 
            ExtractTextFile(ZipFile zip, string filename) {
			// Remove the "/" in the beginning of the file (added by some command-line zip utilities)
			if (filename.StartsWith("/")) {
				filename = filename.Substring(1);
			}
			MemoryStream ms = new MemoryStream();
			zip[filename].Extract(ms);
			string text = Encoding.UTF8.GetString(StripBOM(ms.ToArray())); // strip BOMs

			return text;
		}

		public static DiranaFileCollection ParseFile(string filename) {
			var parsedFiles = new DiranaFileCollection();

			ZipFile zip = ZipFile.Read(filename);
			string relText = ExtractTextFile(zip, "_rels/.rels");

			XmlDocument relDoc = new XmlDocument();
			// With no resolver the loader does not fetch external DTDs or entities referenced by
			// the document.
			relDoc.XmlResolver = null;
			relDoc.LoadXml(relText);

			XmlNode relsNode = GetFirstChild(relDoc, "Relationships");
			// Only a missing root element throws here; a root with no Relationship children gives
			// an empty collection.
			if (relsNode == null) { throw new Exception("No relationship found"); }

			for (XmlNode relNode = GetFirstChild(relsNode, "Relationship"); relNode != null; relNode = GetNextSibling(relNode, "Relationship")) {
				XmlNode targetNode = GetAttribute(relNode, "Target");

				XmlDocument targetDoc = new XmlDocument();
				targetDoc.XmlResolver = null;
				targetDoc.LoadXml(ExtractTextFile(zip, GetChildText(targetNode)));

				// One entry is added per Relationship in document order, including the null
				// ParseDocument returns for a part without the required elements.
				parsedFiles.Add(ParseDocument(filename, targetDoc));


			}
			zip.Dispose();
			return parsedFiles;
		}

		/// <summary>
		/// Requires DiranaTestData with Test and Version children, plus Test/TestName and
		/// Test/MeasurementResults/MeasurementData; if any is missing it returns null instead of
		/// throwing. The filename is the package path, so every DiranaFile from one package carries
		/// the same name.
		/// </summary>
		private static DiranaFile ParseDocument(string filename, XmlDocument targetDoc) {
			XmlNode docNode = GetFirstChild(targetDoc, "DiranaTestData");
			XmlNode testNode = GetFirstChild(docNode, "Test");
			if (testNode == null) { return null; }

			// Validate that the data is there
			XmlNode versionNode = GetFirstChild(docNode, "Version");
			if (versionNode == null) { return null; }

			XmlNode nameNode = GetFirstChild(testNode, "TestName");
			if (nameNode == null) { return null; }

			XmlNode measResNode = GetFirstChild(testNode, "MeasurementResults");
			XmlNode measNode = GetFirstChild(measResNode, "MeasurementData");
			if (measNode == null) { return null; }

			var diranaFile = new DiranaFile(filename);

			while (measNode != null) {
				XmlNode measNameNode = GetFirstChild(measNode, "Name");
				XmlNode dateNode = GetFirstChild(measNode, "Date");

				XmlNode testerNode = GetFirstChild(measNode, "Tester");
				XmlNode commentNode = GetFirstChild(measNode, "Comment");
				XmlNode serialNode = GetFirstChild(measNode, "DeviceSerial");
				XmlNode swVersNode = GetFirstChild(measNode, "SWVersion");

				var      channelNode  = GetFirstChild(measNode, "ChannelSetting");
				// A missing ChannelSetting leaves channelNode null, which GetFirstChild passes on,
				// so Capacitance and Mode become empty strings.
				XmlNode capacitanceNode = GetFirstChild(channelNode, "capacitance");
				XmlNode modeNode = GetFirstChild(channelNode, "mode");

				var diranaSweep = new DiranaSweep(GetChildText(measNameNode));
				diranaSweep.Capacitance = GetChildText(capacitanceNode);
				diranaSweep.Mode = GetChildText(modeNode);
				diranaSweep.Date = GetChildText(dateNode);
				diranaSweep.Comments = GetChildText(commentNode);
				diranaSweep.Serial = GetChildText(serialNode);
				diranaSweep.SoftwareSerial = GetChildText(swVersNode);
				diranaSweep.Tester = GetChildText(testerNode);


				// Now handle the potentially multiple FDS or CPGP data sets
				if (GetChildText(versionNode) != "1.2.2" && new Version(GetChildText(versionNode)) >= new Version("1.1.0")) {
					XmlNode fdsNode = GetFirstChild(measNode, "FdsData");

					var colorNode = GetFirstChild(GetFirstChild(fdsNode, "Color"), "knownColor");

					XmlNode dataNode = GetFirstChild(fdsNode, "Data");

					// The knownColor text is an integer cast to KnownColor; an empty or missing
					// element makes int.Parse throw.
					diranaSweep.Color = System.Drawing.Color.FromKnownColor((KnownColor)int.Parse(GetChildText(colorNode)));

					for (XmlNode valueNode = GetFirstChild(dataNode, "FdsCurveValue");
						valueNode != null;
						valueNode = GetNextSibling(valueNode, "FdsCurveValue")) {

						XmlNode frequencyNode = GetFirstChild(valueNode, "Frequency");
						XmlNode fdsNode2 = GetFirstChild(valueNode, "Type");
						XmlNode valueNode2 = GetFirstChild(valueNode, "Value");
						string fdsTypeParsing = GetChildText(fdsNode2);
						if (fdsTypeParsing == "ComplexC") {
							// Commas become dots before an invariant-culture parse, so "0,01" and
							// "0.01" both read as 0.01.
							double nFrequency = double.Parse(GetChildText(frequencyNode).Replace(',', '.'), CultureInfo.InvariantCulture);
							Complex ComplexC = Complex.Parse(GetChildText(valueNode2).Replace(" ", ""));

							diranaSweep.AddFdsComplexC(ComplexC, nFrequency);

						} else if (fdsTypeParsing != "") {
							throw new Exception("Unknown data type");
						}
					} /// for (FDS Curves)

				} else if (GetChildText(versionNode) == "1.2.2") {
					// In 1.2.2 the points sit under MeasurementQuality/CurveParts, one Curve per
					// CurvePart, and points from every part go into the same sweep.
					XmlNode measQualNode = GetFirstChild(measNode, "MeasurementQuality");
					XmlNode curvePartsNode = GetFirstChild(measQualNode, "CurveParts");
					XmlNode curvePartNode = GetFirstChild(curvePartsNode, "CurvePart");


					for (;
						curvePartNode != null;
						curvePartNode = GetNextSibling(curvePartNode, "CurvePart")) {

                        XmlNode fdsNode = GetFirstChild(curvePartNode, "Curve");

                        // Get the color which is plotted in Dirana
                        var colorNode = GetFirstChild(GetFirstChild(fdsNode, "Color"), "knownColor");

                        // Get the data for FDS
                        XmlNode dataNode = GetFirstChild(fdsNode, "Data");

                        // Each curve part overwrites Color, so the sweep keeps the color of the
                        // last CurvePart read.
                        diranaSweep.Color = System.Drawing.Color.FromKnownColor((KnownColor)int.Parse(GetChildText(colorNode)));

                        for (XmlNode valueNode = GetFirstChild(dataNode, "FdsCurveValue");
                            valueNode != null;
                            valueNode = GetNextSibling(valueNode, "FdsCurveValue"))
                        {

                            XmlNode frequencyNode = GetFirstChild(valueNode, "Frequency");
                            XmlNode fdsNode2 = GetFirstChild(valueNode, "Type");
                            XmlNode valueNode2 = GetFirstChild(valueNode, "Value");
                            string fdsTypeParsing = GetChildText(fdsNode2);
                            if (fdsTypeParsing == "ComplexC")
                            {
                                double nFrequency = double.Parse(GetChildText(frequencyNode).Replace(',', '.'), CultureInfo.InvariantCulture);
                                Complex ComplexC = Complex.Parse(GetChildText(valueNode2).Replace(" ", ""));

                                diranaSweep.AddFdsComplexC(ComplexC, nFrequency);

                            }
                            else if (fdsTypeParsing != "")
                            {
                                throw new Exception("Unknown data type");
                            }
                        } /// for (FDS Curves)

                    } /// for (curveParts, version 1.2.2)

                } else {
					throw new NotImplementedException("This version of DraxFiles has not yet been implemented: " + GetChildText(versionNode));
				}

				// sort the data after adding it (is assumed by other functions)
				diranaSweep.SortFdsData();

				diranaFile.AddDiranaSweep(diranaSweep);

				measNode = GetNextSibling(measNode, "MeasurementData");
			}


			return diranaFile;
		}
	}
}
