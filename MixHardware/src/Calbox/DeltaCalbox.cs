/*
 * Reads and writes the CAL4000 box's calibration data, which is stored as XML on the device and
 * accessed through the instrument's Xvu unit. Load checks the device type, fetches the XML once
 * and caches it in CalboxXmlDoc, then fills the four static resistor gates and the transformer
 * value TR from it. Save reuses the cached document, or fetches or creates one, replaces the
 * resistor and TR entries while keeping any other content, and writes the whole document back.
 * Calling Load before Save therefore preserves parts of the device data that this class does not
 * model.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.XPath;
using MixHardware.Delta;

namespace MixHardware.Calbox
{
    public class DeltaCalbox : Calbox
    {
        public override string Name
        {
            get { return "CAL4000"; }
        }

        public override string LongName
        {
            get { return Translate.T("CAL4000 Delta 4000 Calibration Box"); }
        }

        public DeltaCalbox(DeltaInstrument instr) : base(instr)
        {
        }

        /// <summary>
        /// Target gates with no properties set; each of R1 to R4 points at one of them through Out.
        /// </summary>
        public static CalboxGate R1Gen   = new CalboxGate();
        public static CalboxGate R2Gen   = new CalboxGate();
        public static CalboxGate R3Gen   = new CalboxGate();
        public static CalboxGate R4Gen   = new CalboxGate();

        /// <summary>
        /// Static and shared by every instance, including DeltaHvu objects; Load overwrites
        /// NominalValue and Value here.
        /// </summary>
        public static CalboxGate R1      = new CalboxGate() { Name = "R1", LongName = "10 Ω",   NominalValue = 10,      Range = 0.01, Out = R1Gen };
        public static CalboxGate R2      = new CalboxGate() { Name = "R2", LongName = "50 Ω",   NominalValue = 50,      Range = 0.01, Out = R2Gen };
        public static CalboxGate R3      = new CalboxGate() { Name = "R3", LongName = "820 Ω",  NominalValue = 820,     Range = 0.01, Out = R3Gen };
        public static CalboxGate R4      = new CalboxGate() { Name = "R4", LongName = "15 kΩ",  NominalValue = 15000,   Range = 0.01, Out = R4Gen };
        public static CalboxGate Demo    = new CalboxGate();
        public static CalboxGate DemoGen = new CalboxGate();
        public static CalboxGate MeasRed = new CalboxGate();
        public static CalboxGate DmmRed  = new CalboxGate();
        public static CalboxGate DmmBlack= new CalboxGate();
        public static CalboxGate Switch  = new CalboxGate();
        public static CalboxGate SwitchMeasRed = new CalboxGate();
        public static CalboxGate SwitchGen = new CalboxGate();

        /// <summary>
        /// Lists only R1 to R4, so the Gen, Demo, Dmm and Switch gates are never loaded or saved.
        /// </summary>
        public override List<CalboxGate> GateList
        {
            get
            {
                return new List<CalboxGate>()  { R1, R2, R3, R4 };
            }
        }

        /// <summary>
        /// Root element name that Load requires and that Save enforces.
        /// </summary>
        const string RootName = "CalibrationBox";

        /// <summary>
        /// Transformer value. It is null until Load reads it or a caller sets it, and Save writes
        /// TR only when it has a value.
        /// </summary>
        public double? TR { get; set; }

        public override void Load()
        {
            CheckDevice();

            // Once a document is cached, later calls return without reading the device, so the
            // gates keep whatever values they have. The cache is cleared only when a load fails.
            if (CalboxXmlDoc != null) return;

            Exception tempEx = null;

            string data = Instr.Xvu.ReadCalibration();

            try
            {
                // The same text is parsed twice: the XmlDocument is kept for Save to edit and
                // write back, and a separate XPathDocument is used for the queries. XmlResolver is
                // set to null so the parser does not resolve external resources.
                MemoryStream backStr = new MemoryStream(Encoding.UTF8.GetBytes(data));
                CalboxXmlDoc = new XmlDocument();
                CalboxXmlDoc.XmlResolver = null;
                CalboxXmlDoc.Load(backStr);

                backStr = new MemoryStream(Encoding.UTF8.GetBytes(data));
                XPathDocument xmlDoc = new XPathDocument(XmlReader.Create(backStr));
                XPathNavigator xmlNav = xmlDoc.CreateNavigator();

                // A wrong root name is reported as a CalibrationBoxException, which the matching
                // catch below rethrows after clearing the cache instead of wrapping it.
                if (CalboxXmlDoc.DocumentElement.Name != RootName)
                {
                    throw new CalibrationBoxException(Translate.T("Calibration box data is not valid."));
                }
                foreach (var gate in GateList)
                {
                    try
                    {
                        // Each gate is stored under Resistance as an element named after the gate,
                        // e.g. //Resistance/R2/Real. A failure on one gate does not stop the
                        // others; only the first exception is kept for the report at the end.
                        string relPath = @"//Resistance/" + gate.Name + @"/";
                        string nominal = xmlNav.SelectSingleNode(relPath + @"Nominal").Value;
                        string real = xmlNav.SelectSingleNode(relPath + @"Real").Value;
                        gate.NominalValue = double.Parse(nominal, System.Globalization.CultureInfo.InvariantCulture);
                        gate.Value = double.Parse(real, System.Globalization.CultureInfo.InvariantCulture);
                    }
                    catch (Exception ex)
                    {
                        if (tempEx == null)
                            tempEx = ex;
                    }
                }
                try
                {
                    // TR is read even when a gate failed, and its failure is recorded only if
                    // nothing failed before it.
                    string relPath = @"//Transformer/TR";
                    string realTr = xmlNav.SelectSingleNode(relPath).Value;
                    TR = double.Parse(realTr, System.Globalization.CultureInfo.InvariantCulture);
                }
                catch (Exception ex)
                {
                    if (tempEx == null)
                        tempEx = ex;
                }
            }
            catch (CalibrationBoxException ex)
            {
                CalboxXmlDoc = null;
                throw ex;    
            } 
            catch (Exception ex)
            {
                // Other errors, such as malformed XML or a document with no root element, are also
                // held for the final check rather than thrown at once.
                if (tempEx == null)
                    tempEx = ex;
            }

            // The document is dropped when parsing failed partway, so a later Load reads the
            // device again.
            if (tempEx != null)
            {
                CalboxXmlDoc = null;
                throw new Exception(Translate.T("Failed to read data from calibration box."), tempEx);
            }
        }
        
        public override bool Save()
        {
            CheckDevice();
            
            // Without a cached document, the device data is fetched so that unrelated content
            // survives. If fetching or parsing fails, writing starts from an empty document.
            if (CalboxXmlDoc == null)
            {
                try
                {
                    string data = Instr.Xvu.ReadCalibration();
                    MemoryStream backStr = new MemoryStream(Encoding.UTF8.GetBytes(data));
                    CalboxXmlDoc = new XmlDocument();
                    CalboxXmlDoc.XmlResolver = null;
                    CalboxXmlDoc.Load(backStr);
                }
                catch (Exception)
                {
                    CalboxXmlDoc = new XmlDocument();
                }
            }
            // A document with a different root is cleared completely, so only the CalibrationBox
            // structure built below gets written.
            if (CalboxXmlDoc.DocumentElement != null && CalboxXmlDoc.DocumentElement.Name != RootName)
            {
                CalboxXmlDoc.RemoveAll();
            }
            if (CalboxXmlDoc.DocumentElement == null)
            {
                CalboxXmlDoc.AppendChild(CalboxXmlDoc.CreateElement(RootName));
            }
            XmlNode resSave;

            #region Remove Resistance Node
            // Only the first Resistance element is removed and rebuilt, and every gate from
            // GateList is written anew; for example, R3 with Value 819.7 becomes
            // <R3><Nominal>820</Nominal><Real>819.7</Real></R3>.
            resSave = CalboxXmlDoc.DocumentElement.SelectSingleNode("Resistance");
            if (resSave != null)
            {
                resSave.ParentNode.RemoveChild(resSave);
            }
            resSave = CalboxXmlDoc.DocumentElement.AppendChild(CalboxXmlDoc.CreateElement("Resistance"));

            foreach (CalboxGate gate in GateList)
            {
                var newGate = CalboxXmlDoc.CreateElement(gate.Name);
                var newNominal = CalboxXmlDoc.CreateElement("Nominal");
                newNominal.InnerText = gate.NominalValue.ToString(System.Globalization.CultureInfo.InvariantCulture);
                newGate.AppendChild(newNominal);
                var newReal = CalboxXmlDoc.CreateElement("Real");
                newReal.InnerXml = gate.Value.ToString(System.Globalization.CultureInfo.InvariantCulture);
                newGate.AppendChild(newReal);
                resSave.AppendChild(newGate);
            }
            #endregion

            // The Transformer element is created even when TR is null. An existing TR child is
            // replaced only when TR has a value; otherwise it is kept.
            XmlNode transSave = CalboxXmlDoc.DocumentElement.SelectSingleNode("Transformer");
            if (transSave == null)
            {
                transSave = CalboxXmlDoc.DocumentElement.AppendChild(CalboxXmlDoc.CreateElement("Transformer"));
            }
            if (TR.HasValue)
            {
                XmlNode trSave = transSave.SelectSingleNode("TR");
                if (trSave != null)
                {
                    trSave.ParentNode.RemoveChild(trSave);
                }
                var newTr = CalboxXmlDoc.CreateElement("TR");
                if (TR.HasValue)
                {
                    newTr.InnerText = TR.Value.ToString(System.Globalization.CultureInfo.InvariantCulture);
                }
                transSave.AppendChild(newTr);
            }

            // The whole document, including untouched elements, goes to the device; the method
            // returns true whenever no exception is thrown.
            Instr.Xvu.WriteCalibration(CalboxXmlDoc);
            return true;
        }

        /// <summary>
        /// Guards Load and Save: any configuration other than DeltaCalbox stops them before device
        /// data is read or written.
        /// </summary>
        void CheckDevice()
        {
            if (Instr.Xvu.GetConfig() != Xvu.XvuConfig.DeltaCalbox)
            {
                throw new UnknownCalboxException(Translate.T("Device connected is not a calibration box."));
            }
        }
    }
}
