/*
 * Holds a nameplate's bushing records as a list, in two parallel containers: Bushings for Bushing
 * and Bushing1s for Bushing1. Both look up records by Id compared as a GUID and build copies from
 * each record's Reset. Both can also prune records that no sweep in the test object's sequence
 * links to. The export writes a declaration for every record, then one block per field, placing
 * the first record at a fixed position and each later one 29 units further on. Bushings also
 * carries a static list that both name handlers use to map numeric bushing names.
 */
using System.Collections.Generic;
using System;
using System.IO;
using System.Xml.Serialization;

namespace Belrilio300.DataTypes
{
    public class Bushings : SubNameplate
    {
        /// <summary>
        /// Serialized as repeated Bushing elements with no wrapper element; the constructor sets an
        /// empty list so Reset, Export and RemoveUnused can iterate it.
        /// </summary>
        [XmlElement] public List<Bushing> Items { get; set; }

        /// <summary>
        /// Indexes straight into Items and throws ArgumentOutOfRangeException outside 0 to Count-1.
        /// </summary>
        [XmlIgnore]
        public Bushing this[int index]
        {
            get { return Items[index]; }
            set { Items[index] = value; }
        }

        /// <summary>
        /// Builds a new container and fills it, in the same order, with new Bushing objects from
        /// each item's Reset.
        /// </summary>
        public override SubNameplate Reset()
        {
            var b = new Bushings();
            foreach (var v in Items)
                b.Items.Add(v.Reset());
            return b;
        }

        /// <summary>
        /// Compares Ids as parsed GUIDs, so letter case and brace format do not matter. Returns
        /// null when nothing matches; Guid.Parse throws if the argument, or any stored Id reached
        /// before a match, is not a GUID.
        /// </summary>
        public Bushing GetBushing(string bushing)
        {
            return Items.Find(b => Guid.Parse(b.Id) == Guid.Parse(bushing));
        }

