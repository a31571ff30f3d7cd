/*
 * Holds the ordered list of sweeps measured on a test object together with the test conditions,
 * and keeps their parent links consistent. The Sequence constructor gives its SweepList a pointer
 * back and subscribes to the list's OnAdd event, so every sweep added or inserted through the list
 * gets its Sequence set. Through that link a sweep reaches Sequence.TestObject and its Nameplate,
 * which SweepList.NameplateChanged passes to each sweep. Query methods filter measured sweeps by
 * measurement type and object type. Reset makes a blank copy, and MakeUniqueText renames a sweep's
 * children until their names clash with no other child in the sequence.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Belrilio.Math;
using System.Linq;

namespace Belrilio300.DataTypes
{
    public class SweepListEventArgs : EventArgs
    {
        public Sweep Sweep { get; set; }

        public SweepListEventArgs(Sweep sweep)
        {
            this.Sweep = sweep;
        }
    }

    public class SweepList : List<Sweep>
    {
        [XmlIgnore]
        public Sequence Sequence { get; set; }

        /// <summary>
        /// Requires Sequence and its TestObject to be set; every sweep receives the same Nameplate.
        /// </summary>
        public void NameplateChanged()
        {
            foreach (var s in this)
            {
                s.NameplateChanged(Sequence.TestObject.Nameplate);
            }
        }

        public event EventHandler<SweepListEventArgs> OnAdd;

        /// <summary>
        /// Hides List.Add rather than overriding it, so OnAdd fires only when the call goes through
        /// a SweepList reference. AddRange, or a call through a List&lt;Sweep&gt; reference,
        /// bypasses it. The event runs before the item is stored.
        /// </summary>
        public new void Add(Sweep item)
        {
            if (OnAdd != null)
            {
                OnAdd.Invoke(this, new SweepListEventArgs(item));
            }
            base.Add(item);
        }

        /// <summary>
        /// Same as Add: OnAdd fires before insertion, and only through a SweepList reference.
        /// </summary>
        public new void Insert(int index, Sweep item)
        {
            if (OnAdd != null)
            {
                OnAdd.Invoke(this, new SweepListEventArgs(item));
            }
            base.Insert(index, item);
        }
    }

    [XmlRoot]
    public class Sequence
    {
        [XmlElement]
        public TestConditions TestConditions { get; set; }
        [XmlElement("Sweep")]
        public SweepList SweepList { get; set; }
        [XmlIgnore]
        public TestObject TestObject { get; set; }

        public Sequence()
        {
            this.SweepList = new SweepList() { Sequence = this };
            // Without this handler, sweeps added to the list would have no Sequence and could not
            // reach the test object.
            this.SweepList.OnAdd += new EventHandler<SweepListEventArgs>(OnAddSweep);
            this.TestConditions = new TestConditions();
        }

        private void OnAddSweep(object sender, SweepListEventArgs e)
        {
            e.Sweep.Sequence = this;
        }

        public Sweep[] GetMeasuredSweeps()
        {
            return SweepList.FindAll(s => s.MeasureData.IsMeasured).ToArray();
        }

        public Sweep[] GetMeasuredSweeps(MeasurementType type)
        {
            return SweepList.FindAll(s => s.MeasureData.IsMeasured && s.MeasureData.ContainsChildType(type)).ToArray();
        }

        public Sweep[] GetMeasuredSweeps(MeasurementType type, string objType)
        {
            // Compares objType with == against the Type of the MeasurementObject looked up from
            // each sweep's ObjectTypeId.
            return SweepList.FindAll(s => s.MeasureData.IsMeasured && s.MeasureData.ContainsChildType(type) && DataTypes.MeasurementObject.ObjectFromId(s.ObjectTypeId).Type == objType).ToArray();
        }

        /// <summary>
        /// Each sweep is reset and added through SweepList.Add, so OnAddSweep links it to the new
        /// sequence. TestConditions are not copied; they start as the constructor's defaults.
        /// </summary>
        public Sequence Reset()
        {
            Sequence sequence = new Sequence();
            foreach(Sweep sweep in SweepList)
            {
                sequence.SweepList.Add(sweep.Reset());
            }
            return sequence;
        }

        /// <summary>
        /// Compares Name, not Text, across the children of every sweep in the list, skipping the
        /// entry that is child itself. With no sweeps it returns true.
        /// </summary>
        public bool IsUniqueChild(SweepChild child)
        {
            foreach (Sweep sweep in this.SweepList)
            {
                foreach (SweepChild c in sweep.MeasureData.Children)
                {
                    if (child == c) { continue; }

                    if (c.Name == child.Name)
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Changes Text on the children until IsUniqueChild finds each child's Name, which the name
        /// handler builds from Text, unique.
        /// </summary>
        public void MakeUniqueText(ref Sweep sweep)
        {
            for (int index = 0; index < sweep.MeasureData.Children.Count; index++)
            {
                SweepChild c = sweep.MeasureData.Children[index];
                // Starts again at 1 for each child.
                int num = 1;
                // Because this is a do-while loop, Text is changed at least once even when the
                // child is already unique.
                do
                {
                    int iStart = c.Text == null ? -1 : c.Text.LastIndexOf('(');
                    int iEnd = c.Text == null ? -1 : c.Text.LastIndexOf(')');

                    // A trailing "(n)" is renumbered: "(1)" gives temp "" and n 1, so Text becomes
                    // "(2)". Non-numeric bracket content fails TryParse, which leaves num 0, so
                    // the bracket becomes "(0)" and is renumbered on the next pass.
                    if (iStart >= 0 && iStart < iEnd) //Deal with exising bracket formatting
                    {
                        string temp = c.Text.Substring(0, iStart);
                        if (int.TryParse(c.Text.Substring(iStart + 1, iEnd - iStart - 1), out num))
                        {
                            c.Text = string.Format(temp.Length == 0 ? "({1})" : "{0} ({1})", temp, ++num);
                        }
                        else
                        {
                            c.Text = string.Format(temp.Length == 0 ? "({1})" : "{0} ({1})", temp, num);
                        }
                    }
                    else if (c.Text == null || c.Text.Length == 0)
                    {
                        // A null or empty Text becomes "(1)" on the first pass.
                        c.Text = string.Format("({0})", num);
                    }
                    else
                    {
                        c.Text = string.Format("{0} ({1})", c.Text, num);
                    }
                } while (!IsUniqueChild(c));
            }
        }
    }
}
