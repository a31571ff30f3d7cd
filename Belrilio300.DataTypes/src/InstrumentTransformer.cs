/*
 * Nameplate data of measuring transformers, plus two current transformer kinds that add no fields
 * of their own. Each Reset builds a new instance of its exact type and passes it through
 * InternalReset, which empties the text fields, so the overrides differ only in the object they
 * create.
 */
using System.Xml.Serialization;

namespace Belrilio300.DataTypes
{
    /// <summary>
    /// Nameplate of a current or voltage measuring transformer.
    /// </summary>
    public class InstrumentTransformer : SubNameplate
    {
        [XmlElement] public string Designation { get; set; }
        [XmlElement] public string Manufacturer { get; set; }
        [XmlElement] public string Year { get; set; }
        [XmlElement] public string Serial { get; set; }
        [XmlElement] public string Type { get; set; }
        [XmlElement] public string Voltage { get; set; }
        [XmlElement] public string Frequency { get; set; }
        [XmlElement] public string Design { get; set; }
        [XmlElement] public string CoolingClass { get; set; }
        [XmlElement] public string InsulationTyp { get; set; }
        [XmlElement] public MaterialDatabase Material { get; set; }
        [XmlElement] public Coolant Cooling { get; set; }
        [XmlElement] public Coolant1 Cooling1 { get; set; }

        /// <summary>
        /// Fills the fresh instance of the subclass with empty texts.
        /// </summary>
        protected InstrumentTransformer InternalReset(InstrumentTransformer it)
        {
            // Only these nine texts are set; InsulationTyp, Material, Cooling and Cooling1 keep
            // whatever the new instance was constructed with.
            it.Designation = it.Manufacturer = it.Year = it.Serial = it.Type = string.Empty;
            it.Voltage = it.Frequency = it.Design = it.CoolingClass = string.Empty;
            return it;
        }

        /// <summary>
        /// Subclasses override this so that resetting, for example, a CurrentTransformer yields a
        /// CurrentTransformer and not the base type.
        /// </summary>
        public override SubNameplate Reset()
        {
            return InternalReset(new InstrumentTransformer());
        }

        /// <summary>
        /// Writes nothing and reports false for every format.
        /// </summary>
        public override bool Export(string Format, System.IO.StreamWriter sw)
        {
            return false;
        }
    }

    /// <summary>
    /// Only its type tells it apart from the base, which is why it needs its own Reset.
    /// </summary>
    public class CurrentTransformer : InstrumentTransformer
    {
        public override SubNameplate Reset()
        {
            return InternalReset(new CurrentTransformer());
        }
    }

    public class CurrentTransformerWithTap : InstrumentTransformer
    {
        public override SubNameplate Reset()
        {
            return InternalReset(new CurrentTransformerWithTap());
        }
    }
}
