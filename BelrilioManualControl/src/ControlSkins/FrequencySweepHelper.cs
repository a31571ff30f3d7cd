/*
 * Applies an analysis-mode choice from a selection index to the selected child of a DFR sweep.
 * When the mode changes, it saves the file and refreshes the main form. The change is refused with
 * an error dialog while that sweep is being measured. Returns false on a missing selection or a
 * refusal, otherwise true.
 */
namespace Belrilio.ManualControl.ControlSkins
{
    using System;
    using System.Windows.Forms;
    using Belrilio.ManualControl;
    using Belrilio300.DataTypes;

    internal class FrequencySweepHelper
    {
        public static bool DisplayIndexChanged(Sweep selectedSweep, ref DFRSweepChild selectedChild,
            int selectedIndex, IWin32Window owner)
        {
            if (selectedSweep == null || selectedChild == null)
            {
                return false;
            }

            if (selectedSweep.MeasureData is DFRSweepData)
            {
                /* Analysis method combobox */
                MeasurementType type = MeasurementType.Both; /* Select analysis type */
                // Index 0 maps to Both, 1 to Current and 2 to DfrOnly. Any other index keeps the
                // default Both, so 5 acts like 0.
                switch (selectedIndex)
                {
                    case 0: type = MeasurementType.Both; break;
                    case 1: type = MeasurementType.Current; break;
                    case 2: type = MeasurementType.DfrOnly; break;
                }

                // Skipping an unchanged type avoids a needless file write and refresh.
                if (selectedChild.Type != type)
                {
                    /* Analysis method changed => maybe frequency changed and measured results needs to be updated (amplitude/dfr curve changes with f) */
                    if ((AppCore.file.MeasuringNode != null) && (AppCore.file.MeasuringNode.Sweep == selectedChild.SweepData.Sweep))
                    {
                        MessageBox.Show(owner, Translate.T("Changing analysis mode during measurement is not "
                            + "allowed.\nPlease wait until the measurement finishes."),
                            Translate.T("Not allowed during measurement"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // Returning false here leaves the child's type unchanged.
                        return false;
                    }

                    selectedChild.Type = type;
                    AppCore.testBrowser.browserController.SelectedFile.File.Write();
                    AppCore.application.MainForm.RefreshUpdateSelected();
                }
            }
            return true;
        }
    }
}
