/*
 * Builds and stacks one SweepExtention control per distinct extension name, creating each one from
 * the type registered under that name. It has two paths. The first, LoadExtentions and
 * SaveExtensions, serves one test object and one sweep. The second, LoadExtentions and
 * SaveExtentions, serves a whole file and ties each control to the sweep it came from in the
 * sources map. Saving with the check first looks at the mandatory fields, and if any are empty it
 * warns the user and saves nothing. Every load rebuilds the controls and discards the earlier
 * ones.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Belrilio.ManualControl.Nameplate.Extenstions;
using Belrilio300.DataTypes;

namespace Belrilio.ManualControl.NewFile
{
    /// <summary>
    /// The extensions a test object asks for, one below the other, each built from the type
    /// registered under its name (AppCore.application.SweepExtentions). Its height follows its
    /// content.
    /// </summary>
    public class ExtentionsControl : UserControl
    {
        private readonly List<SweepExtention> extentions = new List<SweepExtention>();
        /// <summary>
        /// Filled only by the file overload of LoadExtentions, and read by SaveExtentions(file), so
        /// that save must follow that load.
        /// </summary>
        private readonly Dictionary<SweepExtention, Sweep> sources = new Dictionary<SweepExtention, Sweep>();

        private static IEnumerable<Extention> Definitions(MeasurementObject testObject)
        {
            foreach (ExtentionPair pair in testObject.Extentions)
            {
                // A pair may hold one or two definitions: nulls are skipped, and First comes
                // before Second.
                if (pair.First != null) yield return pair.First;
                if (pair.Second != null) yield return pair.Second;
            }
        }

        /// <summary>
        /// One control per extension name; names with no registered type are left out.
        /// </summary>
        private void Build(IEnumerable<Extention> definitions)
        {
            // Old controls are removed and disposed before new ones are built, so repeated loads
            // do not pile up controls.
            foreach (SweepExtention e in extentions)
            {
                Controls.Remove(e);
                e.Dispose();
            }
            extentions.Clear();
            sources.Clear();
            int top = 0;
            foreach (Extention definition in definitions)
            {
                Type type;
                // Only the first definition of a name gets a control. Example: two sweeps whose
                // objects both ask for the same extension produce a single control.
                if (extentions.Exists(e => e.Definition.Name == definition.Name) ||
                    !AppCore.application.SweepExtentions.TryGetValue(definition.Name, out type))
                    continue;
                SweepExtention extention = (SweepExtention)Activator.CreateInstance(type);
                extention.Setup(definition);
                // Each control is placed at the sum of the heights of the controls above it.
                extention.SetBounds(0, top, ClientSize.Width, extention.Height);
                extention.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                Controls.Add(extention);
                extentions.Add(extention);
                top += extention.Height;
            }
            // The height becomes the sum of the extension heights, or 0 when no extension is
            // built.
            Height = top;
        }

        public void LoadExtentions(Sequence sequence, MeasurementObject testObject, Sweep sweep)
        {
            // Without a test object, no extensions are shown.
            Build(testObject == null ? new Extention[0] : Definitions(testObject));
            foreach (SweepExtention e in extentions)
                e.Load(sequence, sweep);
        }

        public bool SaveExtensions(Sequence sequence, Sweep sweep)
        {
            // Nothing is saved unless every mandatory field is filled.
            if (!CheckMandatory())
                return false;
            foreach (SweepExtention e in extentions)
                e.Save(sequence, sweep);
            return true;
        }

        /// <summary>
        /// The extensions of every test object of the file's sweeps; each is loaded from, and
        /// saved to, the first sweep whose object asks for it.
        /// </summary>
        public void LoadExtentions(BelrilioFile file)
        {
            List<Extention> definitions = new List<Extention>();
            List<Sweep> owners = new List<Sweep>();
            // Walks every sweep of the file's sequence and records, next to each definition, the
            // sweep whose object asked for it.
            foreach (Sweep sweep in file.TestObject.Sequence.SweepList)
                foreach (Extention definition in Definitions(MeasurementObject.ObjectFromId(sweep.ObjectTypeId)))
                {
                    definitions.Add(definition);
                    owners.Add(sweep);
                }
            Build(definitions);
            foreach (SweepExtention e in extentions)
            {
                // FindIndex returns the first match, so each control is bound to the first sweep
                // that asked for its name, which matches Build's rule that the first definition
                // wins.
                sources[e] = owners[definitions.FindIndex(d => d.Name == e.Definition.Name)];
                e.Load(file.TestObject.Sequence, sources[e]);
            }
        }

        public bool SaveExtentions(BelrilioFile file, bool checkMandatory)
        {
            // With checkMandatory set to false, whatever is entered is saved, empty or not.
            if (checkMandatory && !CheckMandatory())
                return false;
            foreach (SweepExtention e in extentions)
                e.Save(file.TestObject.Sequence, sources[e]);
            return true;
        }

        /// <summary>
        /// False, after telling the user which, when a mandatory field is empty.
        /// </summary>
        private bool CheckMandatory()
        {
            // Collects the empty mandatory fields of all extensions, so a single message lists
            // them all.
            List<string> missing = new List<string>();
            foreach (SweepExtention e in extentions)
                foreach (string field in e.MissingFields())
                    missing.Add(Translate.T(field));
            if (missing.Count == 0)
                return true;
            MessageBox.Show(this, Translate.T("Please fill in the required fields:") + "\n" + string.Join("\n", missing.ToArray()),
                Translate.T("Required fields"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return false;
        }

        /// <summary>
        /// Counts the mandatory settings of the built extensions, whether or not they are filled.
        /// </summary>
        public int RequiredFields
        {
            get
            {
                int count = 0;
                foreach (SweepExtention e in extentions)
                    count += e.RequiredFields;
                return count;
            }
        }

        public ExtentionExport[] GetExtentionExports()
        {
            List<ExtentionExport> exports = new List<ExtentionExport>();
            // Exports follow the order of the controls, and each key is lowercased by
            // SweepExtention.
            foreach (SweepExtention e in extentions)
                exports.AddRange(e.GetExtentionExports());
            return exports.ToArray();
        }
    }
}
