/*
 * Keeps string and double settings in an XML tree: a root element (named by m_sDocRoot, "Settings"
 * unless changed) holds nested "N" elements named by their "n" attribute, one per segment of a
 * backslash-separated location, and each location holds "V" elements whose text is a value.
 * GetLocation walks or builds the path, GetNode finds or creates the value under it, and the typed
 * getters and updaters sit on GetNode. Names are matched without regard to case. Load and save
 * record the file's last write time, so GetNode can reload a file changed on disk when
 * reload-on-modify is set.
 */
using System;
namespace Belrilio.ManualControl
{
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Text;
    using System.Windows.Forms;
    using System.Xml;
    using System.Collections.Generic;

    public class XMLRegistry
    {
        bool m_bReloadOnModify;
        XmlDocument m_Document;
        protected string m_sDocRoot;
        protected string m_sFileName;
        /// <summary>
        /// Last write time in UTC, taken after load and after saving to the loaded file; GetNode
        /// compares the file against it.
        /// </summary>
        protected DateTime m_TimeStamp;
        protected ConnectionHandler m_connectionHandler;

        public XMLRegistry(bool bReloadOnModify = false)
        {
            m_bReloadOnModify = bReloadOnModify;
            m_Document = new XmlDocument();
            if (m_Document == null)
                return;
            m_sDocRoot = "Settings";
        }

        ~XMLRegistry()
        {
            m_Document = null;
        }

        XmlNode AppendChild(XmlDocument doc, string childName)
        {
            XmlNode e = doc.CreateElement(childName);
            return doc.AppendChild(e);
        }

        /// <summary>
        /// With bCreate false, nothing is added and a missing root or segment gives null. For
        /// example, "Axis\\X" becomes "Axis\\X\\.", and the path resolves to the "N" named "X"
        /// under the "N" named "Axis".
        /// </summary>
        XmlNode GetLocation(string sLocation, bool bCreate = true)
        {
            XmlNode rootNode = m_Document[m_sDocRoot];
            if (rootNode == null)
            {
                if (!bCreate)
                    return null;
                else
                    rootNode = AppendChild(m_Document, m_sDocRoot);
            }

            if (sLocation == "")
                return rootNode;

            XmlNode curNode = rootNode;
            XmlNode lastNode = null;

            // The trailing "\\." makes the last segment end in a separator so it gets resolved,
            // and it keeps a backslash from ever being the last character, which would push the
            // read at 295 out of range. The dot is added to sName but never resolved.
            string sLoc = sLocation + "\\" + ".";
            int nIndex = 0;
            string sName = "";

            while (nIndex < sLoc.Length)
            {
                if (sLoc.ElementAt(nIndex) == '\\')
                {
                    nIndex++;

                    if (sName == "")
                        continue;

                    // Look for corresponding node
                    XmlNode nextNode;
                    // The walk starts at the first "N" child and checks every later sibling by its
                    // "n" attribute, comparing upper-cased copies of both names.
                    for (nextNode = curNode["N"]; nextNode != null; nextNode = nextNode.NextSibling)
                    {
                        XmlNode nameNode = nextNode.Attributes["n"];
                        if (sName.ToUpper() == nameNode.Value.ToUpper())
                            break;
                    }

                    if (nextNode == null && bCreate != false)
                    {
                        nextNode = curNode.AppendChild(m_Document.CreateElement("N"));

                        XmlAttribute newAttr = m_Document.CreateAttribute("n");
                        nextNode.Attributes.Append(newAttr).Value = sName;
                    }
                    else if (nextNode == null)
                    {
                        return null;
                    }

                    curNode = nextNode;
                    lastNode = nextNode;
                    sName = "";
                }

                sName += sLoc.ElementAt(nIndex);
                nIndex++;
            }

            // A location made only of separators resolves no segment and returns null.
            return lastNode;
        }

        /// <summary>
        /// Sends the whole document as one XML string to WriteFlash under nFileId. It returns true
        /// whenever that call returns.
        /// </summary>
        public bool UploadFile(int nFileId)
        {
            m_connectionHandler.WriteFlash(nFileId, m_Document.OuterXml);
            return true;
        }

        /// <summary>
        /// Load replaces the in-memory contents, so any unsaved changes are lost.
        /// </summary>
        public bool LoadFile(string sFileName)
        {
            m_Document.Load(sFileName);
            if (m_Document == null)
            {
                m_Document = new XmlDocument();
                if (m_Document == null)
                    return false;
            }

            m_sFileName = sFileName;
            FileInfo info = new FileInfo(m_sFileName);
            m_TimeStamp = info.LastWriteTimeUtc;

            return true;
        }

