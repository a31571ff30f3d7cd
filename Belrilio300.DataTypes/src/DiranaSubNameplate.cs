using System.Xml.Serialization;

namespace Belrilio300.DataTypes
{
    /// <summary>
    /// Nameplate part of a test object whose sweeps are imported from a Dirana export: the file
    /// they came from.
    /// </summary>
    public class DiranaSubNameplate : SubNameplate
    {
        [XmlElement] public string FileName { get; set; }

        public override SubNameplate Reset()
        {
            return new DiranaSubNameplate { FileName = string.Empty };
        }

        public override bool Export(string Format, System.IO.StreamWriter sw)
        {
            return false;
        }
    }
}
