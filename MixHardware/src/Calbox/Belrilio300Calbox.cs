/*
 * Loads and stores calibration data for the CAL300 box in a local XML file and copies it into a
 * settings document. Load reads the serial and each resistor gate's nominal and measured values
 * from the file into the shared static gate objects. Save(string) writes the same layout back, so
 * a file it writes can be read by Load(string). CreateXml copies the loaded serial and measured
 * values, with the multimeter name and id from application settings, into a Calibration section of
 * a caller's document. Only R1 to R8 take part in this flow.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Schema;
using System.Xml.XPath;
using MixHardware.Belrilio300;
using MixHardware.Calbox;


namespace MixHardware.Calbox
{
    public class Belrilio300Calbox : Calbox
    {
        /// <summary>
        /// Navigator over the file read by Load; it is set once the file has been parsed and is
        /// null before that.
        /// </summary>
        XPathNavigator navigator;

        public override string Name
        {
            get { return "CAL300"; }
        }

        public override string LongName
        {
            get { return Translate.T("CAL300 BELRILIO Calibration Box"); }
        }

        public Belrilio300Calbox(Belrilio300Instrument instr) : base(instr)
        {
        }
        
        /// <summary>
        /// Gates are static, so every instance of this class shares them: Load on one instance
        /// changes the NominalValue and Value seen by all others and by any code using these fields
        /// directly.
        /// </summary>
        public static CalboxGate C1 = new CalboxGate() { Name = "C1", NominalValue = 100e-12, MuxGate = 101 };
        public static CalboxGate C2 = new CalboxGate() { Name = "C2", NominalValue = 1e-9, MuxGate = 102 };
        public static CalboxGate C3 = new CalboxGate() { Name = "C3", NominalValue = 10e-9, MuxGate = 103 };
        public static CalboxGate C4 = new CalboxGate() { Name = "C4", NominalValue = 100e-9, MuxGate = 104 };
        public static CalboxGate R1 = new CalboxGate() { Name = "R1", NominalValue = 100, Range = 0.005, MuxGate = 105 };
        public static CalboxGate R2 = new CalboxGate() { Name = "R2", NominalValue = 1000, Range = 0.005, MuxGate = 106 };
        public static CalboxGate R3 = new CalboxGate() { Name = "R3", NominalValue = 10000, Range = 0.005, MuxGate = 107 };
        public static CalboxGate R4 = new CalboxGate() { Name = "R4", NominalValue = 100000, Range = 0.005, MuxGate = 108 };
        public static CalboxGate R5 = new CalboxGate() { Name = "R5", NominalValue = 1000000, Range = 0.005, MuxGate = 109 };
        public static CalboxGate R6 = new CalboxGate() { Name = "R6", NominalValue = 10000000, Range = 0.005, MuxGate = 110 };
        public static CalboxGate R7 = new CalboxGate() { Name = "R7", NominalValue = 100000000, Range = 0.005, MuxGate = 111 };
        public static CalboxGate R8 = new CalboxGate() { Name = "R8", NominalValue = 1000000000, Range = 0.010, MuxGate = 112 };
        /// <summary>
        /// CalIn, CalRed and CalBlack are created with no properties set, so Name is null and the
        /// numeric values are zero.
        /// </summary>
        public static CalboxGate CalIn = new CalboxGate();
        public static CalboxGate CalRed = new CalboxGate();
        public static CalboxGate CalBlack = new CalboxGate();

        /// <summary>
        /// Returns a new list on each call, but it holds the same static gate objects, so changes
        /// to the gates persist while changes to the list do not. C1 to C4 and the Cal gates are
        /// not included, so Load, Save and CreateXml never touch them.
        /// </summary>
        public override List<CalboxGate> GateList
        {
            get { return new List<CalboxGate>()  { R1, R2, R3, R4, R5, R6, R7, R8 }; }
        }

        /// <summary>
        /// Bare file name. Load and Save prefix it with the common data directory or with the Data
        /// subdirectory, and DefaultFileExists checks only the common data directory.
        /// </summary>
        string DefaultFile
        {
            get { return "BelrilioCalbox.xml"; }
        }

        public string Serial { get; set; }

        /// <summary>
        /// Loads from the default location chosen by Load(string).
        /// </summary>
        public override void Load()
        {
            Load(null);
        }

        public void Load(string fileName)
        {
            // With no name given, the copy in the common data directory is preferred. If it is
            // absent, the relative path under the Data subdirectory is used, resolved against the
            // process's current directory.
            if (String.IsNullOrEmpty(fileName))
            {
                string dataSubDir = @"Data" + Path.DirectorySeparatorChar;
                fileName = MixCommon.MixPath.CommonDataDirectory + DefaultFile;
                if (!DefaultFileExists())
                {
                    fileName = dataSubDir + DefaultFile; // Fall back to old data if file does not exist
                }
            }
            try
            {
                XPathDocument xmlDoc;
                using (XmlReader reader = XmlReader.Create(fileName))
                {
                    xmlDoc = new XPathDocument(reader);
                }
                navigator = xmlDoc.CreateNavigator();

                // Expected layout: a Calbox root with a Serial element and one Resistance element
                // per gate, whose name attribute matches the gate's Name and which holds Nominal
                // and Real. A missing node makes SelectSingleNode return null, so reading Value
                // throws and the catch below reports it.
                Serial = navigator.SelectSingleNode(@"/Calbox/Serial").Value;
                foreach (CalboxGate gate in GateList)
                {
                    string relPath = @"/Calbox/Resistance[@name='" + gate.Name + "']/";
                    string nominal = navigator.SelectSingleNode(relPath + @"Nominal").Value;
                    string real = navigator.SelectSingleNode(relPath + @"Real").Value;
                    // Parsed with the invariant culture, so a stored value like 1000.5 or 1E+09
                    // reads the same under any system locale. A gate read before a failing one
                    // keeps its new values.
                    gate.NominalValue = double.Parse(nominal, System.Globalization.CultureInfo.InvariantCulture);
                    gate.Value = double.Parse(real, System.Globalization.CultureInfo.InvariantCulture);
                }
            }
            catch (Exception ex)
            {
                // Every failure, including a missing file or a number that does not parse,
                // surfaces as an IOException carrying the translated text plus the inner message;
                // the original exception is not attached.
                throw new IOException(Translate.T("Could not open calibration box data file.") + Environment.NewLine + ex.Message);
            }
        }

        /// <summary>
        /// Reports success without writing anything; writing happens only in Save(string).
        /// </summary>
        public override bool Save()
        {
            return true;
        }

        public void Save(string fileName)
        {
            // When no name is given, the path under Data is used if a file with the default name
            // exists relative to the current directory and the common data directory has none. In
            // every other case the common data directory is the target.
            if (String.IsNullOrEmpty(fileName))
            {
                if (File.Exists(DefaultFile) && !DefaultFileExists())
                {   // #DONOTLOCALIZE - This is a filename, not text
                    fileName = @"Data" + Path.DirectorySeparatorChar + DefaultFile;
                }
                else
                {
                    fileName = MixCommon.MixPath.CommonDataDirectory + DefaultFile;
                }
            }

            // Builds the same Calbox/Serial/Resistance[@name]/Nominal and Real structure that
            // Load(string) reads, so a saved file loads back. Values use the invariant culture, so
            // 1e9 is written as 1000000000.
            var doc = new XmlDocument();
            XmlDeclaration xmldecl;
            xmldecl = doc.CreateXmlDeclaration("1.0", null, null);
            doc.AppendChild(xmldecl);

            var rootNode = doc.CreateElement("Calbox");
            doc.AppendChild(rootNode);

            var serialNode = doc.CreateElement("Serial");
            serialNode.InnerXml = Serial;
            rootNode.AppendChild(serialNode);

            foreach (CalboxGate gate in GateList)
            {
                var gateNode = doc.CreateElement("Resistance");
                gateNode.SetAttribute("name", gate.Name);
                rootNode.AppendChild(gateNode);

                var nominalNode = doc.CreateElement("Nominal");
                nominalNode.InnerXml = gate.NominalValue.ToString(System.Globalization.CultureInfo.InvariantCulture);
                gateNode.AppendChild(nominalNode);

                var realNode = doc.CreateElement("Real");
                realNode.InnerXml = gate.Value.ToString(System.Globalization.CultureInfo.InvariantCulture);
                gateNode.AppendChild(realNode);
            }

            var settings = new XmlWriterSettings();
            settings.Indent = true;
            settings.IndentChars = "\t";
            settings.NewLineChars = "\r\n";
            settings.NewLineHandling = NewLineHandling.Replace;
            settings.Encoding = new UTF8Encoding(false);
            // The document is serialized into memory first. Closing the writer flushes it into the
            // memory stream, which must happen before ToArray below, or the text would be
            // incomplete.
            MemoryStream memory = new MemoryStream();
            XmlWriter xmlWriter = XmlWriter.Create(new StreamWriter(memory, Encoding.UTF8), settings);
            doc.Save(xmlWriter);
            xmlWriter.Close();
            // A failure to create the directory is ignored here; if the target folder is still
            // missing, WriteAllText below throws instead.
            try
            {
                Directory.CreateDirectory(MixCommon.MixPath.CommonDataDirectory);
            }
            catch (Exception)
            {
            }
            // The file is written in one call, and only after serialization has finished, so a
            // failure while building the document leaves any existing file untouched.
            File.WriteAllText(fileName, new UTF8Encoding().GetString(memory.ToArray()));
        }

        /// <summary>
        /// Checks only the common data directory, not the Data fallback used by Load.
        /// </summary>
        public bool DefaultFileExists()
        {
            return File.Exists(MixCommon.MixPath.CommonDataDirectory + DefaultFile);
        }

        /// <summary>
        /// Requires doc to have a root element. Finds or creates an N element named Calibration
        /// under the root, then replaces any existing Calbox child with a fresh one, so repeated
        /// calls leave a single Calbox entry. Gate values use the exponential "e" format; for
        /// example, 1000 becomes 1.000000e+003.
        /// </summary>
        public void CreateXml(XmlDocument doc)
        {
           XmlNode node = doc.DocumentElement.SelectSingleNode("N[@n='Calibration']");
            if (node == null)
            {   // #DONOTLOCALIZE - Properties
                var elem = doc.CreateElement("N");
                elem.SetAttribute("n", "Calibration");
                node = doc.DocumentElement.AppendChild(elem);
            }

            XmlNode n2 = node.SelectSingleNode("N[@n='Calbox']");
            if (n2 != null)
                node.RemoveChild(n2);
            var e2 = doc.CreateElement("N");
            e2.SetAttribute("n", "Calbox");
            n2 = node.AppendChild(e2);
            var e3 = doc.CreateElement("V");
            e3.SetAttribute("n", "Name");
            e3.InnerText = Name;
            n2.AppendChild(e3);
            var e4 = doc.CreateElement("V");
            e4.SetAttribute("n", "Serial");
            e4.InnerText = Serial;
            n2.AppendChild(e4);

            foreach (CalboxGate gate in GateList)
            {
                var e5 = doc.CreateElement("V");
                e5.SetAttribute("n", gate.Name);
                e5.InnerText = gate.Value.ToString("e", System.Globalization.CultureInfo.InvariantCulture);
                n2.AppendChild(e5);
            }

            // Multimeter details come from application settings rather than from this box, and
            // they are nested inside the Calbox node.
            var e7 = doc.CreateElement("N");
            e7.SetAttribute("n", "Multimeter");
            var e8 = n2.AppendChild(e7);
            var e9 = doc.CreateElement("V");
            e9.SetAttribute("n", "Name");
            e9.InnerText = MixHardware.Properties.Settings.Default.MultimeterName;
            e8.AppendChild(e9);
            var e10 = doc.CreateElement("V");
            e10.SetAttribute("n", "Id");
            e10.InnerText = MixHardware.Properties.Settings.Default.MultimeterId;
            e8.AppendChild(e10);
        }
    }
}
