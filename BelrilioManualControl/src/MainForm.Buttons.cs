/*
 * Handles the main form's button, tab, drag-and-drop and dispose events for a measurement
 * application built around sweeps in a test file. The start handler checks each sweep child
 * through its control skin and registers its events. It then fills the sweep's measure settings,
 * estimates when the run will finish, stamps version data and the time, writes the file and asks
 * the connection handler to start. If populating settings or starting fails, it unregisters the
 * skins and clears measNode. measNode is shared state: the start handler sets it, and the analysis
 * (MODS) handler reads it to refuse saving into the sweep being measured. Tab changes are gated by
 * b_validated, and a pair of helpers shift a frequency between temperatures using the selected
 * insulation's activation energy.
 */
#region Using

using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Xml.Serialization;
using MODSClr;
using Belrilio.ManualControl.Settings;
using Belrilio.ManualControl.ControlSkins;
using Belrilio.ManualControl.TestBrowser;
using Belrilio.ManualControl.NewFile;
using Belrilio.ManualControl.NewSweep;
using Belrilio.ManualControl.Nameplate;
using Belrilio.Controls;
using Belrilio300.DataTypes;
using Belrilio.ManualControl.MODS;
using Jalrera.Settings;
using Belrilio.Communication.Computer;
using Belrilio.Math;


#endregion

namespace Belrilio.ManualControl
{
    public partial class MainForm : System.Windows.Forms.Form
    {
            #region Component Designer generated code

        #region Button events

