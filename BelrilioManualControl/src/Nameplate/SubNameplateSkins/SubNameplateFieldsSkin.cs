/*
 * Implements a sub-nameplate skin as a FieldsControl whose rows are the property names passed to
 * the constructor, with each caption translated. Loading and saving ignore the parent nameplate
 * and bind the fields to the sub-nameplate alone, through reflection.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Belrilio300.DataTypes;

namespace Belrilio.ManualControl.Nameplate.SubNameplateSkins
{
    /// <summary>
    /// A sub-nameplate view that edits the named text properties of its sub-nameplate.
    /// </summary>
    public class SubNameplateFieldsSkin : FieldsControl, ISubNameplateSkin
    {
        private readonly string friendlyName;

        public SubNameplateFieldsSkin(string friendlyName, params string[] properties)
        {
            this.friendlyName = Translate.T(friendlyName);
            foreach (string p in properties)
                AddField(p, Translate.T(p), false);
        }

        public bool Collapsable { get { return true; } }

        public bool Collapsed { get { return false; } }

        public bool AutoHeight { get { return false; } }

        /// <summary>
        /// Equals the total height of the rows, because AddField sets Height.
        /// </summary>
        public int FixedHeight { get { return Height; } }

        public string FriendlyName { get { return friendlyName; } }

        public Control Skin { get { return this; } }

        /// <summary>
        /// The value is only stored; nothing in this class reads it.
        /// </summary>
        public Sweep SelectedSweep { get; set; }

        public List<Tuple<string, string>> ExportNameplate(SubNameplate nameplate)
        {
            List<Tuple<string, string>> list = new List<Tuple<string, string>>();
            // Each export key is built from the sub-nameplate's runtime type name. Example: field
            // Serial on a sub-nameplate of type X gives "Nameplate.X.Serial".
            foreach (string name in fields.Keys)
                list.Add(new Tuple<string, string>("Nameplate." + nameplate.GetType().Name + "." + name, GetText(nameplate, name)));
            return list;
        }

        public void LoadNameplate(Belrilio300.DataTypes.Nameplate nameplate, SubNameplate subNameplate)
        {
            LoadFields(subNameplate);
        }

        public void SaveNameplate(Belrilio300.DataTypes.Nameplate nameplate, SubNameplate subNameplate)
        {
            SaveFields(subNameplate);
        }
    }
}
