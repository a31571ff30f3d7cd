using System.Drawing;
using System.Globalization;
using System.Xml.Serialization;

namespace Belrilio300.DataTypes
{
    /// <summary>
    /// Stands for a <see cref="Color"/> in XML, written as its ARGB value in hex.
    /// </summary>
    public class XmlColor
    {
        private Color color = Color.Black;

        public XmlColor() { }

        public XmlColor(Color c)
        {
            color = c;
        }

        [XmlText]
        public string Argb
        {
            get { return color.ToArgb().ToString("X8"); }
            set { color = Color.FromArgb(int.Parse(value, NumberStyles.HexNumber)); }
        }

        public static implicit operator Color(XmlColor x)
        {
            return x.color;
        }

        public static implicit operator XmlColor(Color c)
        {
            return new XmlColor(c);
        }
    }
}
