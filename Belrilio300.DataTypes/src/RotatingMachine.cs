using System.Xml.Serialization;

namespace Belrilio300.DataTypes
{
    /// <summary>
    /// Nameplate of a motor or generator.
    /// </summary>
    public class RotatingMachine : SubNameplate
    {
        [XmlElement] public string Designation { get; set; }

        public override SubNameplate Reset()
        {
            return new RotatingMachine { Designation = string.Empty };
        }

        /// <summary>
        /// Writes nothing and reports false for every format.
        /// </summary>
        public override bool Export(string Format, System.IO.StreamWriter sw)
        {
            return false;
        }
    }
}
