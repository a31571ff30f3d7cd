/*
 * Serializes a file as an XML element: name in the "file" attribute, contents as text.
 */
using System.Xml.Serialization;

namespace Belrilio300.DataTypes
{
    public class Attachment
    {
        [XmlAttribute("file")]
        public string Filename { get; set; }
        [XmlText]
        public string Contents { get; set; }
    }
}
