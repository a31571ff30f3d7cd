/*
 * Lets the user pick a measurement type for a sequence and, on Create, builds a sweep, adds it to
 * the file selected in the test browser and writes that file. The selection control raises
 * QuickTestClicked whenever a type is chosen, and the handler turns Create off for the types in
 * its list. Create and Cancel both set DialogResult before closing, so a caller can tell the
 * outcomes apart.
 */
using System;
using System.Windows.Forms;
using Belrilio300.DataTypes;
using Belrilio.ManualControl.NewSweep;
using Belrilio.ManualControl.TestBrowser;

namespace Belrilio.ManualControl.NewSweep
{
    public partial class NewSweepDialog : Form
    {
        public NewSweepDialog(Sequence sequence)
        {
            InitializeComponent();
            // The sequence is set after InitializeComponent, because the designer sets
            // ParentSequence to null there.
            this.sweepTypes.ParentSequence = sequence;
            this.Sequence = sequence;

            // Translation and placement restore run after InitializeComponent, so the controls
            // they act on already exist.
            Translate.TranslateControls(this);
            Jalrera.Settings.SettingsManager.AutoSaveLoadPlacement("NewSweepDialog", this);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // A null result returns early with the dialog still open, so nothing is added to the
            // file or written.
            var sweep = sweepTypes.CreateSweep();
            if (sweep == null)
                return;

            // The chosen object type is saved to user settings only when the sweep's id maps to a
            // known MeasurementObject.
            MeasurementObject testObject = MeasurementObject.ObjectFromId(sweep.ObjectTypeId);
            if (testObject != null)
                Jalrera.Settings.SettingsManager.UserSettings.Set("SweepObjectType", "Type", testObject.Type);

            Belrilio.ManualControl.TestBrowser.NodeController nc = AppCore.testBrowser.browserController.SelectedFile.AddSweep(sweep);
            AppCore.testBrowser.browserController.SelectedFile.File.TestObject.Sequence.SweepList.NameplateChanged(); // needed to update Nameplate in sequence file !!
            // The write comes after AddSweep and NameplateChanged, so the saved file includes the
            // new sweep and the updated nameplate.
            AppCore.testBrowser.browserController.SelectedFile.File.Write();
            DialogResult = DialogResult.OK;
            Close();

            // The new node is selected only after Close, which highlights the added sweep in the
            // test browser.
            nc.View.Selected = true;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Create is disabled for the measurement types listed here, which have no working
        /// creator; any other type enables it.
        /// </summary>
        private void OnQuickTestClicked(object sender, SweepTypeControl.QuickTestClickedEventArgs e)
        {
            if (e.value == MeasurementType.TipUp)
            {
                btnOK.Enabled = false;
            }
            else if (e.value == MeasurementType.VoltageLevel)
            {
                btnOK.Enabled = false;
            }
            else if (e.value == MeasurementType.MotorCurrent)
            {
                btnOK.Enabled = false;
            }
            else if (e.value == MeasurementType.MotorCrank)
            {
                btnOK.Enabled = false;
            }
            else if (e.value == MeasurementType.Fuse)
            {
                btnOK.Enabled = false;
            }
            else if (e.value == MeasurementType.BushingCapGenScan)
            {
                btnOK.Enabled = false;
            }
            else if (e.value == MeasurementType.BushingCapSchufleton)
            {
                btnOK.Enabled = false;
            }
            else if (e.value == MeasurementType.BushingSchering)
            {
                btnOK.Enabled = false;
            }
            else
                btnOK.Enabled = true;
        }
    }
}
