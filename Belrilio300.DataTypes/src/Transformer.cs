/*
 * Describes a transformer as a sub-nameplate: rating text fields plus material, coolant and core
 * geometry objects. Export writes these fields as a fixed block of IDF lines. UpdateSweeps
 * rebuilds the MODS match settings of every child of the matching measured sweeps from the
 * transformer's material, core geometry and coolant, then reports the moisture sweeps to a
 * callback. The two- and three-winding subclasses differ only in the type Reset returns; each
 * blanks a new instance of its own type through InternalReset.
 */
using System;
using System.Xml.Serialization;
using Belrilio.Math;
using System.IO;

namespace Belrilio300.DataTypes
{
    [XmlRoot]
    public class Transformer : SubNameplate
    {
        [XmlElement]
        public MaterialDatabase Material { get; set; }
        [XmlElement]
        public string Designation { get; set; }
        [XmlElement]
        public string Manufacturer { get; set; }
        [XmlElement]
        public string Year { get; set; }
        [XmlElement]
        public string Serial { get; set; }
        [XmlElement]
        public string VectorGroup { get; set; }
        [XmlElement]
        public string Voltage { get; set; }
        [XmlElement]
        public string MVA { get; set; }
        [XmlElement]
        public string Type { get; set; }
        [XmlElement]
        public Coolant Cooling { get; set; }
        [XmlElement]
        public string CoolingClass { get; set; }
        [XmlElement]
        public Geometry CoreType { get; set; }
        [XmlElement]
        public string Frequency { get; set; }

        /// <summary>
        /// Blanks every transformer field on the instance passed in and returns it, so each
        /// subclass's Reset can pass a new object of its own type. String fields become empty and
        /// object fields null.
        /// </summary>
        protected Transformer InternalReset(Transformer transformer)
        {
            transformer.Material = null;
            transformer.Designation = string.Empty;
            transformer.Manufacturer = string.Empty;
            transformer.Year = string.Empty;
            transformer.Serial = string.Empty;
            transformer.VectorGroup = string.Empty;
            transformer.Voltage = string.Empty;
            transformer.MVA = string.Empty;
            transformer.Type = string.Empty;
            transformer.Cooling = null;
            transformer.CoolingClass = string.Empty;
            transformer.CoreType = null;
            transformer.Frequency = string.Empty;
            return transformer;
        }

        /// <summary>
        /// Only the subclasses produce a blank copy; calling Reset on a plain Transformer throws.
        /// </summary>
        public override SubNameplate Reset()
        {
            throw new NotImplementedException();
        }

