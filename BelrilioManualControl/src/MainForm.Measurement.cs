/*
 * Implements the main window's handlers for file, settings, connection and mode events, and drives
 * the measurement status display. The measurement handlers share the measNode field,
 * AppCore.file.MeasuringNode and the NoOfElectrometer flags. Started assigns each sweep child to
 * its skin. Method updates the status text and, for a running measurement, stores the sweep as XML
 * with an "OfflineMeasurement" tag. Info works out the frequency label and remaining-time
 * deadline. Finished or Failed clears the tag, and Finished releases the skins. GetSkin and
 * GetSkinPage map each MeasurementType to its tab page so the handlers can find the skin control
 * for a sweep child.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;
using GraphClr;
using Belrilio.Controls;
using Belrilio.ManualControl.ControlSkins;
using Belrilio.ManualControl.Settings;
using Belrilio.ManualControl.TestBrowser;
using Belrilio.Math;
using Belrilio.Oscilloscope;
using Belrilio.Parser;
using Belrilio300.DataTypes;
using SoltaVia;
using Jalrera.Settings;
using Point = System.Drawing.Point;
using Bushings = Belrilio300.DataTypes.Bushings;
using Gettext.Cs;

namespace Belrilio.ManualControl {
	public partial class MainForm : Form {
		#region File events
		/// <summary>
		/// Tells the user the write failed and asks for a new save location. The dialog starts in
		/// the "TestBrowser"/"SaveDirectory" user setting, or in My Documents when that setting is
		/// absent.
		/// </summary>
		private void OnFileWriteFailed(BelrilioFile file, String filename) {
			string message = Translate.T("Failed to write to the file\n{0}\n\nPlease specify a new location for the file.", filename);
			MessageBox.Show(this, message, Translate.T("Failed to write to file"), MessageBoxButtons.OK, MessageBoxIcon.Error);

			SaveFileDialog sFile = new SaveFileDialog();
			sFile.FileName = Path.GetFileName(filename);
			sFile.InitialDirectory = SettingsManager.UserSettings.Get("TestBrowser", "SaveDirectory", Helpers.GetMyDocumentsPath());
			sFile.DefaultExt = ".belrilio";
			sFile.AddExtension = true;
			sFile.Filter = Translate.T("Belrilio files (*.belrilio)")+"|*.belrilio|"+Translate.T("All files (*.*)")+"|*.*";
			sFile.FilterIndex = 1;

			// On cancel nothing is written, and a file that is still open is closed and reopened
			// from the old path so the in-memory copy matches what is on disk.
			if (sFile.ShowDialog() != DialogResult.OK) {
				MessageBox.Show(this, Translate.T("The file has not been saved!\nThe file will be reloaded as it is out of sync with filesystem."), Translate.T("Failed to write to file"), MessageBoxButtons.OK, MessageBoxIcon.Error);
				if (AppCore.file.IsOpen(file.FileName)) {
					AppCore.file.Close(file);
					AppCore.file.Open(filename);
				}

				return;
			}
			// The file is renamed before Write, so the write goes to the chosen path. The close
			// and reopen afterwards run only if the file is still registered as open under its new
			// name.
			file.FileName = sFile.FileName;
			file.Write();
			if (AppCore.file.IsOpen(file.FileName)) {
				AppCore.file.Close(file);
				AppCore.file.Open(file);
			}
		}
		#endregion file events

		#region HookupControlEvents
		/// <summary>
		/// Centers the hookup picture only when the box is larger than the image in both
		/// dimensions, otherwise zooms. For example, a 400x300 box with a 320x240 image is
		/// centered, but a 500x240 image is zoomed because its width does not fit.
		/// </summary>
		private void Hookup_Layout(object sender, LayoutEventArgs e) {
			if (pictureHookup.Image != null) {
				if (pictureHookup.Width > pictureHookup.Image.Width && pictureHookup.Height > pictureHookup.Image.Height) {
					pictureHookup.SizeMode = PictureBoxSizeMode.CenterImage;
				}
				else {
					pictureHookup.SizeMode = PictureBoxSizeMode.Zoom;
				}
			}
		}
		#endregion

		#region File Events
		/// <summary>
		/// Refreshes the hookup only when the updated sweep is the same object as the sweep of the
		/// selected browser node. Updates for other sweeps, or when no node is selected, are
		/// ignored.
		/// </summary>
		private void file_SweepUpdatedEvent(object sender, SweepUpdatedEventArgs e) {
			if (AppCore.testBrowser.browserController.SelectedNode == null || e.Sweep != AppCore.testBrowser.browserController.SelectedNode.Sweep) {
				return;
			}
			UpdateHookup(e.Sweep);
		}
		#endregion

		#region Settings Events
		/// <summary>
		/// Looks up the standard whose Name equals the current BushingStandard setting. If none
		/// matches, the existing names stay in place.
		/// </summary>
		private void Settings_BushingStandardChanged(object sender, StringEventArgs e) {
			BushingNameStandard bushings = Settings.Standards.Bushings.Find(b => b.Name == Settings.Settings.BushingStandard);
			if (bushings != null) {
				// The shared list is cleared and refilled in place rather than replaced, so
				// anything already holding Bushings.BushingNames sees the new names.
				Bushings.BushingNames.Clear();
				Bushings.BushingNames.AddRange(bushings.Names);
			}
		}
		#endregion

		#region File Events

		void file_FileClosedEvent(object sender, FileEventArgs e) {
			RefreshUpdateSelected();
		}

		#endregion

		#region Connection Events
		void ConnectionHandler_ConnectionChangedEvent(object sender, ConnectionChangedArgs e) {

		}
		#endregion

		/// <summary>
		/// Shows or hides the oscilloscope control to match the new setting value.
		/// </summary>
		private void Settings_OscilloscopeChanged(object sender, BoolEventArgs e) {
			scopeControl1.Visible = e.value;
		}

		#region Destructor
		/// <summary>
		/// Saves the user settings when the form is finalized.
		/// </summary>
		~MainForm() {
			SettingsManager.UserSettings.Save();
		}
		#endregion Destructor

		#region SkinHandling
		/// <summary>
		/// Returns the first control on the measurement type's tab page cast to IControlSkin. The
		/// result is null for an unmapped type or when that first control is not a skin, and
		/// callers must handle that.
		/// </summary>
		private IControlSkin GetSkin(MeasurementType type) {
			switch (type) {
				case MeasurementType.Moisture:
					return pageMoisture.Controls[0] as IControlSkin;
				case MeasurementType.ITC1:
					return pageITC1.Controls[0] as IControlSkin;
				case MeasurementType.FrequencySweep:
					return pageFreqSweep.Controls[0] as IControlSkin;
				case MeasurementType.DFPF:
					return pageDFPF.Controls[0] as IControlSkin;
				case MeasurementType.Excitation:
					return pageExcitation.Controls[0] as IControlSkin;
				case MeasurementType.Manual:
					return pageManual.Controls[0] as IControlSkin;
				case MeasurementType.TipUp:
					return pageTipUp.Controls[0] as IControlSkin;
				case MeasurementType.DC:
					return pageDC.Controls[0] as IControlSkin;
				case MeasurementType.Monitor:
					return pageMonitor.Controls[0] as IControlSkin;
				case MeasurementType.BELRILIOControl:
					return pageBELRILIOControl.Controls[0] as IControlSkin;
				case MeasurementType.DCMoisture:
					return pageDCMoisture.Controls[0] as IControlSkin;
				case MeasurementType.DCITC1:
					return pageDCITC1.Controls[0] as IControlSkin;
			}
			return null;
		}

		/// <summary>
		/// Uses the same type-to-page mapping as GetSkin but returns the page itself, or null for
		/// an unmapped type.
		/// </summary>
		private MultiPanelPage GetSkinPage(MeasurementType type) {
			switch (type) {

				case MeasurementType.Moisture:
					return pageMoisture;
				case MeasurementType.ITC1:
					return pageITC1;
				case MeasurementType.FrequencySweep:
					return pageFreqSweep;
				case MeasurementType.DFPF:
					return pageDFPF;
				case MeasurementType.Excitation:
					return pageExcitation;
				case MeasurementType.Manual:
					return pageManual;
				case MeasurementType.TipUp:
					return pageTipUp;
				case MeasurementType.DC:
					return pageDC;
				case MeasurementType.Monitor:
					return pageMonitor;
				case MeasurementType.BELRILIOControl:
					return pageBELRILIOControl;
				case MeasurementType.DCMoisture:
					return pageDCMoisture;
				case MeasurementType.DCITC1:
					return pageDCITC1;
			}
			return null;
		}
		#endregion

		#region Measurement
		#region SoltaVia Events

		/// <summary>
		/// measNode must already be set when this runs. It becomes the file's MeasuringNode, its
		/// view is flagged as measuring, and every sweep child is handed to the skin for its type
		/// so the skin can follow it.
		/// </summary>
		void OnMeasStartedEvent(object sender, MeasStartedEventArgs e) {
			Logger.Log("Event: MainForm.OnMeasStartedEvent");
			AppCore.file.MeasuringNode = measNode;
			AppCore.file.MeasuringNode.View.Measuring = true;

			foreach (SweepChild child in AppCore.file.MeasuringNode.Sweep.MeasureData.Children) {
				IControlSkin skin = GetSkin(child.Type);
				skin.MeasuringChild = child;
			}
		}

		void OnMeasFinishedEvent(object sender, MeasFinishedEventArgs e) {
			Logger.Log("Event: MainForm.OnMeasFinishedEvent");
			// The status label is reset before the null check, so it changes even when there is no
			// node to finish.
			measInfoLabel = Translate.T("Measurement");
			if (measNode == null) {
				return;
			}
			// A finished sweep clears the stored offline tag. A sweep whose Id still matches the
			// tag written in OnMeasMethodEvent is therefore shown as "Standalone".
			if (measNode.Sweep.MeasureData.IsFinished) {
				SettingsManager.UserSettings.Set("OfflineMeasurement", "tag", "");
			}
			string str = SettingsManager.UserSettings.Get("OfflineMeasurement", "tag", "");
			string timeLabel = Translate.T("Remaining Time");
			if (measNode.Sweep.Id.ToString().Equals(str, StringComparison.InvariantCultureIgnoreCase)) {
				measInfoText = Translate.T("Standalone");
			}
			else if (measNode.Sweep.MeasureData.IsMeasured) {
				measInfoText = Translate.T("Done");
			}
			else {
				measInfoText = Translate.T("Ready");
				timeLabel = Translate.T("Estimated Time");
			}

			// Labels are updated only when the measured node is the selected one. The text stays
			// in measInfoLabel and measInfoText either way.
			if (measNode == AppCore.testBrowser.browserController.SelectedNode) {
				labelFreq.UIThread(() => labelFreq.Text = measInfoLabel);
				labelFreqs.UIThread(() => labelFreqs.Text = measInfoText);
				label7.UIThread(() => label7.Text = timeLabel);
			}

			// measNode is also checked for null before it is first used above.
			if (measNode == null) {
				return;
			}
			// Each child's skin is detached by unregistering its events and clearing
			// MeasuringChild. A missing skin or a failing unregister shows an error and returns at
			// once, leaving MeasuringNode and measNode still set.
			foreach (SweepChild child in measNode.Sweep.MeasureData.Children) {
				IControlSkin skin = GetSkin(child.Type);
				if (skin == null) {
					MessageBox.Show("The skin currently selected is not a vaild IControlSkin.", "Invalid Skin", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}

				try {
					skin.UnregisterEvents();
				}
				catch (Exception ex) {
					MessageBox.Show(this, ex.Message, "Failed to unregister skin event", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
				skin.MeasuringChild = null;
			}

			// Releases the measuring state last: the view flag is cleared and both node references
			// are nulled, so later info events return early.
			if (AppCore.file.MeasuringNode != null) {
				AppCore.file.MeasuringNode.View.Measuring = false;
			}
			AppCore.file.MeasuringNode = null;
			measNode = null;

		}

		/// <summary>
		/// Turns the reported error number into a translated message. Number-specific text is built
		/// by parsing the space- and '='-separated ErrorInfo with invariant culture.
		/// </summary>
		void OnMeasFailedEvent(object sender, MeasFailedEventArgs e) {
			Logger.Log("Event: MainForm.OnMeasFailedEvent");
			bool showMessage = true;

			string errorString = Translate.T("No error information exists");
			switch (e.ErrorNumber) {
				// For 50 the text is set but no dialog is shown.
				case 50:
					showMessage = false;
					errorString = Translate.T("Measurement aborted by user");
					break;
				case 55:
					errorString = Translate.T("An unknown exception has occured.\n\nError information:\n{0}", e.ErrorInfo);
					break;
				case 100: {
					// ErrorInfo is read as "name=value". The part before '=' fills {0} and the
					// part after fills {1}.
					string[] list = e.ErrorInfo.Split('=');
					errorString = Translate.T("Invalid parameter ({0} = {1})", list[0], list[1]);
				}
					break;
				case 101: {
					// Volatge read was not the expected voltage (within spec & safety margin)
					string[] list = e.ErrorInfo.Split(' ');

					// Expects three space-separated key=value tokens in order: set voltage, read
					// voltage, maximum deviation percent. Voltages are divided by √2 for display,
					// so set=1414.2 with 5 shows 1000 V and an allowed deviation of 50 V.
					double setV = Double.Parse(list[0].Split('=')[1], System.Globalization.CultureInfo.InvariantCulture);
					double readV = Double.Parse(list[1].Split('=')[1], System.Globalization.CultureInfo.InvariantCulture);
					double maxDev = Double.Parse(list[2].Split('=')[1], System.Globalization.CultureInfo.InvariantCulture);

					errorString = Translate.T("Output voltage is not within specified limits.\n\nSet voltage: {0}\nMeasured voltage: {1}\nMax deviation (±{2}%): {3}\n",
						Number.ToString(setV / System.Math.Sqrt(2), 4, true, Translate.T("V")),
						Number.ToString(readV / System.Math.Sqrt(2), 4, true, Translate.T("V")),
						maxDev.ToString(),
						Number.ToString((setV / System.Math.Sqrt(2)) * (maxDev / 100), 4, true, Translate.T("V")));
				}
					break;
				case 102: {
					// GST = UST1 + UST2 + G1 + G2 did not hold
					string[] list = e.ErrorInfo.Split(' ');

					// The first token gives the frequency f, and each of the next four complex
					// values becomes imag / (2πf). For example, with f=50 an imaginary part of
					// 0.0314159 gives 0.0314159 / 314.159 = 1e-4 F.
					double f = Double.Parse(list[0].Split('=')[1], System.Globalization.CultureInfo.InvariantCulture);

					double ust1 = Complex.Parse(list[1].Split('=')[1]).Imag / (2 * System.Math.PI * f);
					double ust2 = Complex.Parse(list[2].Split('=')[1]).Imag / (2 * System.Math.PI * f);
					double gst12 = Complex.Parse(list[3].Split('=')[1]).Imag / (2 * System.Math.PI * f);
					double gst = Complex.Parse(list[4].Split('=')[1]).Imag / (2 * System.Math.PI * f);

					// Any value below 1e-11, negatives included, is displayed as zero.
					if (ust1 < 1e-11) {
						ust1 = 0;
					}
					if (ust2 < 1e-11) {
						ust2 = 0;
					}
					if (gst12 < 1e-11) {
						gst12 = 0;
					}
					if (gst < 1e-11) {
						gst = 0;
					}

					errorString = Translate.T("Measured capacitances do not match\n\nGST ≠ UST-1 + UST-2 + GSTg-1+2\nUST-1 = {0}\nUST-2 = {1}\nGSTg-1+2 = {2}\nGST = {3}",
						Number.ToString(ust1, 5, true, Translate.T("F")),
						Number.ToString(ust2, 5, true, Translate.T("F")),
						Number.ToString(gst12, 5, true, Translate.T("F")),
						Number.ToString(gst, 5, true, Translate.T("F")));
				}
					break;
				case 103:
					errorString = Translate.T("Invalid instrument configuration\nAdditional info: '{0}'", e.ErrorInfo);
					break;
				case 104:
					// The first token picks the message. For LowestGain, a second token of "EM1"
					// shows electrometer 1 and any other token shows 2. An unknown first token is
					// shown as is.
					string[] list2 = e.ErrorInfo.Split(' ');
					switch (list2[0]) {
						case "LowestGain":
							errorString = Translate.T("Electrometer overload on lowest gain (Electrometer {0})", (list2[1] == "EM1" ? "1" : "2"));
							break;
						case "GainLoopDetected":
							errorString = Translate.T("Electrometer gain loop detected");
							break;

						default:
							errorString = list2[0];
							break;
					}
					break;
				case 109:
					errorString = Translate.T("A VAX unit has been detected but it has not been selected.\nPlease activate the VAX unit from the Settings tab or disconnect it from your BELRILIO instrument.\n");
					break;
				case 200:
					errorString = Translate.T("The generator output is not enabled on your instrument.\nPlease activate the output and try again.\n");
					break;
				case 210:
					// Only the first token's value is used; it is divided by √2 and shown with a ±
					// prefix.
					double setVlt = Double.Parse(e.ErrorInfo.Split(' ')[0].Split('=')[1], System.Globalization.CultureInfo.InvariantCulture);
					errorString = Translate.T("Maximum voltage for the selected voltage source is {0}.\nYou can change voltage source from the settings tab.\n", "±" + Number.ToString(setVlt / System.Math.Sqrt(2), 4, true, Translate.T("V")));
					break;
				case 211:
					errorString = Translate.T("The selected voltage source is invalid.\nPlease look over your settings on the Settings tab.\n");
					break;
				case 300:
					errorString = Translate.T("Please close the interlock circuit of the VAX unit.\n");
					break;
				case 310:
					errorString = Translate.T("The VAX unit is not responding please verify that it has been turned on and that it has been connected to the BELRILIO instrument.\n");
					break;
				case 400:
					errorString = Translate.T("Missing calibration data.\nPlease re-calibrate your unit or contact a Dalleno representative.\n\nDetailed error information:\n{0}", e.ErrorInfo);
					break;
				// 105 and 106 keep the default "No error information exists" text.
				case 105:
					break;
				case 106:
					break;
				// Unlisted numbers show the raw error name followed by the info.
				default:
					errorString = e.ErrorName + " " + e.ErrorInfo;
					break;
			}

			if (showMessage) {
				this.UIThread(delegate {
					MessageBox.Show(this, errorString, Translate.T("Measurement failed ({0})", e.ErrorNumber), MessageBoxButtons.OK, MessageBoxIcon.Error);
				});
			}
			// The offline tag is cleared for every failure, whether or not a dialog was shown.
			SettingsManager.UserSettings.Set("OfflineMeasurement", "tag", "");
		}


		void OnMeasMethodEvent(object sender, MeasMethodEventArgs e) {
			Logger.Log("Event: MainForm.OnMeasMethodEvent");
			measInfoLabel = Translate.T("Measurement");
			// InitMeasurement and Measurement get their own status text, and every other method
			// shows "Starting".
			measInfoText = (e.Method == MeasureSettings.MeasureMethod.InitMeasurement ? Translate.T("InitMeasurement") : (e.Method == MeasureSettings.MeasureMethod.Measurement ? Translate.T("Measuring") : Translate.T("Starting")));

			if (measNode == AppCore.testBrowser.browserController.SelectedNode) {
				labelFreq.UIThread(() => labelFreq.Text = measInfoLabel);
				labelFreqs.UIThread(() => labelFreqs.Text = measInfoText);
				label7.UIThread(() => label7.Text = Translate.T("Remaining Time"));
			}

			// NoOfElectrometer.metod gates OnMeasInfoEvent. It is cleared for initialization, for
			// a measurement that is not running, or while offline data is loading, and then
			// nothing is stored.
			if (e.Method == MeasureSettings.MeasureMethod.InitMeasurement
				|| !e.Running || AppCore.application.ConnectionHandler.LoadingOfflineData) {
				NoOfElectrometer.metod = false;
				return;
			}

			NoOfElectrometer.metod = true;
			// Uses AppCore.file.MeasuringNode, which OnMeasStartedEvent sets.
			Sweep sweep = AppCore.file.MeasuringNode.Sweep;
			BelrilioFile file = sweep.Sequence.TestObject.File;

			// The sweep is serialized to XML and sent to the connection handler together with its
			// Id as the tag. The same tag and the file name are saved to user settings
			// immediately, so OnMeasFinishedEvent can recognize the sweep as standalone.
			Guid tag = sweep.Id;
			StringBuilder builder = new StringBuilder();
			XmlSerializer x = new XmlSerializer(typeof(Sweep));
			x.Serialize(new StringWriter(builder), sweep);
			AppCore.application.ConnectionHandler.SetData(builder.ToString());
			AppCore.application.ConnectionHandler.Tag(tag.ToString());
			SettingsManager.UserSettings.Set("OfflineMeasurement", "tag", tag.ToString());
			SettingsManager.UserSettings.Set("OfflineMeasurement", "file", file.FileName);
			SettingsManager.UserSettings.Save();
		}


		void OnMeasInfoEvent(object sender, MeasInfoEventArgs e) {

			// Returns early until a node is measuring and OnMeasMethodEvent has set metod, and
			// also for a negative measurement part.
			if (measNode == null || measNode.Sweep == null) {
				return;
			}
			Sweep sweep = measNode.Sweep;

			if (!NoOfElectrometer.metod) {
				return;
			}

			if (e.MeasurementPart < 0) {
				return;
			}

			MeasureSettings.FrequencySetting[] freqs = MeasureSettings.ConvertFreqList(sweep.MeasureSettings.GetFrequenciesFromIndex(e.MeasurementPart));
			if (freqs == null) {
				return;
			}
			string sFrequency = "";
			bool found = false;
			// sFrequency collects the text of every setting up to and including the one whose
			// Frequency matches the event. The matching one also sets the frequency label and
			// text.
			foreach (MeasureSettings.FrequencySetting setting in freqs) {
				sFrequency += setting.ToString() + " ";
				if (setting.Frequency == e.Frequency) {
					found = true;

					// Only the first frequency decides the unit. If log10 is -1 or less (0.1 Hz or
					// below), every frequency is shown in mHz. For example, 0.05 Hz shows as 50.
					double log10hz = System.Math.Log10(setting.Frequencies[0]);

					double factor = 1.0;
					String sufix = Translate.T("Hz");

					if (log10hz <= -1) {
						sufix = Translate.T("mHz");
						factor = 1000.0;
					}

					string frequencies = "";
					foreach (double frequency in setting.Frequencies) {
						frequencies += (frequency * factor).ToString() + " & ";
					}
					// The trailing " & " is trimmed, so 50 and 100 become "50 & 100".
					frequencies = frequencies.TrimEnd(new char[] { ' ', '&' });

					string freqLabel = (setting.Frequencies.Length > 1 ? Translate.T("Frequencies") : Translate.T("Frequency")) + " (" + sufix + ")";
					measInfoLabel = freqLabel;
					measInfoText = frequencies;
					// When the measured node is not selected, the text is stored but the labels
					// are left alone.
					if (measNode != AppCore.testBrowser.browserController.SelectedNode) {
						break;
					}
					labelFreq.UIThread(() => labelFreq.Text = measInfoLabel);
					labelFreqs.UIThread(() => labelFreqs.Text = measInfoText);
					label7.UIThread(() => label7.Text = Translate.T("Remaining Time"));



					break;
				}
			}

			// Without a match, nothing is removed from the remaining frequencies and the whole
			// list is estimated.
			if (!found) {
				sFrequency = "";
			}
			sFrequency = sFrequency.Trim();


			string frequnciesLeft = sweep.MeasureSettings.GetFrequenciesFromIndex(e.MeasurementPart);
			// Removes the first sFrequency.Length characters, which assumes the settings string
			// starts with the same text as the joined settings.
			int remainingMeasurementTime = AppCore.Application.GetTimeEstimate(frequnciesLeft.Remove(0, sFrequency.Length), false);
			//Second loop
			if (remainingMeasurementTime == 0 && NoOfElectrometer.NoElectrometer == 1 && NoOfChannels.NoChennels > 1) {
				// With one electrometer and several channels, an estimate of zero marks the start
				// of the second loop. Until then, the full list's estimate is added once more to
				// cover that second pass.
				NoOfElectrometer.secondLoop = true;
			}

			//Adding time estimate 
			if (NoOfElectrometer.NoElectrometer == 1 && NoOfChannels.NoChennels > 1 && !NoOfElectrometer.secondLoop) {
				remainingMeasurementTime += AppCore.Application.GetTimeEstimate(frequnciesLeft, false);
			}


			// For auxiliary measurements the deadline is the estimate times 1000, plus
			// Helpers.TickCount, plus RemainSamples/100. In the one-electrometer, multi-channel
			// case this is skipped when the estimate is zero.
			if (sweep.MeasureSettings.Measurements[e.MeasurementPart].Method == MeasureSettings.MeasureMethod.AuxiliaryMeasurement) {
				if (NoOfElectrometer.NoElectrometer == 1 && NoOfChannels.NoChennels > 1) {
					if (remainingMeasurementTime != 0) {
						int k = (int) (e.RemainSamples / 100.0);
						measPoint = e.RemainSamples / e.TotalSamples;
						remainingMeasurementDone = (remainingMeasurementTime) * 1000 + Helpers.TickCount + k;

					}
				}
				else {
					int k = (int) (e.RemainSamples / 100.0);
					measPoint = e.RemainSamples / e.TotalSamples;
					remainingMeasurementDone = (remainingMeasurementTime) * 1000 + Helpers.TickCount + k;
				}

			}
			else if (sweep.MeasureSettings.Measurements[e.MeasurementPart].Method == MeasureSettings.MeasureMethod.Measurement) {
				measPoint = -1;
			}
			else if (sweep.MeasureSettings.Measurements[e.MeasurementPart].Method == MeasureSettings.MeasureMethod.SweepDelay) {
				measPoint = -1;
			}
			else {
				remainingMeasurementDone = (remainingMeasurementTime) * 1000 + Helpers.TickCount;
			}
		}

		/// <summary>
		/// Ignored in development mode, so the development caption is not replaced. In either mode
		/// the info button is made visible whatever the new mode value is.
		/// </summary>
		private void OnServiceModeChanged(object sender, EventArgs e) {
			if (AppCore.application.DevelopmentMode) {
				return;
			}
			Text = caption + (((ModeChangedEventArgs) e).Mode ? " (Service Mode Enabled)" : "");
			measInfoButton.UIThread(() => measInfoButton.Visible = true);
		}

		private void OnDevelopmentModeChanged(object sender, EventArgs e) {
			// Development mode sets service mode to the same value, and the caption gains the
			// combined suffix only when the mode is on.
			AppCore.application.ServiceMode = ((ModeChangedEventArgs) e).Mode;
			Text = caption + (((ModeChangedEventArgs) e).Mode ? " (Service & Development Mode Enabled)" : "");
			measInfoButton.UIThread(() => measInfoButton.Visible = true);
		}

		#endregion SoltaVia Events
		#endregion Measurement
	}
}
