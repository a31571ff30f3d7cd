/*
 * Handles the main window's status side: it stores a measurement that the instrument made on its
 * own, refreshes the panels when a sweep is selected, and polls state on timers to drive buttons,
 * labels and the connection panel. A sweep selection runs RefreshUpdateSelected, which picks the
 * control skin, settings panel, nameplate and hookup picture for the selected child. OnUpdateTick
 * and OnRemainTick share measNode, measTime and mConnected with the other handlers; OnRemainTick
 * writes measTime and OnUpdateTick shows it. The user settings "OfflineMeasurement" tag and file
 * tie an instrument measurement to a file and sweep, and closing during a measurement clears them.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Windows.Forms;
using Belrilio.Controls;
using Belrilio.Communication;
using Belrilio.ManualControl.Settings;
using Belrilio.ManualControl.TestBrowser;
using Belrilio300.DataTypes;
using System.Collections.Generic;
using Timer = System.Timers.Timer;
using Belrilio.ManualControl.MODS;
using System.Media;
using Belrilio.ManualControl.Nameplate;
using Belrilio.ManualControl.ControlSkins;
using Jalrera.Settings;
using System.Threading;

namespace Belrilio.ManualControl
{
	public partial class MainForm : System.Windows.Forms.Form
	{
        /// <summary>
        /// Stores a measurement the instrument made in standalone mode. The user first confirms; a
        /// refusal sets StopMeasurement. The stored tag must equal e.Tag and the stored file must
        /// exist, or else the user is asked for a new file. The file then gets an open
        /// FileController in the test browser. The instrument's XML is read as a Sweep, added or
        /// matched by Id, and selected. e.Sweep is set only when every step succeeds.
        /// </summary>
        private void OnOfflineMeasurementEvent(Object sender, OfflineMeasurementArgs e)
        {
            // Stays null until the file is found among the test browser's open files; a later step
            // depends on that.
            FileController fileController = null;
            /// Confirm we are allowed to store the measurement
            if (MessageBox.Show(this, Translate.T("Standalone mode measurement has been detected!\nWould you like to save these results?"), Translate.T("Standalone Measurement"),
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) != System.Windows.Forms.DialogResult.Yes)
            {
                e.StopMeasurement = true;
                return;
            }
            BelrilioFile f = null;
            String fn = SettingsManager.UserSettings.Get("OfflineMeasurement", "file", "");
            // The tag holds a sweep id as text (RefreshUpdateSelected compares it with sweep.Id),
            // so a different tag means the stored file belongs to another measurement.
            if (SettingsManager.UserSettings.Get("OfflineMeasurement", "tag", "") != e.Tag || !File.Exists(fn))
            {
                /// Select new file
                MessageBox.Show(this, Translate.T("The file used to create this measurement was not found. A new file must be created. This file will only contain the measurement stored on the instrument."), Translate.T("Offline Measurement"),
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Repeats until a new file is written or the user declines; a failed write or a
                // cancelled dialog followed by "Yes" goes round again.
                while (true)
                {
                    SaveFileDialog sfd = new SaveFileDialog();
                    // Default name from the current time, for example 2024-03-05 14.07.belrilio; dots
                    // stand in for colons, which are not allowed in file names.
                    sfd.FileName = string.Format("{0:yyyy-MM-dd HH.mm}.belrilio", DateTime.Now);
                    sfd.InitialDirectory = SettingsManager.UserSettings.Get("TestBrowser", "SaveDirectory", Helpers.GetMyDocumentsPath());
                    sfd.DefaultExt = ".belrilio";
                    if (sfd.ShowDialog() == DialogResult.OK)
                    {
                        fn = sfd.FileName;
                        try
                        {
                            /// Create new file
                            f = new BelrilioFile();
                            f.FileName = fn;
                            // Writes the empty file to disk at once, so a bad path fails here,
                            // inside the try, and the loop asks again.
                            f.Write();
                            /// Update directory
                            SettingsManager.UserSettings.Set("TestBrowser", "SaveDirectory", Path.GetDirectoryName(sfd.FileName));
                            /// Update file
                            SettingsManager.UserSettings.Set("OfflineMeasurement", "file", fn);
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(this, String.Format(Translate.T("Failed to create the new file!\n{0}"), ex.Message), Translate.T("Offline Measurement"),
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                            continue;
                        }
                    }
                    else if (MessageBox.Show(this, Translate.T("A file is needed to store the measurement results.\nWould you like to save these results?"), Translate.T("Offline Measurement"),
                            MessageBoxButtons.YesNo, MessageBoxIcon.Question) != System.Windows.Forms.DialogResult.Yes)
                    {
                        // Leaves e.StopMeasurement and e.Sweep as they were.
                        return;
                    }
                    else
                    {
                        continue;
                    }
                    /// If everything has run OK, break loop
                    break;
                }
            }
            else
            {
                /// Get existing file
                foreach (FileController f2 in AppCore.testBrowser.browserController.Files)
                {
                    // Paths are compared ignoring case, so the same file opened with different
                    // casing still matches.
                    if (f2.File.FileName.Equals(fn, StringComparison.InvariantCultureIgnoreCase))
                    {
                        fileController = f2;
                        f = f2.File;
                        break;
                    }
                }
                // Not open in the test browser, so it is read from disk; the step below opens it
                // there.
                if (f == null)
                {
                    /// Open file without adding to application
                    f = BelrilioFile.Read(fn);
                }
            }
            // Reached when BelrilioFile.Read gave no file.
            if (f == null)
            {
                MessageBox.Show(this, Translate.T("Failed to read file! Measurement data has been lost."), Translate.T("Offline Measurement"),
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                e.StopMeasurement = true;
                return;
            }
            if (fileController == null)
            {
                // Opening registers the file with the test browser, and the same search then picks
                // up its new FileController.
                AppCore.file.Open(f);
                foreach (FileController f2 in AppCore.testBrowser.browserController.Files)
                {
                    if (f2.File.FileName.Equals(fn, StringComparison.InvariantCultureIgnoreCase))
                    {
                        fileController = f2;
                        f = f2.File;
                        break;
                    }
                }
            }
            if (fileController == null)
            {
                MessageBox.Show(this, Translate.T("The file was not found in the testbrowser! Measurement data has been lost."), Translate.T("Offline Measurement"),
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                e.StopMeasurement = true;
                return;
            }
            /// Translate the data to a saveable file
            string data = AppCore.application.ConnectionHandler.GetData();
            XmlSerializer Serializer = new XmlSerializer(typeof(Sweep));
            StringReader Reader = new StringReader(data);
            // DTD processing is prohibited and no XmlResolver is set, so the instrument's XML
            // cannot pull in external entities.
            Sweep s = (Sweep)Serializer.Deserialize(XmlReader.Create(Reader, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null }));
            // A sweep with the same Id already in the file is reused: the existing object replaces
            // the deserialized copy, and nothing new is added.
            int i = f.TestObject.Sequence.SweepList.FindIndex(ss => (ss.Id == s.Id));
            if (i == -1)
            {
                fileController.AddSweep(s);
            }
            else
            {
                s = f.TestObject.Sequence.SweepList[i];
            }
            /// Visualize file
            fileController.Nodes.Find(nc => nc.Sweep.Id == s.Id).View.Selected = true;
            if (tabViews.SelectedTab != tabControl)
            {
                tabViews.SelectedTab = tabControl;
            }
            // Events are registered on the skin shown on the active page; if this fails the method
            // returns before e.Sweep is set.
            IControlSkin c = controlSkinsPanel.SelectedPage.Controls[0] as IControlSkin;
            try
            {
                c.RegisterEvents();
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "Problem while registering events", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            /// Done.
            measNode = AppCore.testBrowser.browserController.SelectedFile.Selected;
            e.Sweep = s;
        }

		/// <summary>
		/// Shows the connection picture and text for the sweep's object type and test mode. The
		/// labels are cleared first, so a sweep with no known object or test mode shows nothing.
		/// Any exception falls back to "No picture". The cursor is reset at the end because
		/// RefreshUpdateSelected sets the wait cursor before calling this.
		/// </summary>
		void UpdateHookup( Sweep sweep )
		{
			try
			{
				labelHookup.Text = "";
				labelNoSense.Text = "";
				pictureHookup.Image = null;
				MeasurementObject mo = MeasurementObject.ObjectFromId( sweep.ObjectTypeId );
				if( mo != null )
				{
					MeasurementObject.TestMode tm = mo.GetTestMode( sweep.Settings.TestModeId );
					if( tm != null )
					{
						labelHookup.Text = tm.name + " (" + MeasureSettings.ConfigToNiceString( tm.config ) + ")";
						pictureHookup.Image = tm.picture;
                        labelNoSense.Text = Translate.T("BELRILIO 300 (2008 - 2011): Sense lead must NOT be connected");
					}
				}
			}
			catch
			{
				labelHookup.Text = Translate.T("No picture");
				labelNoSense.Text = "";
				pictureHookup.Image = null;
			}
			Cursor.Current = Cursors.Default;
		}

		/// <summary>
		/// Rebuilds the right-hand panels for the test browser's selection. It needs a selected
		/// file, node and child, and otherwise shows the empty "None" skin and a blank nameplate.
		/// Each failing step resets the cursor, shows the error and returns, so later steps are
		/// skipped.
		/// </summary>
		public void RefreshUpdateSelected()
		{
			Cursor.Current = Cursors.WaitCursor;
			if( (AppCore.testBrowser.browserController.SelectedFile != null) && (AppCore.testBrowser.browserController.SelectedNode != null) && (AppCore.testBrowser.browserController.SelectedNode.SelectedChild != null) )
			{
				Sweep sweep = AppCore.testBrowser.browserController.SelectedNode.Sweep;
				SweepChild child = AppCore.testBrowser.browserController.SelectedNode.SelectedChild;
				// The status labels of the node being measured come from OnUpdateTick, so they are
				// only set here for other nodes.
				if(measNode != AppCore.testBrowser.browserController.SelectedNode)
				{
					labelFreq.Text = Translate.T("Measurement");
					String t = SettingsManager.UserSettings.Get("OfflineMeasurement", "tag", "");
					// A sweep whose id matches the stored offline tag counts as a standalone
					// measurement, whatever its measured state.
					if (sweep.Id.ToString().Equals(t, StringComparison.InvariantCultureIgnoreCase))
					{
						labelFreqs.Text = Translate.T("Standalone");
						label7.Text = Translate.T("Remaining Time");
					}
					else if (sweep.MeasureData.IsMeasured)
					{
						labelFreqs.Text = Translate.T("Done");
						label7.Text = Translate.T("Remaining Time");
					}
					else
					{
						labelFreqs.Text = Translate.T("Ready");
						label7.Text = Translate.T("Estimated Time");
					}
				}
				/// Update skins
				controlSkinsPanel.SelectedPage = GetSkinPage(child.Type);
				IControlSkin skin = GetSkin(child.Type);
				// Returns before the settings panel and skins are touched, so the previous panel
				// stays on screen.
				if (skin == null)
				{
					Cursor.Current = Cursors.Default;
					MessageBox.Show("The skin currently selected is not a vaild IControlSkin.",
						"Invalid Skin", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
				settingsHostPanel.Controls.Clear();
				IControlSettingsSkin css = skin.SettingsSkin;
				if (css != null && css.Skin != null)
				{
					settingsHostPanel.Controls.Add(css.Skin);
				}
				// With no settings skin the host panel is collapsed to zero height.
				if( settingsHostPanel.Controls.Count == 0 )
				{
					settingsHostPanel.Height = 0;
				}
				settingsHostPanel.PerformLayout();
				SweepChild sc = AppCore.testBrowser.browserController.SelectedFile.Selected.SelectedChild;
				MeasurementType mt = sweep.OriginalType;
				// The nameplate is loaded here when the sweep was first an ITC1 measurement or the
				// child is a validation.
				if (mt.ToString() == MeasurementType.ITC1.ToString() || sc.Type == MeasurementType.Valid)
				{
					try
					{
						objectDataControl1.LoadNameplate(sweep.Sequence.TestObject.Nameplate, sweep.Sequence);
						objectDataControl1.SelectedSweep = sweep;
					}
					catch (Exception ex)
					{
						Cursor.Current = Cursors.Default;
						MessageBox.Show(this, ex.Message, "Failed to refresh nameplate", MessageBoxButtons.OK, MessageBoxIcon.Error);
						return;
					}
				}
				// Only the active skin gets the selected child; every other page's skin is given
				// null.
				foreach (MultiPanelPage page in this.controlSkinsPanel.Controls)
					(page.Controls[0] as IControlSkin).SelectedChild = page.Controls[0] == skin ? child : null;
				try
				{
					objectDataControl1.LoadNameplate(sweep.Sequence.TestObject.Nameplate, sweep.Sequence);
					objectDataControl1.SelectedSweep = sweep;
				}
				catch (Exception ex)
				{
					Cursor.Current = Cursors.Default;
					MessageBox.Show(this, ex.Message, "Failed to refresh nameplate", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
				try
				{
					// Tells the file layer the file changed so the test browser shows the current
					// state.
					AppCore.file.NotifyUpdatedFile(sweep.Sequence.TestObject.File);
				}
				catch (Exception ex)
				{
					Cursor.Current = Cursors.Default;
					MessageBox.Show(this, ex.Message, "Failed to refresh testbrowser", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
				try
				{
					skin.RefreshSettings();
				}
				catch (Exception ex)
				{
					Cursor.Current = Cursors.Default;
					MessageBox.Show(this, ex.Message, "Failed to refresh skin", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
				/// Reset/set hookup
				UpdateHookup( sweep );
			}
			else
			{
				labelFreq.Text = "";
				labelFreqs.Text = "";
				controlSkinsPanel.SelectedPage = GetSkinPage( MeasurementType.None );
				IControlSkin skin = GetSkin( MeasurementType.None );
				settingsHostPanel.Controls.Clear();
				settingsHostPanel.Height = 0;
				settingsHostPanel.PerformLayout();
				// Clears the selected child of every skin, as nothing is selected.
				foreach( MultiPanelPage page in this.controlSkinsPanel.Controls )
				{
					(page.Controls[0] as IControlSkin).SelectedChild = null;
				}
				try
				{
					// A new Nameplate and Sequence stand for "no test", so the nameplate control
					// empties its fields.
					objectDataControl1.LoadNameplate( new Belrilio300.DataTypes.Nameplate(), new Sequence() );
					objectDataControl1.SelectedSweep = null;
				}
				catch( Exception ex )
				{
					Cursor.Current = Cursors.Default;
					MessageBox.Show( this, ex.Message, "Failed to refresh nameplate", MessageBoxButtons.OK, MessageBoxIcon.Error );
					return;
				}
				try
				{
					skin.RefreshSettings();
				}
				catch( Exception ex )
				{
					Cursor.Current = Cursors.Default;
					MessageBox.Show( this, ex.Message, "Failed to refresh skin", MessageBoxButtons.OK, MessageBoxIcon.Error );
					return;
				}
				this.labelHookup.Text = Translate.T("No test selected");
				labelNoSense.Text = "";
				pictureHookup.Image = null;
				Cursor.Current = Cursors.Default;
			}
		}

		void OnSweepSelectedEvent(object sender, SweepSelectedEventArgs args)
		{
			RefreshUpdateSelected();
		}

		/// <summary>
		/// Ctrl+Shift+Alt+S switches service mode on and off, and Ctrl+Shift+Alt+P switches
		/// development mode. Returning true consumes the key so it goes no further.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			if (keyData == (Keys.S | Keys.Shift | Keys.Control | Keys.Alt))
			{
				AppCore.application.ServiceMode = !AppCore.application.ServiceMode;
				return true;
			}
			else if (keyData == (Keys.P | Keys.Shift | Keys.Control | Keys.Alt))
			{
				AppCore.application.DevelopmentMode = !AppCore.application.DevelopmentMode;
				return true;
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}

		/// <summary>
		/// Runs only during a measurement that has a measNode. The difference between
		/// remainingMeasurementDone and the tick count is divided by 1000, so it is taken as
		/// milliseconds. Positive values round up and negative ones round down, then clamp to zero.
		/// For example, 4500 gives 4.5, then 5, shown as "00:00:05". For -1500 the result is -2,
		/// shown as "00:00:00".
		/// </summary>
		private void OnRemainTick(object sender, System.EventArgs e)
		{
			if (!AppCore.application.Measuring || measNode == null)
				return;
			double remaining = ((double)(remainingMeasurementDone - Helpers.TickCount)) / 1000;
			int seconds = (int)((remaining > 0) ? System.Math.Ceiling(remaining) : System.Math.Floor(remaining));
			if (seconds < -2)
				seconds = 0;
			else if (seconds < 0)
				seconds = 0;
			measTime = TimeSpan.FromSeconds(seconds).ToString();
			// Invalidating label7 makes it repaint with the new measTime.
			label7.Invalidate();
		}

		/// <summary>
		/// Polls application state on each tick and updates the start button page, button enabling,
		/// the connection panel, the skin's measured flag and the time labels. Each property is
		/// compared before it is set, so repeated ticks do not redraw controls that did not change.
		/// </summary>
		private void OnUpdateTick(object sender, System.EventArgs e)
		{
			MultiPanelPage page = pageStartDisabled;
			// The first true check wins: stoppable, then remakeable, then startable, then
			// stopping. If none is true the disabled page stays.
			if (AppCore.stateMachineRouter.CheckStoppable())
				page = pageStartStoppable;
			else if (AppCore.stateMachineRouter.CheckRemakeable())
				page = pageStartMeasured;
			else if (AppCore.stateMachineRouter.CheckStartable())
				page = pageStartStartable;
			else if (AppCore.stateMachineRouter.CheckStopping())
				page = pageStartStopping;

			panelStartBtn.SelectedPage = page;
			IControlSkin skin = controlSkinsPanel.SelectedPage.Controls[0] as IControlSkin;
			bool selectedNode = AppCore.testBrowser.browserController.SelectedFile != null
					&& AppCore.testBrowser.browserController.SelectedNode != null;

			if (selectedNode)
			{
				// A sweep counts as measured if it has data or it is the node being measured now,
				// so its skin shows results while they arrive.
				bool b = AppCore.testBrowser.browserController.SelectedNode.Sweep.MeasureData.IsMeasured
						|| (measNode != null && measNode == AppCore.testBrowser.browserController.SelectedNode);
				if (skin.Measured != b)
					skin.Measured = b;
				// Image 0 marks a locked sweep; -1 shows no image.
				btnStartRemake.ImageIndex = AppCore.testBrowser.browserController.SelectedNode.Sweep.MeasureData.Locked ? 0 : -1;
			}

			if (controlSkinsPanel.Enabled != selectedNode)
				controlSkinsPanel.Enabled = selectedNode;

			bool standalone = false;
			// A negative MeasuringPart means no part is running, and the index is only used when
			// it is zero or more.
			if (AppCore.application.Measuring && AppCore.application.ConnectionHandler.MeasuringPart >= 0)
			{
				standalone = AppCore.file.MeasuringNode.Sweep.MeasureSettings.Measurements[AppCore.application.ConnectionHandler.MeasuringPart].Standalone;
			}

			// mConnected caches the last connection state seen. On any change
			// DisconnectMeasurement is called, and a loss during a measurement also shows an error
			// on the UI thread.
			if (mConnected != AppCore.application.ConnectionHandler.IsConnected)
			{
				mConnected = AppCore.application.ConnectionHandler.IsConnected;
				if (AppCore.application.Measuring && !mConnected)
				{
					AppCore.application.MainForm.UIThread(new MethodInvoker(delegate
					{
						MessageBox.Show(AppCore.application.MainForm, Translate.T("BELRILIO unit disconnected!"), Translate.T("Connection closed"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					}));
				}
				AppCore.application.ConnectionHandler.DisconnectMeasurement();
			}

			Func<bool> selectedFileAndSweep = () => AppCore.testBrowser.browserController.SelectedFile != null ? AppCore.testBrowser.browserController.SelectedNode != null : false;

			btnReport.Enabled = selectedFileAndSweep();
			btnExport.Enabled = selectedFileAndSweep();
			btnNewSweep.Enabled = AppCore.testBrowser.browserController.SelectedFile != null && !AppCore.testBrowser.browserController.SelectedFile.File.ReadOnly;
			btnMODS.Enabled = AppCore.testBrowser.browserController.SelectedFile != null
					&& AppCore.testBrowser.browserController.SelectedNode != null
					&& (AppCore.testBrowser.browserController.SelectedNode.SelectedChild != null)
					&& (AppCore.testBrowser.browserController.SelectedNode.SelectedChild.Type == MeasurementType.None || AppCore.testBrowser.browserController.SelectedNode.SelectedChild.Type == MeasurementType.ValidQuick || AppCore.application.ServiceMode);
			btnNameplate.Enabled = AppCore.testBrowser.browserController.SelectedFile != null && !AppCore.testBrowser.browserController.SelectedFile.File.ReadOnly;
			// The connect panel shows one of three pages: connect when offline, standalone when
			// the running part is standalone, and disconnect otherwise.
			panelConnect.SelectedPage = AppCore.application.ConnectionHandler.IsConnected ? (standalone ? pageStandAlone : pageDisconnect) : pageConnect;
			if (this.tabControl.Text != skin.Caption)
			{
				this.tabControl.Text = skin.Caption;
				this.tabViews.ItemSize = this.tabViews.ItemSize;
			}
			if (AppCore.application.Measuring)
			{
				labelFreq.Text = measInfoLabel;
				labelFreqs.Text = measInfoText;
				labelTime.Text = measTime;
			}
			else
			{
				// Outside a measurement the time label shows a time estimate instead of the
				// remaining time.
				measPoint = -1;
				if (AppCore.testBrowser.browserController.SelectedNode == null
						|| AppCore.testBrowser.browserController.SelectedNode.Sweep.MeasureData.IsMeasured)
				{
					labelTime.Text = "00:00:00";
				}
				else
				{
					MeasureSettings ms = skin.MeasureSettings;
					if (ms == null)
					{
						labelTime.Text = "";
					}
					else
					{
						// Builds one space-separated string from every part's frequency list,
						// which GetTimeEstimate turns into seconds.
						string array = "";
						foreach (MeasureSettings.MeasurePart part in ms.Measurements)
						{
							array += part.FrequencyList + " ";
							MeasurementType type = AppCore.testBrowser.browserController.SelectedNode.SelectedChild.Type;
							// For ITC1 and ITC3 with a C1R_DC part and PDC enabled, that part's
							// list is added twice, so it counts twice in the estimate.
							if ((type == MeasurementType.ITC1 || type == MeasurementType.ITC3) && part.Method == MeasureSettings.MeasureMethod.C1R_DC && Settings.Settings.EnablePDC)
							{
								array += part.FrequencyList + " ";
							}
						}
						int t = AppCore.Application.GetTimeEstimate(array, ms.InitMeasurement);
						// With one electrometer serving more than one channel, the estimate is
						// doubled; for example 300 seconds becomes 600, shown as "00:10:00".
						if (NoOfElectrometer.NoElectrometer == 1 && NoOfChannels.NoChennels > 1)
						{
							t = 2 * t;
						}
						labelTime.Text = TimeSpan.FromSeconds(t).ToString();
					}
				}
			}
		}
		/// <summary>
		/// Opens each file named on the command line. The first entry is the program path, as from
		/// Environment.GetCommandLineArgs, so it is removed. A missing file is reported and
		/// skipped, and the rest still open. The finally block restores the cursor even if opening
		/// throws.
		/// </summary>
		internal void HandleCommandLineArgs( string[] args )
		{
			List<string> files = new List<string>( args );
			Activate();
			this.Focus();
			files.RemoveAt( 0 );
			if( files.Count == 0 )
				return;

			Cursor.Current = Cursors.WaitCursor;
			try
			{
				foreach( string file in files )
				{
					if( !File.Exists( file ) )
					{
						MessageBox.Show( this, Translate.T( "Failed to load file. Can not find the file\n{0}", file ), Translate.T( "File not found" ), MessageBoxButtons.OK, MessageBoxIcon.Error );
						continue;
					}
					AppCore.file.Open( file );
				}
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}

		/// <summary>
		/// Closes the splash screen, brings the window forward, then opens command-line files. A
		/// notice is shown for beta builds.
		/// </summary>
		private void MainForm_Load(object sender, System.EventArgs e)
		{
			SplashScreen.CloseSplashScreen();
			this.Activate();
			HandleCommandLineArgs(Environment.GetCommandLineArgs());
			if (Settings.Settings.BetaRelease)
				MessageBox.Show(Translate.T("This is a BETA release of BELRILIO5!\n\nThis version is a pre-release and should only be used for function evaluation. If you find any incorrect behavior (bugs) please contact our BELRILIO Software team: support@vendor.example\n\nNote:\nDalleno Sweden AB cannot guarantee that the measurement files created in this version will be compatible with later releases of the Software."), Translate.T("This is a BETA release"), MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		private void MainForm_Shown(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// IsSplitterFixed is used as a "dragging" flag here: it stops the container's own splitter
		/// handling while these handlers move it.
		/// </summary>
		private void splitter_MouseDown(object sender, MouseEventArgs e)
		{
			SplitContainer s = ((SplitContainer)sender);
			s.IsSplitterFixed = true;
		}

		/// <summary>
		/// While dragging with the left button, the splitter follows the mouse along its axis, but
		/// only for positions strictly inside the container. A move without the left button means
		/// the release was missed, so dragging ends.
		/// </summary>
		private void splitter_MouseMove(object sender, MouseEventArgs e)
		{
			SplitContainer s = ((SplitContainer)sender);
			if (s.IsSplitterFixed)
			{
				if (e.Button.Equals(MouseButtons.Left))
				{
					if (s.Orientation.Equals(Orientation.Vertical))
					{
						if (e.X > 0 && e.X < s.Width)
							s.SplitterDistance = e.X;
					}
					else
					{
						if (e.Y > 0 && e.Y < s.Height)
							s.SplitterDistance = e.Y;
					}
					s.Refresh();
				}
				else
				{
					s.IsSplitterFixed = false;
				}
			}
		}

		/// <summary>
		/// Ends the drag started in splitter_MouseDown.
		/// </summary>
		private void splitter_MouseUp(object sender, MouseEventArgs e)
		{
			SplitContainer s = ((SplitContainer)sender);
			s.IsSplitterFixed = false;
		}
		#region Menu Events

		private void connectToolStripMenuItem_Click(object sender, EventArgs e)
		{
			AppCore.application.ConnectionHandler.Connect(this);
		}

		/// <summary>
		/// mConnected is cleared first, so the next OnUpdateTick sees no change and neither reports
		/// a lost unit nor calls DisconnectMeasurement.
		/// </summary>
		private void disconnectToolStripMenuItem_Click(object sender, EventArgs e)
		{
			mConnected = false;
			AppCore.application.ConnectionHandler.Disconnect();
		}

		#endregion

		/// <summary>
		/// During a measurement closing needs confirmation, and "No" cancels the close. On "Yes"
		/// the measurement is stopped, the data on the instrument is cleared, the connection
		/// closes, and the offline tag and file are cleared and saved. A later standalone event
		/// then finds no match and asks for a new file.
		/// </summary>
		private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (AppCore.application.Measuring)
			{
				if (MessageBox.Show(this, Translate.T("A measurement is running and it must be stopped before you can close the application.\n\nWould you like to stop the measurement?"),
						Translate.T("Measurement In Progress"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) != System.Windows.Forms.DialogResult.Yes)
				{
					e.Cancel = true;
					return;
				}
				startBtnTimer.Enabled = false;
				AppCore.application.ConnectionHandler.Stop();
				AppCore.application.ConnectionHandler.SetData("");
				AppCore.application.ConnectionHandler.Disconnect();
				SettingsManager.UserSettings.Set("OfflineMeasurement", "tag", "");
				SettingsManager.UserSettings.Set("OfflineMeasurement", "file", "");
				SettingsManager.UserSettings.Save();
			}
			else
			{
				startBtnTimer.Enabled = false;
				AppCore.application.ConnectionHandler.Disconnect();
			}
		}

		/// <summary>
		/// Only ever clears state, never sets it: the caller's value survives only if every check
		/// passes. Starting needs no running measurement, a connection, and an open file with a
		/// selected node. A remakeable sweep also blocks starting.
		/// </summary>
		private void OnCheckStartable(ref bool state)
		{
			if (AppCore.application.Measuring)
				state = false;

			if( !AppCore.application.ConnectionHandler.IsConnected)
				state = false;

			if (AppCore.testBrowser.browserController.Files.Count == 0)
				state = false;

			if (AppCore.testBrowser.browserController.SelectedFile == null)
				state = false;

			if (AppCore.testBrowser.browserController.SelectedFile != null && AppCore.testBrowser.browserController.SelectedFile.Selected == null)
				state = false;

			if (AppCore.testBrowser.browserController.SelectedNode != null && AppCore.testBrowser.browserController.SelectedNode.Sweep != null
					&& AppCore.testBrowser.browserController.SelectedNode.Sweep.MeasureData.IsRemakeable)
				state = false;
		}

		/// <summary>
		/// Starts from false and sets true only for a remakeable sweep in a writable file that is
		/// not the node being measured now.
		/// </summary>
		private void OnCheckRemakeable(ref bool state)
		{
			state = false;
			if (AppCore.testBrowser.browserController.SelectedNode != null
					&& !AppCore.testBrowser.browserController.SelectedFile.File.ReadOnly && AppCore.testBrowser.browserController.SelectedNode.Sweep != null
					&& AppCore.testBrowser.browserController.SelectedNode.Sweep.MeasureData.IsRemakeable
					&& AppCore.file.MeasuringNode != AppCore.testBrowser.browserController.SelectedNode)
				state = true;
		}

		/// <summary>
		/// Runs when start cannot be used yet and tries to remove the cause. With no files it runs
		/// the new-file wizard, and cancelling returns at once. With no selection it finds the
		/// first unmeasured sweep in any file and offers to select it. In every other case it then
		/// connects if the unit is offline.
		/// </summary>
		private void btnStartDisabled_Click(object sender, System.EventArgs e)
		{
			if (AppCore.testBrowser.browserController.Files.Count == 0)
			{
				NewFile.NewFileDialog newWizard = new NewFile.NewFileDialog();
				if (newWizard.ShowDialog(this) == DialogResult.Cancel)
				{
					return;
				}
				if (this.tabViews.SelectedTab != this.tabControl)
					this.tabViews.SelectedTab = tabControl;
			}
			else if (AppCore.testBrowser.browserController.SelectedFile == null)
			{
				NodeController missingNode = null;
				foreach (FileController fc in AppCore.testBrowser.browserController.Files)
				{
					foreach (NodeController nc in fc.Nodes)
					{
						// Stops at the first unmeasured sweep, searching files and then nodes in
						// test browser order.
						if (!nc.Sweep.MeasureData.IsMeasured)
						{
							missingNode = nc;
							break;
						}
					}
					if (missingNode != null)
						break;
				}
				if (missingNode != null)
				{
					if (MessageBox.Show(this, Translate.T("No test selected. A measurable test has been found.\nWould you like to automatically select this sweep?"), Translate.T("Automatic sweep selection"),
							MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
					{
						missingNode.View.Selected = true;
					}
				}
				else
				{
					MessageBox.Show(this, Translate.T("No test has been selected.\nPlease click on the test you would like to start measuring."), Translate.T("No test has been selected"), MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			if (!AppCore.application.ConnectionHandler.IsConnected)
			{
				AppCore.application.ConnectionHandler.Connect(this);
			}
		}
	}
}