        public override bool Export(string Format, StreamWriter sw)
        {
            // Any format other than "IDF" writes nothing and returns false.
            if (Format != "IDF") { return false; }

            try
            {
                // Lines starting with $ set layout and labels. The unprefixed lines carry name =
                // 'value' pairs, with the field value inserted as is between single quotes.
                sw.WriteLine("");
                sw.WriteLine("$ Color ='0000A0';");
                sw.WriteLine("$ Size = -1; Style = 'B'; Cat = 'C'; Type = 's'; NameX = 0;");
                sw.WriteLine("$ Text('Transformer data' #6#)");
                sw.WriteLine("");
                sw.WriteLine("$ Color = 'default'; Style = 'n'; NameY = -2");
                sw.WriteLine("");
                sw.WriteLine("");
                sw.WriteLine("$ NameX = 0; FieldX = 70; NameY = 0; FieldY = 0; Width = 110;");
                sw.WriteLine("$ Name = 'Mfr:' #10#");
                sw.WriteLine("TransformerManufacturer = '" + Manufacturer + "'");
                sw.WriteLine("");
                sw.WriteLine("$ NameX = 200; FieldX = 290; NameY = -29; FieldY = -29; Width = 90;");
                sw.WriteLine("$ Name = 'Year of mfr:' #11#");
                sw.WriteLine("ManufacturingYear = '" + Year + "'");
                sw.WriteLine("");
                sw.WriteLine("$ NameX = 400; FieldX = 470; NameY = -29; FieldY = -29; Width = 110;");
                sw.WriteLine("$ Name = 'Serial No.:' #12#");
                sw.WriteLine("SerialNo = '" + Serial + "'");
                sw.WriteLine("");
                sw.WriteLine("$ NameX = 0; FieldX = 70; NameY = 0; FieldY = 0; Width = 110;");
                sw.WriteLine("$ Name = 'kV:' #13#");
                sw.WriteLine("VoltageRating = '" + Voltage + "'");
                sw.WriteLine("");
                sw.WriteLine("$ NameX = 200; FieldX = 290; NameY = -29; FieldY = -29; Width = 90;");
                sw.WriteLine("$ Name = 'Phase, Cfg:' #14#");
                sw.WriteLine("PhaseConfiguration = '" + CoolingClass + "'");
                sw.WriteLine("");
                sw.WriteLine("$ NameX = 400; FieldX = 470; NameY = -29; FieldY = -29; Width = 110;");
                sw.WriteLine("$ Name = 'MVA:' #15#");
                sw.WriteLine("PowerRating = '" + MVA + "'");
                sw.WriteLine("");
                sw.WriteLine("$ NameX = 0; FieldX = 70; NameY = 0; FieldY = 0; Width = 110;");
                sw.WriteLine("$ Name = 'Coolant:' #16#");
                // Cooling and CoreType are dereferenced here, so a null one throws. The catch then
                // returns false, and the lines already written stay in sw.
                sw.WriteLine("Coolant = '" + Cooling.Name + "'");
                sw.WriteLine("");
                sw.WriteLine("$ NameX = 200; FieldX = 290; NameY = -29; FieldY = -29; Width = 90;");
                sw.WriteLine("$ Name = 'Class:' #17#");
                sw.WriteLine("Class = '" + CoreType.Name + "'");
                sw.WriteLine("");
                sw.WriteLine("$ NameX = 400; FieldX = 470; NameY = -29; FieldY = -29; Width = 110;");
                sw.WriteLine("$ Name = 'Type:' #18#");
                sw.WriteLine("Type = '" + Type + "'");
                sw.WriteLine("");
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Updates the sweeps with the material properties from the transformer. 
        /// </summary>
        /// <param name="nameplate"></param>
        /// <param name="typeName"></param>
        public void UpdateSweeps(Nameplate nameplate, string typeName, MatchAction matchAction)
        {
            // Uses the test object of the nameplate passed in, not this.Nameplate. A sweep whose
            // children match more than one of the three types appears more than once and has its
            // settings rebuilt each time.
            Sweep[] moistureSweeps = nameplate.TestObject.Sequence.GetMeasuredSweeps(MeasurementType.Moisture, typeName);
            Sweep[] dfrSweeps = nameplate.TestObject.Sequence.GetMeasuredSweeps(MeasurementType.DFR, typeName);
            Sweep[] dcSweeps = nameplate.TestObject.Sequence.GetMeasuredSweeps(MeasurementType.DC, typeName);

            System.Collections.Generic.List<Sweep> sweeps = new System.Collections.Generic.List<Sweep>();
            sweeps.AddRange(moistureSweeps);
            sweeps.AddRange(dfrSweeps);
            sweeps.AddRange(dcSweeps);

            foreach (Sweep sweep in sweeps)
            {
                // The foreach casts each child to DFRSweepChild, so every child of the selected
                // sweeps must be of that type.
                foreach (DFRSweepChild child in sweep.MeasureData.Children)
                {
                    // Only Temperature is kept from the existing MODS settings, which must be
                    // present and must be a MatchSettings. Everything else comes from the defaults
                    // and from this transformer.
                    MatchSettings childMatchSettings = (MatchSettings)child.GetGeneric("MODS");
                    MatchSettings newMatchSettings = (MatchSettings)MatchSettings.CreateDefault();
                    newMatchSettings.Material1 = Material;
                    newMatchSettings.Temperature = childMatchSettings.Temperature;

                    // CoreType values are percentages scaled to fractions; for example, DefaultX
                    // 30 gives 0.3.
                    newMatchSettings.XRange.Default = this.CoreType.DefaultX / 100.0;
                    newMatchSettings.XRange.DefaultMin = this.CoreType.XMin / 100.0;
                    newMatchSettings.XRange.DefaultMax = this.CoreType.XMax / 100.0;
                    newMatchSettings.YRange.Default = this.CoreType.DefaultY / 100.0;
                    newMatchSettings.YRange.DefaultMin = this.CoreType.YMin / 100.0;
                    newMatchSettings.YRange.DefaultMax = this.CoreType.YMax / 100.0;

                    // The coolant's conductivity sets both the starting value and the default
                    // range.
                    newMatchSettings.Material2 = Cooling;
                    newMatchSettings.Conductivity = Cooling.Conductivity;
                    newMatchSettings.ConductivityRange.Default = Cooling.Conductivity;
                    newMatchSettings.ConductivityRange.DefaultMin = Cooling.ConductivityMin;
                    newMatchSettings.ConductivityRange.DefaultMax = Cooling.ConductivityMax;
                    // Replaces the stored entry with the new object instead of editing the old
                    // one.
                    child.Generic["MODS"] = newMatchSettings;
                }
            }

            //Notify about the changes
            if (moistureSweeps.Length > 0 && matchAction != null)
            {
                // Only moisture sweeps reach the callback, and only when at least one was found
                // and a callback was given.
                matchAction.Invoke(moistureSweeps);
            }
        }

        /// <summary>
        /// Callback type that receives the moisture sweeps whose match settings were rebuilt.
        /// </summary>
        public delegate void MatchAction(Sweep[] matchSweeps);
    }

    public class TwoWindingTransformer : Transformer
    {
        public override SubNameplate Reset()
        {
            return InternalReset(new TwoWindingTransformer());
        }
    }

    public class ThreeWindingTransformer : Transformer
    {
        public override SubNameplate Reset()
        {
            return InternalReset(new ThreeWindingTransformer());
        }
    }
}
