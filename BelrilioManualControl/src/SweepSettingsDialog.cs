/*
 * A dialog that fills an extensions editor from a sweep's sequence, its test object type and the
 * sweep itself, and on OK writes the edits back, then passes the sequence's nameplate to the
 * sweep. If saving the extensions fails, Accept returns false and the dialog stays open.
 */
using System.Drawing;
using System.Windows.Forms;
using Belrilio.ManualControl.NewFile;
using Belrilio300.DataTypes;

namespace Belrilio.ManualControl
{
    /// <summary>
    /// Edits the extensions of a sweep's test object for that sweep; OK saves them into the
    /// sweep and its nameplate.
    /// </summary>
    public class SweepSettingsDialog : OkCancelForm
    {
        private readonly Sweep sweep;
        internal readonly ExtentionsControl extentionsControl;

        public SweepSettingsDialog(Sweep sweep) : this(sweep, new ExtentionsControl { Dock = DockStyle.Top })
        {
        }

        private SweepSettingsDialog(Sweep sweep, ExtentionsControl extentionsControl) : base("Test settings", extentionsControl)
        {
            this.sweep = sweep;
            this.extentionsControl = extentionsControl;
            extentionsControl.LoadExtentions(sweep.Sequence, MeasurementObject.ObjectFromId(sweep.ObjectTypeId), sweep);
            // The height is the editor's height plus 80 for the buttons, capped at 600; an editor
            // 300 high gives 380, one 700 high gives 600 and scrolls.
            ClientSize = new Size(500, System.Math.Min(600, extentionsControl.Height + 80));
            Translate.TranslateControls(this);
        }

        protected override bool Accept()
        {
            if (!extentionsControl.SaveExtensions(sweep.Sequence, sweep))
                return false;
            sweep.NameplateChanged(sweep.Sequence.TestObject.Nameplate);
            return true;
        }
    }
}
