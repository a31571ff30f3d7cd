/*
 * Wraps an ObjectDataControl in an OK/Cancel form for one nameplate. The constructor only sets up
 * ordering, placement and translation, so UpdateBindings must be called to fill the control.
 * Accept writes the edits back into the same nameplate object, passing its test object's sequence,
 * or null when there is no test object.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Belrilio.ManualControl.Nameplate
{
    /// <summary>
    /// Edits a nameplate; OK saves the edits into it.
    /// </summary>
    public class ObjectDataForm : OkCancelForm
    {
        private readonly Belrilio300.DataTypes.Nameplate nameplate;
        internal readonly ObjectDataControl objectDataControl;

        /// <summary>
        /// The control is created in the chained call, so the same instance can go to the base
        /// constructor and also be kept in a field.
        /// </summary>
        public ObjectDataForm(Belrilio300.DataTypes.Nameplate nameplate) : this(nameplate, new ObjectDataControl { Dock = DockStyle.Fill })
        {
        }

        private ObjectDataForm(Belrilio300.DataTypes.Nameplate nameplate, ObjectDataControl objectDataControl) : base("Nameplate", objectDataControl)
        {
            this.nameplate = nameplate;
            this.objectDataControl = objectDataControl;
            ClientSize = new Size(640, 680);
            // Sorting here makes every later LoadNameplate order the sub-nameplates by key.
            objectDataControl.SortSubNameplates();
            Jalrera.Settings.SettingsManager.AutoSaveLoadPlacement("ObjectDataForm", this);
            Translate.TranslateControls(this);
        }

        /// <summary>
        /// Shows the nameplate as it is now.
        /// </summary>
        public void UpdateBindings()
        {
            objectDataControl.LoadNameplate(nameplate, nameplate.TestObject == null ? null : nameplate.TestObject.Sequence);
        }

        protected override bool Accept()
        {
            objectDataControl.SaveNameplate(nameplate, nameplate.TestObject == null ? null : nameplate.TestObject.Sequence);
            // Accept always succeeds; the entries are not checked before closing.
            return true;
        }
    }
}
