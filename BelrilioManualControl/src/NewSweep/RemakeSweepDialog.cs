/*
 * Offers two ways to replace a measurement. The Remake tab rebuilds a sweep with the original
 * type, test object and test mode, and the Other Type tab creates a sweep of a selectable type.
 * Both paths add the new sweep to the file selected in the test browser, write that file, select
 * the new node and pass the original sweep's file to AppCore.file.NotifyUpdatedSweep. The OK
 * button's text and enabled state follow the selected tab, and type selections on the Other tab
 * can disable it; switching tabs reapplies that state.
 */
using System;
using System.Windows.Forms;
using Belrilio300.DataTypes;
using Belrilio.ManualControl.TestBrowser;
using Belrilio.ManualControl.NewSweep;

namespace Belrilio.ManualControl.NewSweep
{
    public partial class RemakeSweepDialog : Form
    {
        /// <summary>
        /// Taken from the test object of the sweep being remade, and passed to NotifyUpdatedSweep
        /// together with each new sweep.
        /// </summary>
        public BelrilioFile File { get; private set; }
        public Sweep Sweep { get; private set; }

        public RemakeSweepDialog(Sweep sweep)
        {
            InitializeComponent();
            File = sweep.Sequence.TestObject.File;
            Sweep = sweep;
            // The Remake tab is preset from the existing sweep, so it starts with the same type,
            // object and mode.
            this.sweepRemake.SweepType = sweep.OriginalType;
            this.sweepRemake.TestObject = MeasurementObject.ObjectFromId(sweep.ObjectTypeId);
            // Must come after the TestObject assignment, because the mode is looked up on that
            // object using the id stored in the sweep's settings.
            this.sweepRemake.TestMode = this.sweepRemake.TestObject.GetTestMode(sweep.Settings.TestModeId);
            this.sweepRemake.ParentSequence = sweep.Sequence;
            // Both tabs' controls get the sweep's sequence as parent, so the same sequence is used
            // whichever tab creates the sweep.
            this.sweepOther.ParentSequence = sweep.Sequence;

            Jalrera.Settings.SettingsManager.AutoSaveLoadPlacement("RemakeSweepDialog", this);
            Translate.TranslateControls(this);
        }

        private void tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabControl.SelectedTab == tabRemake)
            {
                this.sweepRemake.FocusFirstControl();
                // Re-enabled here because a type chosen on the Other tab may have disabled the
                // shared button.
                btnOK.Enabled = true;
                btnOK.Text = Translate.T("Remake");
            }

            if (tabControl.SelectedTab == tabOther)
            {
                this.sweepOther.FocusFirstControl();
                btnOK.Text = Translate.T("Create");

                // Reruns the type check for the current selection, because selections made while
                // the Remake tab was shown were ignored and the button may have been re-enabled
                // there.
                sweepOther_QuickTestClicked(this, new SweepTypeControl.QuickTestClickedEventArgs(sweepOther.SelectedSweepType));
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (tabControl.SelectedTab == tabRemake)
            {
                // A null result returns early, leaving the dialog open without adding or writing
                // anything.
                var sweep = sweepRemake.CreateSweep();
                if (sweep == null)
                    return;

                var nc = AppCore.testBrowser.browserController.SelectedFile.AddSweep(sweep);
                AppCore.testBrowser.browserController.SelectedFile.File.TestObject.Sequence.SweepList.NameplateChanged(); // needed to update Nameplate in sequence file !!
                AppCore.testBrowser.browserController.SelectedFile.File.Write();

                // The node is selected before listeners are notified; the notification pairs the
                // original file with the new sweep.
                nc.View.Selected = true;

                AppCore.file.NotifyUpdatedSweep(File, sweep);
            }
            else if (tabControl.SelectedTab == tabOther)
            {
                // Follows the same steps as the Remake branch, but the sweep comes from the type
                // selected on the Other tab; unlike the new-test dialog, the object type is not
                // saved to user settings.
                var sweep = sweepOther.CreateSweep();
                if (sweep == null)
                    return;

                Belrilio.ManualControl.TestBrowser.NodeController nc = AppCore.testBrowser.browserController.SelectedFile.AddSweep(sweep);
                AppCore.testBrowser.browserController.SelectedFile.File.TestObject.Sequence.SweepList.NameplateChanged(); // needed to update Nameplate in sequence file !!
                AppCore.testBrowser.browserController.SelectedFile.File.Write();

                nc.View.Selected = true;

                AppCore.file.NotifyUpdatedSweep(File, sweep);
            }
            // Reached only when the selected branch produced a sweep, because a null sweep returns
            // earlier.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Ignored while the Remake tab is shown, so a selection on the hidden tab cannot disable
        /// Remake. Create is disabled for the types listed here. This list is shorter than the
        /// new-test dialog's: VoltageLevel, BushingCapGenScan and BushingSchering are not disabled here.
        /// </summary>
        private void sweepOther_QuickTestClicked(object sender, SweepTypeControl.QuickTestClickedEventArgs e)
        {
            if (tabControl.SelectedTab != tabOther)
                return;

            if (e.value == MeasurementType.TipUp)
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
            else if (e.value == MeasurementType.BushingCapSchufleton)
            {
                btnOK.Enabled = false;
            }
            else
                btnOK.Enabled = true;
        }
    }
}