        /// <summary>
        /// Writes the bushing table only for the "IDF" format and returns false for any other. An
        /// exception while writing also returns false, and lines already written remain in the
        /// stream.
        /// </summary>
        public override bool Export(string Format, StreamWriter sw)
        {
            if (Format != "IDF")
                return false;

            try
            {
                sw.WriteLine("$ Color ='0000A0';");
                sw.WriteLine("$ NameX = 0; Size = -1; Style = 'B'; Cat = 'C'; Type = 's';");
                sw.WriteLine("$ Text('Bushings data' #20#)");
                sw.WriteLine("");
                sw.WriteLine("$ NameX = 420; NameY = -25; Style = 'N'; Color ='000000';");
                sw.WriteLine("$ Text('Nameplate data' #21#)");
                sw.WriteLine("");
                // Declares nine string fields per record, numbered from 1 to match the assignments
                // written below. Example: two records declare Label1 through C2Label1, then Label2
                // through C2Label2.
                for (int ii = 1; ii <= Items.Count; ii++)
                {
                    sw.WriteLine("New('Label" + ii.ToString() + "' 'String')");
                    sw.WriteLine("New('Manufacturer" + ii.ToString() + "' 'String')");
                    sw.WriteLine("New('Type" + ii.ToString() + "' 'String')");
                    sw.WriteLine("New('SerialNo" + ii.ToString() + "' 'String')");
                    sw.WriteLine("New('MfrYear" + ii.ToString() + "' 'String')");
                    sw.WriteLine("New('VoltageRating" + ii.ToString() + "' 'String')");
                    sw.WriteLine("New('C1Label" + ii.ToString() + "' 'String')");
                    sw.WriteLine("New('PF" + ii.ToString() + "' 'String')");
                    sw.WriteLine("New('C2Label" + ii.ToString() + "' 'String')");
                }
                sw.WriteLine("");
                sw.WriteLine("$ NameX = 0; FieldX =0; Width = 40; Cat='C';");
                sw.WriteLine("$ Name = 'Bush.:'  #22#");
                // Label rows: the first record sits at NameY 0 with FieldY 18, and each later one
                // takes NameY from offset, which grows by 29 because subtracting -29 adds.
                // Example: records 2, 3 and 4 get NameY -47, -18 and 11.
                int offset = -47;
                for (int ii = 0; ii < Items.Count; ii++)
                {
                    if (ii == 0)
                    {
                        sw.WriteLine("$ NameY = 0; FieldY = 18;");
                        sw.WriteLine("Label1  = '" + Items[0].Name + "'");
                    }
                    else
                    {
                        sw.WriteLine("$ NameY = " + offset.ToString() + "; FieldY = 0;");
                        sw.WriteLine("Label" + (ii + 1) + " = '" + Items[ii].Name + "'");
                        offset -= -29;
                    }
                }
                sw.WriteLine("");
                sw.WriteLine("$ NameX = 50; NameY = -249; Width = 90;");
                sw.WriteLine("$ Name = 'Mfr:' #10#");
                // From here on each column restarts offset at -203. The first record uses the
                // column's own FieldY of -232, record 2 gets -203, record 3 gets -174, and so on,
                // with NameY reset to -249 on each later row.
                offset = -203;
                for (int ii = 0; ii < Items.Count; ii++)
                {
                    if (ii == 0)
                    {
                        sw.WriteLine("$ FieldX = 50; FieldY = -232;");
                        sw.WriteLine("Manufacturer1 = '" + Items[0].Manufacturer + "'");
                    }
                    else
                    {
                        sw.WriteLine("$ NameY = -249; FieldY = " + offset.ToString() + ";");
                        sw.WriteLine("Manufacturer" + (ii + 1) + " = '" + Items[ii].Manufacturer + "'");
                        offset += 29;
                    }
                }
                sw.WriteLine("");
                // The Type column's positions are all set in this header line, so the first
                // record's entry needs no position line of its own.
                sw.WriteLine("$ NameX = 150; NameY = -249; Width = 40; FieldX = 150; FieldY = -232");
                sw.WriteLine("$ Name = 'Type:' #18#;");
                offset = -203;
                for (int ii = 0; ii < Items.Count; ii++)
                {
                    if (ii == 0)
                    {
                        sw.WriteLine("Type1 = '" + Items[ii].Type + "'");
                    }
                    else
                    {
                        sw.WriteLine("$ NameY = -249; FieldY = " + offset.ToString() + ";");
                        sw.WriteLine("Type" + (ii + 1) + " = '" + Items[ii].Type + "'");
                        offset += 29;
                    }
                }
                sw.WriteLine("");
                sw.WriteLine("$ NameX = 200; NameY = -249; Width = 100; FieldX = 200;");
                // FieldY -232 for the first serial number is set here, ahead of the loop.
                sw.WriteLine("$ Name = 'Serial No.:' #12#; FieldY = -232");
                offset = -203;
                for (int ii = 0; ii < Items.Count; ii++)
                {
                    if (ii == 0)
                    {
                        sw.WriteLine("SerialNo1 = '" + Items[ii].Serial + "'");
                    }
                    else
                    {
                        sw.WriteLine("$ NameY = -249; FieldY = " + offset.ToString() + ";");
                        sw.WriteLine("SerialNo" + (ii + 1) + " = '" + Items[ii].Serial + "'");
                        offset += 29;
                    }
                }
                sw.WriteLine("");
                sw.WriteLine("$ NameX = 310; NameY = -249; Width = 40; FieldX = 310;");
                sw.WriteLine("$ Name = 'Year:' #23#; FieldY = -232");
                offset = -203;
                for (int ii = 0; ii < Items.Count; ii++)
                {
                    if (ii == 0)
                    {
                        sw.WriteLine("MfrYear1 = '" + Items[ii].Year + "'");
                    }
                    else
                    {
                        sw.WriteLine("$ NameY = -249; FieldY = " + offset.ToString() + ";");
                        sw.WriteLine("MfrYear" + (ii + 1) + " = '" + Items[ii].Year + "'");
                        offset += 29;
                    }
                }
                sw.WriteLine("");
                // The kV header sets NameY -308, but the column label is written inside the first
                // iteration, so with no records the column gets no label. Later rows reset NameY
                // to -249.
                sw.WriteLine("$ NameX = 360; NameY = -308; Width = 40; FieldX = 360;");
                offset = -203;
                for (int ii = 0; ii < Items.Count; ii++)
                {
                    if (ii == 0)
                    {

                        sw.WriteLine("$ Name = 'kV:' #13#; FieldY = -232");
                        sw.WriteLine("VoltageRating1 = '" + Items[ii].KV + "'");
                    }
                    else
                    {
                        sw.WriteLine("$ NameY = -249; FieldY = " + offset.ToString() + ";");
                        sw.WriteLine("VoltageRating" + (ii + 1) + " = '" + Items[ii].KV + "'");
                        offset += 29;
                    }
                }
                sw.WriteLine("");
                sw.WriteLine("$ NameX = 420; NameY = -249; Width = 40; FieldX = 420;");
                offset = -203;
                for (int ii = 0; ii < Items.Count; ii++)
                {
                    if (ii == 0)
                    {
                        // As with kV, the C1 label is written only along with the first record.
                        sw.WriteLine("$ Name = 'C1(pF):' #25#; FieldY = -232");
                        sw.WriteLine("C1Label1 = '" + Items[ii].C1 + "'");
                    }
                    else
                    {
                        sw.WriteLine("$ NameY = -249; FieldY = " + offset.ToString() + ";");
                        sw.WriteLine("C1Label" + (ii + 1) + " = '" + Items[ii].C1 + "'");
                        offset += 29;
                    }
                }
                sw.WriteLine("");
                sw.WriteLine("$ NameX = 470; NameY = -249; Width = 50; FieldX = 470;");
                sw.WriteLine("$ Name = 'PF(C1):' #26#; FieldY = -232");
                // The PF column has one row per bushing, PF1 onward, from FieldY -232 in steps of
                // 29, each with its bushing's PF.
                offset = -203;
                for (int ii = 0; ii < Items.Count; ii++)
                {
                    if (ii == 0)
                    {
                        // Entries read each record's PF1; PF2 is not written by this export.
                        sw.WriteLine("PF1 = '" + Items[ii].PF1 + "'");
                    }
                    else
                    {
                        sw.WriteLine("$ NameY = -249; FieldY = " + offset.ToString() + ";");
                        sw.WriteLine("PF" + (ii + 1) + " = '" + Items[ii].PF1 + "'");
                        offset += 29;
                    }
                }
                sw.WriteLine("");
                // Same pattern as the kV column: NameY -308 in the header, and the label written
                // with the first record.
                sw.WriteLine("$ NameX = 530; NameY = -308; Width = 50; FieldX = 530;");
                offset = -203;
                for (int ii = 0; ii < Items.Count; ii++)
                {
                    if (ii == 0)
                    {
                        sw.WriteLine("$ Name = 'C2(pF):' #27#; FieldY = -232");
                        sw.WriteLine("C2Label1 = '" + Items[ii].C2 + "'");
                    }
                    else
                    {
                        sw.WriteLine("$ NameY = -249; FieldY = " + offset.ToString() + ";");
                        sw.WriteLine("C2Label" + (ii + 1) + " = '" + Items[ii].C2 + "'");
                        offset += 29;
                    }
                }
            }
            catch
            {
                // Any failure, such as writing to a closed writer, becomes false instead of
                // propagating.
                return false;
            }
            return true ;
        }

