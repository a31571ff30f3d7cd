/*
 * Maps a display-list index to a DC analysis type and applies it to the selected sweep child.
 * Changes are refused with an error dialog if that child's sweep is being measured, or if Moisture
 * is chosen for a child other than the first. An accepted change is stored on the child, the
 * selected file is written, and the main form is refreshed.
 */
using System.Windows.Forms;
using Belrilio300.DataTypes;

namespace Belrilio.ManualControl.ControlSkins
{
    class DCSweepHelper
    {
        /// <summary>
        /// Returns false when either input is null or a change is refused, and true otherwise,
        /// including for non-DC sweeps and unchanged types.
        /// </summary>
        public static bool DisplayIndexChanged(Sweep selectedSweep, ref DCSweepChild selectedChild, int selectedIndex, IWin32Window owner)
        {
            if (selectedSweep == null || selectedChild == null)
            {
                return false;
            }

            if (selectedSweep.MeasureData is DCSweepData)  // DC Sweep
            {
                DCSweepChild child = selectedChild;
                MeasurementType type = MeasurementType.DCSpectralAnal;
                // Any index other than 1 or 2 keeps the default, so index 5 maps to
                // DCSpectralAnal.
                switch (selectedIndex)
                {
                    case 0:
                        type = MeasurementType.DCSpectralAnal;
                        break;
                    case 1:
                        type = MeasurementType.DCSkinEffect;
                        break;
                    case 2:
                        type = MeasurementType.DCMoisture;
                        break;
                }
                if (type != selectedChild.Type)
                {
                    // Only blocks when the sweep being measured is this child's own sweep;
                    // measuring another sweep does not prevent the change.
                    if (AppCore.file.MeasuringNode != null
                        && AppCore.file.MeasuringNode.Sweep == selectedChild.SweepData.Sweep)
                    {
                        MessageBox.Show(
                            owner, 
                            Translate.T("Changing analysis mode during measurement is not allowed.\n" +
                            "Please wait until the measurement finishes."),
                            Translate.T("Not allowed during measurement"),
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
                        return false;
                    }
                    // Moisture is accepted only for the first child; the other types are allowed
                    // for any child.
                    if (!selectedSweep.MeasureData.Children.isFirstChild(child)
                        && MeasurementType.DCMoisture == type)
                    {
                        MessageBox.Show(
                            owner, 
                            Translate.T("Changing analysis mode to Moisture is not allowed for " +
                            "\n2nd sweep child."),
                            Translate.T("Analysis mode Moisture is not allowed."),
                            MessageBoxButtons.OK, 
                            MessageBoxIcon.Error);
                        return false;
                    }

                    selectedChild.Type = type;
                    // The type is set before writing, so the saved file holds the new mode.
                    AppCore.testBrowser.browserController.SelectedFile.File.Write();
                    AppCore.application.MainForm.RefreshUpdateSelected();
                }
            }
            return true;
        }
    }
}
