/*
 * Handles the High Voltage Unit's calibration data, which on the device holds a transformer value
 * TR under a Calibration root instead of resistor entries. It reuses the cached document, the TR
 * property and the Xvu access inherited from DeltaCalbox, but replaces Load and Save so that only
 * //Transformer/TR is read and written; the inherited resistor gates are not touched. Its own
 * CheckDevice requires the DeltaHvu configuration.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.XPath;
using MixHardware.Delta;

namespace MixHardware.Calbox
{
    public class DeltaHvu : DeltaCalbox
    {
        public override string Name
        {
            get { return "HVU"; }
        }

        public override string LongName
        {
            get { return Translate.T("High Voltage Unit"); }
        }

        public DeltaHvu(DeltaInstrument instr) : base(instr)
        {
        }

        /// <summary>
        /// As in DeltaCalbox.Load, a cached document makes this return at once, and any failure
        /// clears the cache so the next call reads the device again.
        /// </summary>
        public override void Load()
        {
            CheckDevice();

            if (CalboxXmlDoc != null) return;

            Exception tempEx = null;

            string data = Instr.Xvu.ReadCalibration();

            try
            {
                MemoryStream backStr = new MemoryStream(Encoding.UTF8.GetBytes(data));
                CalboxXmlDoc = new XmlDocument();
                CalboxXmlDoc.XmlResolver = null;
                CalboxXmlDoc.Load(backStr);

                backStr = new MemoryStream(Encoding.UTF8.GetBytes(data));
                XPathDocument xmlDoc = new XPathDocument(XmlReader.Create(backStr));
                XPathNavigator xmlNav = xmlDoc.CreateNavigator();

                // DeltaHvuException derives from CalibrationBoxException, so the catch below
                // clears the cache and rethrows it unwrapped.
                if (CalboxXmlDoc.DocumentElement.Name != @"Calibration")
                {
                    throw new DeltaHvuException();
                }
                try
                {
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
                if (tempEx == null)
                    tempEx = ex;
            }

            // A missing or unparsable TR or malformed XML ends here as one exception carrying the
            // first error as its inner exception.
            if (tempEx != null)
            {
                CalboxXmlDoc = null;
                throw new Exception(Translate.T("Failed to read calibration data from High Voltage unit."), tempEx);
            }
        }

        public override bool Save()
        {
            CheckDevice();
            
            if (CalboxXmlDoc == null)
            {
                try
                {
                    string data = Instr.Xvu.ReadCalibration();
                    MemoryStream backStr = new MemoryStream(Encoding.UTF8.GetBytes(data));
                    this.CalboxXmlDoc = new XmlDocument();
                    CalboxXmlDoc.XmlResolver = null;
                    CalboxXmlDoc.Load(backStr);
                }
                catch (Exception)
                {
                    CalboxXmlDoc = new XmlDocument();
                }
            }
            // Unlike DeltaCalbox.Save, a document with a different root name is kept as is. A root
            // is created only when the document is empty, and Transformer/TR is added under
            // whatever root exists.
            if (CalboxXmlDoc.DocumentElement == null)
            {
                CalboxXmlDoc.AppendChild(CalboxXmlDoc.CreateElement(@"Calibration"));
            }
            var transSave = CalboxXmlDoc.DocumentElement.SelectSingleNode(@"Transformer");
            if (transSave == null)
            {
                transSave = CalboxXmlDoc.DocumentElement.AppendChild(CalboxXmlDoc.CreateElement(@"Transformer"));
            }
            // TR is always replaced: with no value, the new TR element is written empty, which
            // removes a previously stored value.
            var trSave = transSave.SelectSingleNode(@"TR");
            if (trSave != null)
            {
                trSave.ParentNode.RemoveChild(trSave);
            }
            var newTr = CalboxXmlDoc.CreateElement(@"TR");
            if (TR.HasValue)
            {
                newTr.InnerText = TR.Value.ToString(System.Globalization.CultureInfo.InvariantCulture);
            }
            transSave.AppendChild(newTr);

            Instr.Xvu.WriteCalibration(CalboxXmlDoc);
            return true;
        }

        /// <summary>
        /// Private and separate from the check in DeltaCalbox, so these HVU methods accept only the
        /// DeltaHvu configuration.
        /// </summary>
        void CheckDevice()
        {
            if (Instr.Xvu.GetConfig() != Xvu.XvuConfig.DeltaHvu)
            {
                throw new UnknownCalboxException(Translate.T("Device connected is not a High Voltage Unit."));
            }
        }
    }
}