        public Bushings()
        {
            Items = new List<Bushing>();
        }

        /// <summary>
        /// Static, so every Bushings instance and both child name handlers read the same list;
        /// entry n-1 is the display name for a bushing named n. While the list is empty, numeric
        /// names are shown as they are.
        /// </summary>
        public static List<string> BushingNames = new List<string>();

        /// <summary>
        /// Removes records whose Id no sweep's "Bushing" link names; Nameplate, its TestObject and
        /// the Sequence must be set.
        /// </summary>
        public void RemoveUnused()
        {
            List<string> keepBushings = new List<string>();
            foreach (Sweep t in Nameplate.TestObject.Sequence.SweepList)
            {
                // A sweep with no bushing link yields null and is skipped; a generic of another
                // type makes the cast throw.
                var bs = (BushingSweepGeneric)t.GetGeneric("Bushing");
                if (bs != null)
                    keepBushings.Add(bs.BushingId);
            }
            // FindAll builds a separate list first, because removing from Items while enumerating
            // it would throw. A record that no sweep links is removed even if its other fields are
            // filled.
            foreach (Bushing b in Items.FindAll(b => !keepBushings.Exists(s => Guid.Parse(b.Id) == Guid.Parse(s))))
                Items.Remove(b);
        }
    }

    /// <summary>
    /// Same container and behaviour as Bushings, holding Bushing1 records; only the item type and
    /// the "Bushing1" sweep link differ.
    /// </summary>
    public class Bushing1s : SubNameplate
    {
        [XmlElement] public List<Bushing1> Items { get; set; }

