/*
 * Cable nameplate types: Cable carries only a designation, its Reset gives a copy with an empty
 * designation, and its Export always returns false. PaperCable adds material, geometry and cooling
 * elements; PolymerCable adds nothing.
 */
using System.Xml.Serialization;

namespace Belrilio300.DataTypes
{
    public class Cable : SubNameplate
    {
        [XmlElement] public string Designation { get; set; }
        public override SubNameplate Reset()
        {
            return new Cable{Designation = string.Empty};
        }

        public override bool Export(string Format, System.IO.StreamWriter sw)
        {
            return false;
        }

    }

    public class PaperCable : Cable
    {
        [XmlElement]
        public MaterialDatabase Material { get; set; }
        [XmlElement]
        public Geometry Geometry { get ; set ; }
        [XmlElement]
        public Coolant Cooling { get ; set ; }
    }

    public class PolymerCable : Cable
    {

    }
}
