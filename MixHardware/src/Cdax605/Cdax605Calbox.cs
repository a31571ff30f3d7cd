/*
 * Presents the CDAX 605 calibration through the shared Calbox interface, with fixed names and no
 * gates. It uses the same default file name as the Belrilio calibration box, so DefaultFileExists
 * checks the same common-data path.
 */
using System.Collections.Generic;
using System.IO;
using System.Management.Instrumentation;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Schema;
using System.Xml.XPath;
using MixHardware.Cdax605;

namespace MixHardware.Cdax605
{
    public class Cdax605Calbox : MixHardware.Calbox.Calbox
    {
        public override string Name
        {
            get { return "CDAX 605"; }
        }

        public override string LongName
        {
            get { return Translate.T("CDAX 605 Calibration"); }
        }

        public Cdax605Calbox(Cdax605Instrument instr) : base(instr)
        {
        }

        string DefaultFile
        {
            get { return "BelrilioCalbox.xml"; }
        }

        /// <summary>
        /// Returns null, not an empty list, so code that iterates GateList must check for null with
        /// this box.
        /// </summary>
        public override List<Calbox.CalboxGate> GateList
        {
            get
            {
                return null;
            }
        }

        public string Serial { get; set; }

        /// <summary>
        /// Delegates to Load(string) with no file name.
        /// </summary>
        public override void Load()
        {
            Load(null);
        }

        public void Load(string fileName)
        {
           
        }

        public override bool Save()
        {
            return true;
        }

        public void Save(string fileName)
        {
            
        }

        public bool DefaultFileExists()
        {
            return File.Exists(MixCommon.MixPath.CommonDataDirectory + DefaultFile);
        }

        public void CreateXml(XmlDocument doc)
        {
        }
    }
}