        [XmlIgnore]
        public Bushing1 this[int index]
        {
            get { return Items[index]; }
            set { Items[index] = value; }
        }

        /// <summary>
        /// Copies each record through Bushing1.Reset, which keeps the Ids so links still match.
        /// </summary>
        public override SubNameplate Reset()
        {
            var b = new Bushing1s();
            foreach (var v in Items)
                b.Items.Add(v.Reset());
            return b;
        }

        public Bushing1 GetBushing(string bushing1)
        {
            return Items.Find(b => Guid.Parse(b.Id) == Guid.Parse(bushing1));
        }

        /// <summary>
        /// Writes the same IDF layout as Bushings.Export, with identical field names and positions,
        /// taken from Bushing1 records.
        /// </summary>
        public override bool Export(string Format, StreamWriter sw)
        {
            if (Format != "IDF")
                return false;

            try
            {
                sw.WriteLine("$ Color ='0000A0';");
                sw.WriteLine("$ NameX = 0; Size = -1; Style = 'B'; Cat = 'C'; Type = 's';");
                sw.WriteLine("$ Text('Bushings data' #20#)");
                sw.WriteLine("");
                sw.WriteLine("$ NameX = 420; NameY = -25; Style = 'N'; Color ='000000';");
                sw.WriteLine("$ Text('Nameplate data' #21#)");
                sw.WriteLine("");
                for (int ii = 1; ii <= Items.Count; ii++)
                {
                    sw.WriteLine("New('Label" + ii.ToString() + "' 'String')");
                    sw.WriteLine("New('Manufacturer" + ii.ToString() + "' 'String')");
                    sw.WriteLine("New('Type" + ii.ToString() + "' 'String')");
                    sw.WriteLine("New('SerialNo" + ii.ToString() + "' 'String')");
                    sw.WriteLine("New('MfrYear" + ii.ToString() + "' 'String')");
                    sw.WriteLine("New('VoltageRating" + ii.ToString() + "' 'String')");
                    sw.WriteLine("New('C1Label" + ii.ToString() + "' 'String')");
                    sw.WriteLine("New('PF" + ii.ToString() + "' 'String')");
                    sw.WriteLine("New('C2Label" + ii.ToString() + "' 'String')");
                }
                sw.WriteLine("");
                sw.WriteLine("$ NameX = 0; FieldX =0; Width = 40; Cat='C';");
                sw.WriteLine("$ Name = 'Bush.:'  #22#");
                // Label offsets run -47, -18, 11 and so on, as in Bushings, since subtracting -29
                // adds 29.
                int offset = -47;
                for (int ii = 0; ii < Items.Count; ii++)
                {
                    if (ii == 0)
                    {
                        sw.WriteLine("$ NameY = 0; FieldY = 18;");
                        sw.WriteLine("Label1  = '" + Items[0].Name + "'");
                    }
                    else
                    {
                        sw.WriteLine("$ NameY = " + offset.ToString() + "; FieldY = 0;");
                        sw.WriteLine("Label" + (ii + 1) + " = '" + Items[ii].Name + "'");
                        offset -= -29;
                    }
                }
                sw.WriteLine("");
                sw.WriteLine("$ NameX = 50; NameY = -249; Width = 90;");
                sw.WriteLine("$ Name = 'Mfr:' #10#");
                // Manufacturer column: the first record sits at FieldX 50, FieldY -232, and later
                // rows go from -203 upward in steps of 29.
                offset = -203;
                for (int ii = 0; ii < Items.Count; ii++)
                {
                    if (ii == 0)
                    {
                        sw.WriteLine("$ FieldX = 50; FieldY = -232;");
                        sw.WriteLine("Manufacturer1 = '" + Items[0].Manufacturer + "'");
                    }
                    else
                    {
                        sw.WriteLine("$ NameY = -249; FieldY = " + offset.ToString() + ";");
                        sw.WriteLine("Manufacturer" + (ii + 1) + " = '" + Items[ii].Manufacturer + "'");
                        offset += 29;
                    }
                }
                sw.WriteLine("");
                sw.WriteLine("$ NameX = 150; NameY = -249; Width = 40; FieldX = 150; FieldY = -232");
                sw.WriteLine("$ Name = 'Type:' #18#;");
                offset = -203;
                for (int ii = 0; ii < Items.Count; ii++)
                {
                    if (ii == 0)
                    {
                        sw.WriteLine("Type1 = '" + Items[ii].Type + "'");
                    }
                    else
                    {
                        sw.WriteLine("$ NameY = -249; FieldY = " + offset.ToString() + ";");
                        sw.WriteLine("Type" + (ii + 1) + " = '" + Items[ii].Type + "'");
                        offset += 29;
                    }
                }
                sw.WriteLine("");
                sw.WriteLine("$ NameX = 200; NameY = -249; Width = 100; FieldX = 200;");
                sw.WriteLine("$ Name = 'Serial No.:' #12#; FieldY = -232");
                offset = -203;
                for (int ii = 0; ii < Items.Count; ii++)
                {
                    if (ii == 0)
                    {
                        sw.WriteLine("SerialNo1 = '" + Items[ii].Serial + "'");
                    }
                    else
                    {
                        sw.WriteLine("$ NameY = -249; FieldY = " + offset.ToString() + ";");
                        sw.WriteLine("SerialNo" + (ii + 1) + " = '" + Items[ii].Serial + "'");
                        offset += 29;
                    }
                }
                sw.WriteLine("");
                sw.WriteLine("$ NameX = 310; NameY = -249; Width = 40; FieldX = 310;");
                sw.WriteLine("$ Name = 'Year:' #23#; FieldY = -232");
                offset = -203;
                for (int ii = 0; ii < Items.Count; ii++)
                {
                    if (ii == 0)
                    {
                        sw.WriteLine("MfrYear1 = '" + Items[ii].Year + "'");
                    }
                    else
                    {
                        sw.WriteLine("$ NameY = -249; FieldY = " + offset.ToString() + ";");
                        sw.WriteLine("MfrYear" + (ii + 1) + " = '" + Items[ii].Year + "'");
                        offset += 29;
                    }
                }
                sw.WriteLine("");
                // The kV label is written only inside the first iteration, as in Bushings.
                sw.WriteLine("$ NameX = 360; NameY = -308; Width = 40; FieldX = 360;");
                offset = -203;
                for (int ii = 0; ii < Items.Count; ii++)
                {
                    if (ii == 0)
                    {

                        sw.WriteLine("$ Name = 'kV:' #13#; FieldY = -232");
                        sw.WriteLine("VoltageRating1 = '" + Items[ii].KV + "'");
                    }
                    else
                    {
                        sw.WriteLine("$ NameY = -249; FieldY = " + offset.ToString() + ";");
                        sw.WriteLine("VoltageRating" + (ii + 1) + " = '" + Items[ii].KV + "'");
                        offset += 29;
                    }
                }
                sw.WriteLine("");
                sw.WriteLine("$ NameX = 420; NameY = -249; Width = 40; FieldX = 420;");
                offset = -203;
                for (int ii = 0; ii < Items.Count; ii++)
                {
                    if (ii == 0)
                    {
                        sw.WriteLine("$ Name = 'C1(pF):' #25#; FieldY = -232");
                        sw.WriteLine("C1Label1 = '" + Items[ii].C1 + "'");
                    }
                    else
                    {
                        sw.WriteLine("$ NameY = -249; FieldY = " + offset.ToString() + ";");
                        sw.WriteLine("C1Label" + (ii + 1) + " = '" + Items[ii].C1 + "'");
                        offset += 29;
                    }
                }
                sw.WriteLine("");
                sw.WriteLine("$ NameX = 470; NameY = -249; Width = 50; FieldX = 470;");
                sw.WriteLine("$ Name = 'PF(C1):' #26#; FieldY = -232");
                offset = -203;
                for (int ii = 0; ii < Items.Count; ii++)
                {
                    if (ii == 0)
                    {
                        // Entries use each record's PF1.
                        sw.WriteLine("PF1 = '" + Items[ii].PF1 + "'");
                    }
                    else
                    {
                        sw.WriteLine("$ NameY = -249; FieldY = " + offset.ToString() + ";");
                        sw.WriteLine("PF" + (ii + 1) + " = '" + Items[ii].PF1 + "'");
                        offset += 29;
                    }
                }
                sw.WriteLine("");
                sw.WriteLine("$ NameX = 530; NameY = -308; Width = 50; FieldX = 530;");
                offset = -203;
                for (int ii = 0; ii < Items.Count; ii++)
                {
                    if (ii == 0)
                    {
                        sw.WriteLine("$ Name = 'C2(pF):' #27#; FieldY = -232");
                        sw.WriteLine("C2Label1 = '" + Items[ii].C2 + "'");
                    }
                    else
                    {
                        sw.WriteLine("$ NameY = -249; FieldY = " + offset.ToString() + ";");
                        sw.WriteLine("C2Label" + (ii + 1) + " = '" + Items[ii].C2 + "'");
                        offset += 29;
                    }
                }
            }
            catch
            {
                // Failures return false; partial output stays in the stream.
                return false;
            }
            return true;
        }

        public Bushing1s()
        {
            Items = new List<Bushing1>();
        }

        /// <summary>
        /// Static, shared by every Bushing1s instance.
        /// </summary>
        public static List<string> BushingNames = new List<string>();

        /// <summary>
        /// Keeps records whose Id matches a "Bushing1" link on some sweep of the sequence and
        /// removes the rest; links from "Bushing" generics do not count.
        /// </summary>
        public void RemoveUnused()
        {
            List<string> keepBushings = new List<string>();
            foreach (Sweep t in Nameplate.TestObject.Sequence.SweepList)
            {
                var bs = (BushingSweepGeneric1)t.GetGeneric("Bushing1");
                if (bs != null)
                    keepBushings.Add(bs.BushingId);
            }
            // Built by FindAll before any removal, so Items is not changed while it is enumerated.
            foreach (Bushing1 b in Items.FindAll(b => !keepBushings.Exists(s => Guid.Parse(b.Id) == Guid.Parse(s))))
                Items.Remove(b);
        }
    }
}
