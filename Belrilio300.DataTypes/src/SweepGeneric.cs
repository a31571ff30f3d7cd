/*
 * Abstract base for the extra per-sweep items kept in Sweep.Generic. Each subtype's Reset returns
 * a fresh blank instance, which Sweep.Reset uses when copying a sweep; StringSweepGeneric resets
 * to an empty Data string.
 */
using System.Xml.Serialization;

namespace Belrilio300.DataTypes
{
    [XmlRoot,
     XmlInclude(typeof(BushingSweepGeneric))]
    public abstract class SweepGeneric
    {
        public abstract SweepGeneric Reset();
    }

    [XmlRoot]
    public class StringSweepGeneric : SweepGeneric
    {
        [XmlElement]
        public string Data { get; set; }

        public override SweepGeneric Reset()
        {
            return new StringSweepGeneric() { Data = "" };
        }
    }
}
