using System;
using System.Collections.Generic;
using Belrilio300.DataTypes;

namespace Belrilio.ManualControl.Nameplate.Extenstions
{
    /// <summary>
    /// The fields a test object's extension asks for (its settings), bound to the object the
    /// extension fills in: a sub-nameplate, the nameplate, the test conditions or the sweep.
    /// Mandatory fields are marked with '*', important ones are bold.
    /// </summary>
    public abstract class SweepExtention : FieldsControl
    {
        public Extention Definition { get; private set; }

        /// <summary>
        /// The fields offered when the definition lists no settings.
        /// </summary>
        protected abstract string[] DefaultSettings { get; }

        public void Setup(Extention definition)
        {
            Definition = definition;
            foreach (string setting in definition.Settings.Length > 0 ? definition.Settings : DefaultSettings)
            {
                bool mandatory = Array.IndexOf(definition.Mandatory, setting) >= 0;
                AddField(setting, Translate.T(setting) + (mandatory ? " *" : ""), Array.IndexOf(definition.Important, setting) >= 0);
            }
        }

        /// <summary>
        /// The object whose properties the fields name; with create false it may be null.
        /// </summary>
        protected abstract object Target(Sequence sequence, Sweep sweep, bool create);

        public virtual void Load(Sequence sequence, Sweep sweep)
        {
            LoadFields(Target(sequence, sweep, false));
        }

        public int RequiredFields
        {
            get { return Definition.Mandatory.Length; }
        }

        /// <summary>
        /// The mandatory fields that are empty.
        /// </summary>
        public List<string> MissingFields()
        {
            List<string> missing = new List<string>();
            foreach (string setting in Definition.Mandatory)
                if (fields.ContainsKey(setting) && fields[setting].Text.Trim().Length == 0)
                    missing.Add(setting);
            return missing;
        }

        public virtual void Save(Sequence sequence, Sweep sweep)
        {
            SaveFields(Target(sequence, sweep, true));
        }

        public IEnumerable<ExtentionExport> GetExtentionExports()
        {
            foreach (KeyValuePair<string, System.Windows.Forms.TextBox> f in fields)
                yield return new ExtentionExport(f.Key.ToLowerInvariant(), f.Value.Text);
        }
    }
}