        /// <summary>
        /// Runs the whole start sequence for the selected sweep. Any failure before the file is
        /// written shows a message box and returns without contacting the instrument.
        /// </summary>
        private void btnStartStartable_Click(object sender, System.EventArgs e)
        {
            // Start the measurement

            NoOfElectrometer.secondLoop = false;

            // The control tab is brought forward before validation, so the skins' own
            // notifications and the error box that follows appear over the control view.
            if(tabViews.SelectedTab != tabControl)
                tabViews.SelectedTab = tabControl;

            BelrilioFile file = AppCore.testBrowser.browserController.SelectedFile.File;
            TestBrowser.NodeController node = AppCore.testBrowser.browserController.SelectedFile.Selected;
            
            
            Sweep sweep = node.Sweep;

            // Verify that the current skin has valid input from the user
            foreach (SweepChild child in node.Sweep.MeasureData.Children)
            {
                // Each child gets the skin matching its type. A null skin stops the start at that
                // child.
                IControlSkin skin = this.GetSkin(child.Type);

                if(skin == null)
                {
                    MessageBox.Show("The skin currently selected is not a vaild IControlSkin.", "Invalid Skin", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }

                // If the skin is invalid, the user will be notified within the skin's interface.
                try
                {
                    // VerifyStartable reports invalid input by throwing. Its message is shown and
                    // the start is abandoned before this child's events are registered.
                    skin.VerifyStartable(child);
                }
                catch(Exception err)
                {
                    MessageBox.Show(this, err.Message, Translate.T("Look over your settings"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    tabViews.SelectedTab = tabControl;
                    return;
                }

                // Register measurement callback
                try
                {
                    // Skins are registered one child at a time inside this loop. If one fails, the
                    // loop is left at that point.
                    skin.RegisterEvents();
                }
                catch(Exception err)
                {
                    MessageBox.Show(this, err.Message, "Problem while registering events", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
            }

            // Store the current measuring sweep
            measNode = AppCore.testBrowser.browserController.SelectedFile.Selected;

            // Add the measurement settings to the sweep
            sweep.MeasureSettings.Source = Settings.Settings.GeneratorSel;
            // Suppress109 and TestLeads are copied from the global settings into the sweep, so the
            // stored sweep records what was used.
            sweep.MeasureSettings.Suppress109 = Settings.Settings.Suppress109;
            // GetTestLead can yield null. That case is turned into an exception inside the try
            // below, so it reaches the same cleanup path as other settings failures.
            sweep.MeasureSettings.TestLeads = TestLeads.GetTestLead(Settings.Settings.TestLead);


            try
            {
                // Only the selected child's skin populates the measure settings, and it receives
                // the capabilities reported by the connected instrument.
                IControlSkin skin = this.GetSkin(measNode.SelectedChild.Type);
                if(sweep.MeasureSettings.TestLeads == null) throw new Exception("Testlead not found");
                
                skin.PopulateMeasureSettings(AppCore.application.ConnectionHandler.GetCapabilities());
                #region Get frequencies for time estimate

                // Builds a space-separated list of every frequency that will be measured, used
                // only for the time estimate.
                string freqs = "";

                foreach(MeasureSettings.MeasurePart part in sweep.MeasureSettings.Measurements)
                {
                    // For example, parts with lists "A" and "B", where the second uses DFRResImp,
                    // give "A B B ", because that method measures both the tracks and the
                    // resistor.
                    freqs += part.FrequencyList + " ";

                    // If we measure dfr using resistors, we need to measure both tracks and resistor
                    if(part.Method == MeasureSettings.MeasureMethod.DFRResImp) freqs += part.FrequencyList + " ";
                }

                // With one electrometer and more than one channel, every part's list is appended
                // once more, so the "A B B " example grows to "A B B A B ".
                if (NoOfElectrometer.NoElectrometer == 1 && NoOfChannels.NoChennels > 1) //If more than 1 channels
                {
                    foreach (MeasureSettings.MeasurePart part in sweep.MeasureSettings.Measurements)
                    {
                        freqs = freqs + part.FrequencyList + " ";

                    }
                }



                // The estimate is multiplied by 1000 and added to Helpers.TickCount, giving an
                // absolute tick value at which the run is expected to finish rather than a
                // duration.
                remainingMeasurementDone = AppCore.Application.GetTimeEstimate(freqs, sweep.MeasureSettings.InitMeasurement) * 1000
                    + Helpers.TickCount;
                #endregion

            }
            catch(Exception err)
            {
                MessageBox.Show(this, err.Message, "Problem populating settings", MessageBoxButtons.OK, MessageBoxIcon.Hand);

                // Clearing measNode here keeps the MODS handler from treating this sweep as being
                // measured.
                measNode = null;

                // Every child's skin is unregistered and its MeasuringChild is cleared. Exceptions
                // from UnregisterEvents are ignored so that each child is still visited.
                foreach (SweepChild child in node.Sweep.MeasureData.Children)
                {
                    IControlSkin skin = this.GetSkin(child.Type);

                    try
                    {
                        skin.UnregisterEvents();
                    }
                    catch
                    {
                    }

                    skin.MeasuringChild = null;
                }
                return;
            }

            // FirmwareVersion tag
            sweep.VersionInformation.FWVersion = AppCore.application.ConnectionHandler.IdnInfo.build;
            sweep.VersionInformation.SWVersion = BuildId.BuildId.BuildVersion;
            sweep.VersionInformation.FPGAVersion = AppCore.application.ConnectionHandler.IdnInfo.fpga;
            sweep.VersionInformation.Uncommitted = AppCore.application.ConnectionHandler.IdnInfo.uncommitted;
            sweep.VersionInformation.FWTag = AppCore.application.ConnectionHandler.IdnInfo.tag;
            sweep.VersionInformation.Serial = AppCore.application.ConnectionHandler.SerialNo;

            // The sweep is timestamped with local time just before it is written.
            sweep.DateTime = DateTime.Now;

            // Write file, to make it lock locked dataChild
            file.Write();

            // Start the measurement
            if (!AppCore.application.ConnectionHandler.Start(sweep))
            {
                //Measurement Fail to start
                labelFreq.Text = Translate.T("Measurement");
                // Together with labelFreq, the two labels show "Measurement" / "Failed" in the
                // status area.
                labelFreqs.Text = Translate.T("Failed");

                // This mirrors the cleanup done for a settings failure, but here an unregister
                // error is shown to the user.
                measNode = null;

                foreach (SweepChild child in node.Sweep.MeasureData.Children)
                {
                    IControlSkin skin = this.GetSkin(child.Type);

                    try
                    {
                        skin.UnregisterEvents();
                    }
                    catch (Exception err)
                    {
                        // Returning here leaves any later children's skins registered and their
                        // MeasuringChild unchanged.
                        MessageBox.Show(this, err.Message, "Failed to unregister skin event", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }


                    skin.MeasuringChild = null;
                }
            }
        }

        /// <summary>
        /// Clears the stored OfflineMeasurement tag and file entries in the user settings before
        /// asking the connection handler to stop.
        /// </summary>
        private void btnStartStoppable_Click(object sender, System.EventArgs e)
        {
            NoOfElectrometer.secondLoop = false;
            SettingsManager.UserSettings.Set("OfflineMeasurement", "tag", "");
            SettingsManager.UserSettings.Set("OfflineMeasurement", "file", "");
            AppCore.application.ConnectionHandler.Stop();
        }

        private void btnStartStopping_Click(object sender, System.EventArgs e)
        {
            
        }

        #endregion

        #region Menu events
        private void tabPage1_Leave(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// When b_validated is false, the selection is put back to orginal_index. In either case
        /// the index that ends up selected becomes the new orginal_index.
        /// </summary>
        private void tabViews_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (!b_validated)
            {
                tabViews.SelectedIndex = orginal_index;
            }

            orginal_index = tabViews.SelectedIndex;

            // TabPage.ToString returns "TabPage: {" + Text + "}", so these checks match the tabs
            // whose text is ITC1 or ITC1Graph. Both cases refresh the selected view.
            if (tabViews.SelectedTab.ToString() == "TabPage: {ITC1}") //If the tab is of type ITC1
                RefreshUpdateSelected();

            if (tabViews.SelectedTab.ToString() == "TabPage: {ITC1Graph}") //If the tab is of type ITC1
                RefreshUpdateSelected();
        }

      


        /// <summary>
        /// Does something only when a file, a node and a selected child all exist and the child's
        /// type is ITC1. It then hides one diagram button and leaves the DF button pushed.
        /// </summary>
        private void DoseItNeededToDisableBtnbotton()
        {
            
		    if (AppCore.testBrowser.browserController.SelectedFile != null && AppCore.testBrowser.browserController.SelectedNode != null && AppCore.testBrowser.browserController.SelectedNode.SelectedChild != null)
		    {
                if (AppCore.testBrowser.browserController.SelectedNode.SelectedChild.Type.ToString() == "ITC1")//If the sweep is of type ITC1
                {
                    this.diagramControl1.Getbtcn().Visible = false;
                    this.diagramControl1.GetbtnDF().Pushed = true;
                    
                }
		    }	
        }


        /// <summary>
        /// Cancels tab switching while b_validated is false. SelectedIndexChanged also reverts the
        /// selection as a second guard.
        /// </summary>
        private void tabViews_Selecting(object sender, TabControlCancelEventArgs e)
        {
            if (!b_validated)
                e.Cancel = true;
        }


        #endregion


        /// <summary>
        /// A form shown with ShowDialog is not disposed when it closes, so the dialog is disposed
        /// explicitly.
        /// </summary>
        private void btnNewFile_Click(object sender, System.EventArgs e)
        {
            NewFileDialog dlg = new NewFileDialog();
            
            dlg.ShowDialog(this);
            dlg.Dispose();
        }

        /// <summary>
        /// Keeps one MeasInfoForm on measInfo and builds a new one only if none exists or the
        /// previous one was closed and disposed. ShowOscilloscopeClicked does the same.
        /// </summary>
        private void measInfoButton_Click(object sender, System.EventArgs e)
        {
            if(measInfo.Form == null || measInfo.Form.IsDisposed)
            {
                measInfo.Form = new MeasInfo.MeasInfoForm(measInfo);
            }

            measInfo.Form.Activate();
            measInfo.Form.Show();
        }
        
        private void btnNewSweep_Click(object sender, System.EventArgs e)
        {
            // The new-sweep dialog works on the Sequence of the currently selected sweep.
            NewSweepDialog dlg = new NewSweepDialog(AppCore.testBrowser.browserController.SelectedFile.Selected.Sweep.Sequence);
            dlg.ShowDialog(this);
            dlg.Dispose();
        }

        /// <summary>
        /// Exports the selected child's data to a file chosen by the user.
        /// </summary>
        private void btnExport_Click(object sender, System.EventArgs e)
        {
            Sweep sweep = AppCore.testBrowser.browserController.SelectedFile.Selected.Sweep;
            SweepChild child = AppCore.testBrowser.browserController.SelectedFile.Selected.SelectedChild;
		    

            // Export data to a .txt or .csv file.
            SaveFileDialog dlg = new SaveFileDialog();
            // The start folder is the last successful export folder, falling back to My Documents.
            dlg.InitialDirectory = SettingsManager.UserSettings.Get("TestBrowser", "ExportDirectory", Helpers.GetMyDocumentsPath());
            dlg.DefaultExt = ".txt";
            string filter = sweep.MeasureData.GetExportFormats();
            // An empty filter means the sweep's data offers no export format, so no save dialog is
            // shown.
            if (filter.Length == 0)
            {
                System.Windows.Forms.MessageBox.Show(Translate.T("The selected sweep does not have any export formats."), Translate.T("Failed to export data"),
                                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            dlg.Filter = filter;
            dlg.FilterIndex = 1;

            if (dlg.ShowDialog() != DialogResult.OK) return;

            bool success = false;

            this.Cursor = Cursors.WaitCursor;
            try
            {
                // Off the ITC1Graph tab, any child gets the normal export. On that tab, only an
                // ITC1 child is exported, with the ITC1-specific routine. Any other child leaves
                // success false.
                if (tabViews.SelectedTab.ToString() != "TabPage: {ITC1Graph}") //If user dosent select diagram tab, data will be exported otherwise it wont
                {
                    //Normal measurement graph selected, normal data export
                    success = sweep.MeasureData.Export(dlg.FileName, dlg.FilterIndex, child.Name);
                }
                else
                    if (child.Type.ToString() == "ITC1" && tabViews.SelectedTab.ToString() == "TabPage: {ITC1Graph}") //If the sweep is of type ITC1
                    {
                        //ITC1 measurement type selected, specialised data export
                        success = sweep.MeasureData.ExportITC1(dlg.FileName, dlg.FilterIndex, child.Name, "ITC1");
                    }
            }
            finally
            {
                // Restoring the cursor in finally keeps the wait cursor from sticking if an export
                // throws.
                this.Cursor = Cursors.Default;
            }
            
            // On failure, the message tells apart a non-ITC1 child chosen on the ITC1Graph tab
            // from any other export error.
            if (!success == true)
            {
                if((child.Type.ToString() != "ITC1" && tabViews.SelectedTab.ToString() == "TabPage: {ITC1Graph}"))
                    System.Windows.Forms.MessageBox.Show(Translate.T("Selected measurement is not ITC1 type!"), Translate.T("Failed to export data"),
                                                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                else
                    System.Windows.Forms.MessageBox.Show(Translate.T("Error while exporting sweep data!"), Translate.T("Failed to export data"),
                                                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The folder is remembered only after a successful export.
            SettingsManager.UserSettings.Set("TestBrowser", "ExportDirectory", Path.GetDirectoryName(dlg.FileName));
        }

        /// <summary>
        /// Rescales freq1 from 20 °C to fromTemp with an Arrhenius-type factor, using the
        /// activation energy of the insulation type chosen for the selected child.
        /// </summary>
        private double GetFreDepOnTemp(double freq1, double fromTemp)
        {
            //Function returns fre double measured at temperature fromTemp
            //based on the freq

            findCorrectInsulationTypeForActivationEnergy();
            // The selected insulation index is read after
            // findCorrectInsulationTypeForActivationEnergy may have changed it.
            int InsType = Coolant1s.GetSelectedInsulationType();

            //Current activation energy scaled in eV
            double e_a = Coolant1s.Items[InsType].ActivationEnergy;
            //Current Temperature scalled to Kelvin
            double T1 = 20.0 + 273.15;
            // Both temperatures are converted from Celsius to Kelvin.
            double fromTempKelvin = fromTemp + 273.15;

            double freq2Calc;
            // The constants convert eV to joules and divide by Boltzmann's constant. When fromTemp
            // is 20, the two inverse temperatures cancel, the exponent is 0 and freq1 comes back
            // unchanged.
            freq2Calc = freq1 * System.Math.Exp((-e_a * 1.6022E-19) / 1.3809E-23 * (1 / T1 - 1 / fromTempKelvin));
            
            return freq2Calc;
        }

        /// <summary>
        /// When more than one bushing is configured, sets the selected insulation type to that of
        /// the bushing whose name matches the selected child. Otherwise the current selection is
        /// kept.
        /// </summary>
        private void findCorrectInsulationTypeForActivationEnergy()
        {
            Bushings bushings = null;
            try
            {
                // A failure from GetBushings leaves bushings null. The later dereference then
                // throws into the outer catch, which keeps the current selection.
                bushings = AppCore.GetBushings();
            }
            catch
            {
            }

            try
            {
                if (bushings.Items.Count > 1)//If there is more than one bushing configured
                {
                    string slectedDataId = null;
                    try
                    {
                        slectedDataId = AppCore.testBrowser.browserController.SelectedFile.Selected.SelectedChild.Name;
                        // The name is cut at the first '-' after position 0, so a child named
                        // "B1-Meas" is matched against the bushing "B1". A name without a dash is
                        // used whole.
                        int i = slectedDataId.IndexOf('-');
                        if (i > 0)
                            slectedDataId = slectedDataId.Substring(0, i);
                    }
                    catch
                    {
                    }

                    if(bushings!=null)
                        if (bushings.Items.Count > 1)
                        {
                            for (int i = 0; i < bushings.Items.Count; i++)
                            {
                                Bushing bushing = bushings.Items[i];

                                if (bushing.Name == slectedDataId.Trim())
                                {
                                    // If several bushings share the name, the last match wins
                                    // because the loop does not stop.
                                    Coolant1s.SetSelectedInsulationType(CheckInsulationType (bushing.InsulationTyp));
                                }

                            }

                        }
                        else
                            Coolant1s.GetSelectedInsulationType();
                }
            }
            catch
            {
                Coolant1s.GetSelectedInsulationType();
            }
        }

        /// <summary>
        /// Returns the position of the coolant named InsType in Coolant1s.Items. A name that is not
        /// found gives 0, the first item.
        /// </summary>
        private int CheckInsulationType(string InsType)
        {
            int InsulationId = 0;
            foreach (Coolant1 item in Coolant1s.Items)//Loop through all insulations
            {
                if (item.Name == InsType)
                    return InsulationId;
                InsulationId++;
            }
            return 0;
        }

        /// <summary>
        /// Builds the measured curves and the match settings for the MODS analysis dialog, shows
        /// it, and on OK stores the resulting settings on the child and saves the file.
        /// </summary>
        private void btnMODS_Click(object sender, System.EventArgs e)
        {
            Sweep sweep = AppCore.testBrowser.browserController.SelectedFile.Selected.Sweep;
            SweepChild child = AppCore.testBrowser.browserController.SelectedFile.Selected.SelectedChild;
                        
            List<MeasureData> data = new List<MeasureData>();
            List<DCChannelPoint> timeData = new List<DCChannelPoint>();

            // Extract (update) the match settings from the data.
            MatchSettings matching = new MatchSettings();

            // The top-oil temperature is only a default. Settings already stored on the child
            // under "MODS" replace the whole object below.
            matching.Temperature = sweep.Sequence.TestConditions.TopOilTemp;

            // Get the right data for current test selection
            if (sweep.MeasureData is DFRSweepData)
            {
                DFRSweepChild curChild = child as DFRSweepChild;

                object generic = curChild.GetGeneric("MODS");
                // The stored settings are cloned, so changes made in the dialog touch the stored
                // copy only when they are committed after OK.
                if (generic != null) matching = Helpers.CloneObject<MatchSettings>(generic as MatchSettings);

                foreach (DFRMeasPoint point in curChild.Points)
                {
                    // Each point's value is 1 / (2π·f·Z).
                    Complex Z = 1.0 / (2 * System.Math.PI * point.Frequency * point.Z);
                    // Points whose real and imaginary parts have opposite signs, or whose real
                    // part is zero while the imaginary part is not, are left out of the analysis.
                    if (Z.Real / Z.Imag <= 0)
                        continue;

                    // Stored with the parts swapped and the original real part negated.
                    data.Add(new MeasureData(point.Frequency, new ComplexC(Z.Imag, -Z.Real)));
                }
            }
            else if (sweep.MeasureData is DCSweepData)
            {
                DCSweepData dcData = sweep.MeasureData as DCSweepData;
                if (dcData == null) return;
                DCSweepChild curChild = child as DCSweepChild;
                object generic = curChild.GetGeneric("MODS");
                if (generic != null) matching = Helpers.CloneObject<MatchSettings>(generic as MatchSettings);

                // DC sweeps supply polarisation points as time-domain data, plus frequency points
                // only when the DC data carries a frequency sweep.
                timeData.AddRange(curChild.GetPolarisationPoints());
                if (dcData.FreqSweep != null)
                {
                    foreach (DFRMeasPoint point in dcData.FreqSweep)
                    {
                        Complex Z = 1.0 / (2 * System.Math.PI * point.Frequency * point.Z);
                        if (Z.Real / Z.Imag <= 0)
                            continue;

                        data.Add(new MeasureData(point.Frequency, new ComplexC(Z.Imag, -Z.Real)));
                    }
                }
            }

            MeasurementObject objTypeId = MeasurementObject.ObjectFromId(sweep.ObjectTypeId);

            // Without a stored material, the first database material for the object's type is
            // used. Indexing [0] requires at least one such material.
            if (matching.Material1 == null)
            {
                // Get the first material of the type (no user selection needed)
                MaterialDatabase[] matDBs = MaterialRouter.GetMaterialByType(objTypeId.Type);

                matching.Material1 = matDBs[0];
            }
            else if (MaterialRouter.GetMaterialById(matching.Material1.Id.ToString()) == null) // db
            {
                string message = Translate.T("The material ({0}) specified for this file is not available in this installation.\nPlease add the material or re-install the application.\nContinue anyway?", matching.Material1.Name);

                DialogResult result = MessageBox.Show(message, Translate.T("Material 1 missing"), MessageBoxButtons.YesNo, MessageBoxIcon.Hand);
                if (result == DialogResult.Yes)
                    matching.Material1 = MaterialRouter.GetMaterialByType(objTypeId.Type)[0];
                else
                    return;
            }

            // Material 2 follows the same rules using the coolant list for the object type.
            if (matching.Material2 == null)
            {
                Coolant[] coolants = Coolants.GetCoolantByType(objTypeId.Type);
                matching.Material2 = coolants[0];
            }
            else if (Coolants.GetCoolantById(matching.Material2.Id.ToString()) == null)
            {
                string message = Translate.T("The material ({0}) specified for this file is not available in this installation.\nPlease add the material or re-install the application.\nContinue anyway?", matching.Material2.Name);

                DialogResult result = MessageBox.Show(message, Translate.T("Material 2 missing"), MessageBoxButtons.YesNo, MessageBoxIcon.Hand);
                if (result == DialogResult.Yes)
                    matching.Material2 = Coolants.GetCoolantByType(objTypeId.Type)[0];
                else
                    return;
            }

            MODSDialog dlg2 = new MODSDialog(objTypeId, matching, child, sweep);


            dlg2.MeasureData = data.ToArray();
            dlg2.TimeData = timeData.ToArray();
            dlg2.UpdateMeasureCurve();
            // The capacitance is recomputed only when C0 is still zero, so a stored C0 is kept.
            if (matching.C0 == 0)
                dlg2.UpdateCap();
            dlg2.UpdateModelCurve();


		    if(dlg2.ShowDialog(this) != DialogResult.OK)
                return;
            
            // Is current measure sweep?
            if(measNode != null)
            {
                if(measNode.Sweep == child.SweepData.Sweep)
                {
                    MessageBox.Show(this, 
                                    Translate.T("Saving Analysis data during measurement is not allowed.\nPlease wait until the measurement finishes."),
                                    Translate.T("Not allowed during measurement"),
                                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
            }

            // Commit new match settings
            if (sweep.MeasureData is DFRSweepData)
                (child as DFRSweepChild).Generic["MODS"] = dlg2.MatchSettings;
            else if (sweep.MeasureData is DCSweepData)
                (child as DCSweepChild).Generic["MODS"] = dlg2.MatchSettings;

            // Save and refresh
            AppCore.testBrowser.browserController.SelectedFile.File.Write();
            RefreshUpdateSelected();
        }

        /// <summary>
        /// The dialog edits the test object's nameplate. On OK, the sweeps are told the nameplate
        /// changed, the file is written and the view refreshed.
        /// </summary>
        private void btnNameplate_Click(object sender, System.EventArgs e)
        {
            ObjectDataForm dlg = new ObjectDataForm(AppCore.testBrowser.browserController.SelectedFile.File.TestObject.Nameplate);
            dlg.Text = string.Format(Translate.T("Edit nameplate for: {0}"), AppCore.testBrowser.browserController.SelectedFile.File.FileName);
            dlg.UpdateBindings();
            if(dlg.ShowDialog() != DialogResult.OK) return;            

            AppCore.testBrowser.browserController.SelectedFile.File.TestObject.Sequence.SweepList.NameplateChanged();
            AppCore.testBrowser.browserController.SelectedFile.File.Write();

            RefreshUpdateSelected();
        }

        /// <summary>
        /// Only acts while a measurement is running. It serializes the measuring sweep to XML,
        /// passes that text to the connection handler, then disconnects the measurement and the
        /// connection, in that order.
        /// </summary>
        private void btnStandAlone_Click(object sender, System.EventArgs e)
        {
            if (!AppCore.application.Measuring) return;

            Sweep sweep = AppCore.file.MeasuringNode.Sweep;


            //serialize Sweep object to XML representation
            StringBuilder sb = new StringBuilder();
            XmlSerializer xmlSerializer = new XmlSerializer(typeof(Sweep));
            xmlSerializer.Serialize(new StringWriter(sb), sweep);

            //pass it on to the connectionhandler
            AppCore.application.ConnectionHandler.SetData(sb.ToString());
            AppCore.application.ConnectionHandler.DisconnectMeasurement();

            AppCore.application.ConnectionHandler.Disconnect();
        }

        
        /// <summary>
        /// The square's height is the panel height plus its top margin twice. A panel at Top 4 with
        /// Height 30 gives 38.
        /// </summary>
        private void belrilioLayoutPanel3_Resize(object sender, System.EventArgs e)
        {
			// Fix the reset button height, when the layout is resized.
			belrilioSquare3.Height = belrilioLayoutPanel3.Height + belrilioLayoutPanel3.Top * 2;
		}

        /// <summary>
        /// Creates a fresh copy of a measured sweep, inserts it right after the original and saves
        /// the file. Sweeps that are not measured are ignored, and locked sweeps are refused with a
        /// message.
        /// </summary>
        private void btnStartRemake_Click(object sender, System.EventArgs e)
        {
            NoOfElectrometer.secondLoop = false;
            if (!AppCore.testBrowser.browserController.SelectedFile.Selected.Sweep.MeasureData.IsMeasured) return;
            if (AppCore.testBrowser.browserController.SelectedNode.Sweep.MeasureData.Locked)
            {
                MessageBox.Show(Translate.T("This is a converted test file from a previous version of the BELRILIO Software.\nThis version offer more functionality and your input is required.\nPlease click on the “New test” button to add a new measurement to the existing file."),
                                Translate.T("Remake not possible"),
                                MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            BelrilioFile file = AppCore.testBrowser.browserController.SelectedFile.File;
            Sweep sweep = AppCore.testBrowser.browserController.SelectedNode.Sweep;

            // Remake reset object data. - The sequence of the sweep must be updated from the measuringobject and nameplate
            Sweep newSweep = sweep.Reset();
            
            //If spectrum sweep then DFR sweep else normal sweeping procedure
            if (newSweep.OriginalType == MeasurementType.Spectrum)
            {
                NewSweep.Factory.SweepFactory.GetCreator(MeasurementType.DFR).GenerateSweep(ref newSweep, file.TestObject.Sequence);
            }
            else
            {
                // Get sequence
                NewSweep.Factory.SweepFactory.GetCreator(newSweep.OriginalType).GenerateSweep(ref newSweep, file.TestObject.Sequence);
            }

            // Colours come from CurveColor.GetNext, and texts are copied by index from the
            // original children. This relies on the original having at least as many children as
            // the new sweep.
            for (int i = 0; i < newSweep.MeasureData.Children.Count; i++ )
            {
                newSweep.MeasureData.Children[i].Color = CurveColor.GetNext();
                newSweep.MeasureData.Children[i].Text = sweep.MeasureData.Children[i].Text;
            }

            // MakeUniqueText is called after the texts are copied, so the copied names can be
            // adjusted to be unique within the sequence.
            file.TestObject.Sequence.MakeUniqueText(ref newSweep);

            // For DCR sweeps with an enforced instrument and a BA311 port set, the resistance is
            // read from that port into TestObjectPlusLead. COM2 is closed first and reopened in
            // finally, even when reading or converting fails.
            if (newSweep.OriginalType == MeasurementType.DCR && measInfo.EnforceInstrument && measInfo.BA311COMPort != "")
            {
                try
                {
                    AppCore.CloseCOM2();

                    string serialNumber = PortControl.GetPortControl(measInfo.BA311COMPort).ReadResistance();
                    newSweep.Sequence.TestConditions.TestObjectPlusLead = Convert.ToDouble(serialNumber);
                }
                catch
                {

                    MessageBox.Show(Translate.T("No resistance response."), Translate.T("Communication error with BA311"),
                                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                finally
                {
                    AppCore.OpenCOM2();
                }
            }

            
            // Insert
            AppCore.testBrowser.browserController.SelectedFile.InsertSweepAfter(sweep, newSweep).View.Selected = true;

            // Update signals
            file.TestObject.Sequence.SweepList.NameplateChanged();
            file.Write();

            // Ready to be measured
            AppCore.file.NotifyUpdatedSweep(file, newSweep);
        }
       

        private void ShowOscilloscopeClicked(object sender, System.EventArgs e)
        {
            if (measInfo.Form == null || measInfo.Form.IsDisposed)
            {
                measInfo.Form = new MeasInfo.MeasInfoForm(measInfo);
            }

            measInfo.Form.Activate();
            measInfo.Form.Show();            
        }

        /// <summary>
        /// The first control on the selected skin page is passed as the skin for the report. Any
        /// exception while building or showing the dialog is shown with its message.
        /// </summary>
        private void btnReport_Click(object sender, System.EventArgs e)
        {
            MultiPanelPage page = controlSkinsPanel.SelectedPage;
            try
            {
                PDFHTMLReportDialog control = new PDFHTMLReportDialog(AppCore.testBrowser.browserController, page.Controls[0] as IControlSkin);
                control.ShowDialog(this);
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, Translate.T("Error"));
            }
        }

        /// <summary>
        /// Only file drops get the Copy effect. Other data leaves the effect unchanged.
        /// </summary>
        private void MainForm_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.Copy;
            }
        }

        private void MainForm_DragDrop(object sender, DragEventArgs e)
        {
            // Each dropped path is opened in turn. A path that no longer exists is reported and
            // skipped without stopping the rest.
            foreach (string file in (string[])e.Data.GetData(DataFormats.FileDrop))
            {
                if (!File.Exists(file))
                {
                    MessageBox.Show(this, 
                                    Translate.T("Failed to load file. Can not find the file\n{0}", file),
                                    Translate.T("File not found"),
                                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    continue;
                }

                AppCore.file.Open(file);
            }
        }

		private void label7_Paint(object sender, PaintEventArgs e)
		{
		}



		#region Dispose
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Disposes the designer's components container only on an explicit dispose, then lets
			// the base form release its own resources.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}		
        #endregion
		#endregion
    }
}