        /// <summary>
        /// An empty argument falls back to the loaded file name, and the method gives false when
        /// there is neither. Only XmlException is turned into false.
        /// </summary>
        public bool SaveFile(string sFileName = "")
        {
            string sSaveName = sFileName;
            if (string.IsNullOrEmpty(sSaveName))
                sSaveName = m_sFileName;
            if (string.IsNullOrEmpty(sSaveName))
                return false;

            try
            {
                m_Document.Save(sSaveName);
            }
            catch (XmlException)
            {
                return false;
            }

            // Save file time stamp
            if (sSaveName == m_sFileName)
            {
                FileInfo fileInfo = new FileInfo(m_sFileName);
                m_TimeStamp = fileInfo.LastWriteTimeUtc;
            }

            return true;
        }

        /// <summary>
        /// A malformed string shows a message box instead of throwing to the caller.
        /// </summary>
        void SetXMLDocument(XmlDocument xmlDoc, string s)
        {
            try
            {
                var stream = new MemoryStream(Encoding.UTF8.GetBytes(s));
                stream.Flush();
                stream.Position = 0;
                xmlDoc.Load(stream);
            }
            catch (XmlException ex)
            {
                MessageBox.Show(ex.Message, "XML Error", MessageBoxButtons.OK);
            }
        }

        string GetXML()
        {
            return m_Document.OuterXml;
        }

        void SetXML(string sXML)
        {
            SetXMLDocument(m_Document, sXML);
        }

        bool ReloadFile()
        {
            if (m_sFileName == "")
                return false;
            return LoadFile(m_sFileName);
        }

        XmlNode GetNode(string sLocation, string sName, bool bCreate = true, string sDefault = "")
        {
            if (m_sFileName != null)
            {
                FileInfo info = new FileInfo(m_sFileName);
                // Any difference from the recorded time triggers a reload, not only a newer one.
                if (info.LastWriteTimeUtc != m_TimeStamp && m_bReloadOnModify)
                    ReloadFile();
            }

            XmlNode locNode = GetLocation(sLocation, bCreate);
            if (locNode == null)
                return null;

            XmlNode valueNode;
            for (valueNode = locNode["V"]; valueNode != null; valueNode = valueNode.NextSibling)
            {
                XmlNode nameNode = valueNode.Attributes["n"];
                if (sName.ToUpper() == nameNode.Value.ToUpper())
                    break;
            }

            // In create mode a missing value is added with sDefault as its text, so a later
            // SaveFile writes the default to disk.
            if (valueNode == null && bCreate != false)
            {
                valueNode = locNode.AppendChild(m_Document.CreateElement("V"));
                XmlAttribute newAttr = m_Document.CreateAttribute("n");

                valueNode.Attributes.Append(newAttr).Value = sName;
                valueNode.InnerText = sDefault;
            }
            else if (valueNode == null)
            {
                return null;
            }

            return valueNode;
        }

        /// <summary>
        /// bReadOnly passes bCreate false, so nothing is added and sDefault comes back when the
        /// location or name is missing.
        /// </summary>
        public string GetAsString(string sLocation, string sName, string sDefault, bool bReadOnly = false)
        {
            XmlNode node = GetNode(sLocation, sName, !bReadOnly, sDefault);
            if (node == null)
                return sDefault;
            return node.InnerText;
        }

        public double GetAsDouble(string sLocation, string sName, double nDefault, bool bReadOnly = false)
        {
            // The invariant culture is used both ways, so 0.25 is stored as "0.25" and read back
            // the same under any user locale. Stored text that is not a number makes Parse throw.
            return Double.Parse(GetAsString(sLocation, sName, nDefault.ToString(CultureInfo.InvariantCulture), bReadOnly), CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Adds the names of the direct "N" children to the list without clearing it first. It
        /// creates nothing and returns false when the section is missing.
        /// </summary>
        public bool GetNames(string section, List<string> list)
        {
            var node = GetLocation(section, false);
            if (node == null)
                return false;

            var child = node.FirstChild;
            while (child != null)
            {
                if (child.Name == "N")
                {
                    var name = child.Attributes.GetNamedItem("n");
                    list.Add(name.Value);
                }
                child = child.NextSibling;
            }
            return true;
        }

        public string UpdateString(string sLocation, string sName, string sValue)
        {
            // Creates the path and value if needed and then overwrites the text. The change stays
            // in memory until SaveFile.
            var node = GetNode(sLocation, sName, true, sValue);
            node.InnerText = sValue;
            return sValue;
        }

        public double UpdateDouble(string sLocation, string sName, double nValue)
        {
            UpdateString(sLocation, sName, nValue.ToString(CultureInfo.InvariantCulture));
            return nValue;
        }
    }

    /// <summary>
    /// Uses the same scheme under a "Calibration" root, with reload-on-modify off.
    /// </summary>
    public class CalibrationData : XMLRegistry
    {
        public CalibrationData()
            : base(false)
        {
            m_sDocRoot = "Calibration";
        }
    }
}
