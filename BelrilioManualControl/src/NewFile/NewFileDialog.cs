/*
 * Builds a new measurement file from whichever of three tabs is selected and saves it. The Single
 * Test tab adds one sweep from sweepTypeControl1 to the dialog's own file, while the other two
 * tabs each return a whole file from their control. Each tab adds name fields to a date and a
 * time, and AppCore.application.GenerateFileName turns them into the name suggested in a save
 * dialog. Once a location is chosen, the file is written, its folder becomes the next default, and
 * AppCore.file.Open loads it before the dialog closes with OK. Create's enabled state follows both
 * the selected tab and the measurement type picked in Single Test.
 */
using System;
using Belrilio.ManualControl.NewSweep;
using System.IO;
using Belrilio.Popup;
using System.Collections.Generic;
using Belrilio300.DataTypes;
using Jalrera.Settings;

namespace Belrilio.ManualControl.NewFile
{
	/// <summary>
	/// Dialog that builds an BelrilioFile from the selected tab, asks where to save it, writes it and
	/// opens it through AppCore.
	/// </summary>
	public class NewFileDialog : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.TabControl tabControl;
		private System.Windows.Forms.TabPage tabQuickTest;
		private System.Windows.Forms.TabPage tabMultipleSweeps;
		private Belrilio.Controls.BelrilioButton btnCancel;
		private Belrilio.Controls.BelrilioButton btnOK;
		private Belrilio.ManualControl.NewSweep.SweepTypeControl sweepTypeControl1;
		private System.Windows.Forms.TabPage tabCopyMeasurement;
		private MultipleSweepsControl multipleSweepsControl;
		private CopySweepsControl copyMeasurement;

		/// <summary>
		/// Created once with the dialog, so its sweep list lasts across repeated Create clicks.
		/// Only the Single Test branch writes this instance.
		/// </summary>
		Belrilio300.DataTypes.BelrilioFile file = new BelrilioFile();

		public delegate void BeforePrint();

		public NewFileDialog()
		{
			InitializeComponent();

			Translate.TranslateControls(this);

			// The Single Test tab adds its sweep to this initial file, so its sequence is handed
			// over here; the other tabs create their own file instead.
			sweepTypeControl1.ParentSequence = file.TestObject.Sequence;
			// GetDirectoryName returns no trailing separator, so the backslash is added here; with
			// the executable in C:\App this gives C:\App\Templates.
			multipleSweepsControl.SearchPath = Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath) + @"\Templates";
			SettingsManager.AutoSaveLoadPlacement("NewFileDialog", this, null);
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			// Setting DialogResult before Close lets the caller of ShowDialog read Cancel.
			DialogResult = System.Windows.Forms.DialogResult.Cancel;
			Close();
		}
		private void btnOK_Click(object sender, EventArgs e)
		{
			// Name/value pairs for GenerateFileName; date and time come first and each tab appends
			// its own pairs after them.
			List<Belrilio300.DataTypes.ExtentionExport> exports = new List<Belrilio300.DataTypes.ExtentionExport>();
			exports.Add(new ExtentionExport("date", string.Format("{0:yyyy-MM-dd}", DateTime.Now)));
			// Uses a dot rather than a colon because these values go into a file name, and Windows
			// does not allow colons there.
			exports.Add(new ExtentionExport("time", string.Format("{0:HH.mm}", DateTime.Now)));

			string type = "";
			// Starts as the shared file so the Single Test branch saves it; the other two branches
			// replace it with the file their control returns.
			Belrilio300.DataTypes.BelrilioFile newFile = file;

			try
			{
				if (tabControl.SelectedTab == tabQuickTest)
				{
					// A Create after a cancelled save starts the list again, so the sweep is not
					// added twice.
					file.TestObject.Sequence.SweepList.Clear();
					Belrilio300.DataTypes.Sweep sweep = sweepTypeControl1.CreateSweep();

					// A null result from any tab leaves the dialog open with nothing written.
					if (sweep == null)
					{
						return;
					}

					// Kept so the chosen object type can be stored in user settings after the save
					// location is confirmed.
					type = MeasurementObject.ObjectFromId(sweep.ObjectTypeId).Type;
					if (type == "TestCapacitor")
					{
						// For TestCapacitor, these two fixed fields go in ahead of the control's
						// own exports.
						exports.Add(new ExtentionExport("location", "BELRILIO 300"));
						exports.Add(new ExtentionExport("designation", AppCore.application.GetObjectTypeFriendlyName(type)));
					}
					exports.AddRange(sweepTypeControl1.GetExtentionExports());

					// The sweep is added only after every export call has returned, so an
					// exception before this point leaves the cleared list empty.
					file.TestObject.Sequence.SweepList.Add(sweep);
				}
				else if (tabControl.SelectedTab == tabMultipleSweeps)
				{
					newFile = multipleSweepsControl.CreateFile();
					if (newFile == null)
					{
						return;
					}
					exports.AddRange(multipleSweepsControl.GetExtentionExports());
				}
                else if (tabControl.SelectedTab == tabCopyMeasurement)
                {
                    newFile = copyMeasurement.CreateFile();
                    if (newFile == null)
                    {
                        return;
                    }
                    exports.AddRange(copyMeasurement.GetExtentionExports());
                }
				else
				{
					// Reached only if a tab is added without a matching branch; the catch below
					// reports it.
					throw new InvalidOperationException();
				}

				// Combines the collected pairs with the configured naming format into the
				// suggested file name.
				string exportName = AppCore.application.GenerateFileName(exports.ToArray(), Settings.Settings.FileNamingFormat);


                System.Windows.Forms.SaveFileDialog dialog = new System.Windows.Forms.SaveFileDialog();
                dialog.FileName = exportName;
				// Falls back to the My Documents path when no SaveDirectory has been stored yet.
				dialog.InitialDirectory = SettingsManager.UserSettings.Get("TestBrowser", "SaveDirectory", Helpers.GetMyDocumentsPath());
				dialog.DefaultExt = ".belrilio";
				// With DefaultExt, a name typed without an extension gets .belrilio added.
				dialog.AddExtension = true;
				dialog.Filter = Translate.T("Belrilio files (*.belrilio)") + "|*.belrilio|" +
					Translate.T("All files (*.*)") + "|*.*";
				dialog.FilterIndex = 1;


				// Cancelling the save dialog keeps this dialog open.
				if (dialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
				{
					return;
				}
				// The object type is remembered only once the user has confirmed a save location.
				if (tabControl.SelectedTab == tabQuickTest)
				{
					SettingsManager.UserSettings.Set("SweepObjectType", "Type", type);
				}

				newFile.TestObject.Sequence.SweepList.NameplateChanged();
				// Write takes no path, so the chosen name must be set on the file first.
				newFile.FileName = dialog.FileName;
				newFile.Write();
				// The folder is stored only after a successful write, so a failed write keeps the
				// old default.
				SettingsManager.UserSettings.Set("TestBrowser", "SaveDirectory", Path.GetDirectoryName(newFile.FileName));

				// Reopens the file from disk by path, so the editor shows what was actually
				// written.
				AppCore.file.Open(newFile.FileName);
				DialogResult = System.Windows.Forms.DialogResult.OK;
				this.Close();
			}
			catch (Exception ex)
			{
				// DialogResult is not set here, so the dialog stays open and the user can try
				// again.
				System.Windows.Forms.MessageBox.Show(this, ex.Message + "\n\nStack Trace:" + ex.StackTrace, "Error creating new file", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
			}
		}

		private void tabControl_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Recomputed on each tab change, so returning to Single Test enables Create whatever
			// OnQuickTestClicked last set.
			btnOK.Enabled = tabControl.SelectedTab == tabQuickTest || tabControl.SelectedTab == tabMultipleSweeps || tabControl.SelectedTab == tabCopyMeasurement;
			if (tabControl.SelectedTab == tabQuickTest)
			{
				sweepTypeControl1.FocusFirstControl();
			}
		}

		/// <summary>
		/// In the Single Test tab, Create is disabled for the measurement types listed here.
		/// </summary>
		private void OnQuickTestClicked(object sender, SweepTypeControl.QuickTestClickedEventArgs e)
		{
			// Eight types disable Create; any other value enables it again, so picking a supported
			// type after one of these restores the button.
			if (e.value == Belrilio300.DataTypes.MeasurementType.New)
			{
				btnOK.Enabled = false;
			}
			else if (e.value == Belrilio300.DataTypes.MeasurementType.BELRILIO55ES)
			{
				btnOK.Enabled = false;
			}
			else if (e.value == Belrilio300.DataTypes.MeasurementType.LCRMeter)
			{
				btnOK.Enabled = false;
			}
			else if (e.value == Belrilio300.DataTypes.MeasurementType.TransformerTurnsRatio)
			{
				btnOK.Enabled = false;
			}
			else if (e.value == Belrilio300.DataTypes.MeasurementType.Megger)
			{
				btnOK.Enabled = false;
			}
            else if (e.value == Belrilio300.DataTypes.MeasurementType.BC100)
            {
                btnOK.Enabled = false;
            }
            else if (e.value == Belrilio300.DataTypes.MeasurementType.HipotTester)
            {
                btnOK.Enabled = false;
            }
            else if (e.value == Belrilio300.DataTypes.MeasurementType.HipotDrillDown)
            {
                btnOK.Enabled = false;
            }
			else
			{
				btnOK.Enabled = true;
			}
		}

		protected override void Dispose(bool disposing)
		{
			// components holds designer-created non-control resources; the controls themselves are
			// released by base.Dispose.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the three tabs, their docked controls and the two buttons, and wires the
		/// SelectedIndexChanged, Click and QuickTestClicked handlers. It must run before
		/// TranslateControls and before ParentSequence and SearchPath are set, since those act on
		/// the controls created here.
		/// </summary>
		private void InitializeComponent()
		{
			this.tabControl = new System.Windows.Forms.TabControl();
			this.tabQuickTest = new System.Windows.Forms.TabPage();
			this.tabMultipleSweeps = new System.Windows.Forms.TabPage();
			this.tabCopyMeasurement = new System.Windows.Forms.TabPage();
			this.btnOK = new Belrilio.Controls.BelrilioButton();
			this.btnCancel = new Belrilio.Controls.BelrilioButton();
			this.sweepTypeControl1 = new Belrilio.ManualControl.NewSweep.SweepTypeControl();
			this.multipleSweepsControl = new MultipleSweepsControl();
			this.copyMeasurement = new CopySweepsControl();
			this.tabControl.SuspendLayout();
			this.tabQuickTest.SuspendLayout();
			this.tabMultipleSweeps.SuspendLayout();
			this.tabCopyMeasurement.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabControl
			// 
			this.tabControl.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.tabControl.Controls.Add(this.tabQuickTest);
			this.tabControl.Controls.Add(this.tabMultipleSweeps);
			this.tabControl.Controls.Add(this.tabCopyMeasurement);
			this.tabControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
			this.tabControl.ItemSize = new System.Drawing.Size(110, 25);
			this.tabControl.Location = new System.Drawing.Point(12, 12);
			this.tabControl.Name = "tabControl";
			this.tabControl.SelectedIndex = 0;
			this.tabControl.Size = new System.Drawing.Size(850, 504);
			this.tabControl.TabIndex = 0;
			this.tabControl.SelectedIndexChanged += new System.EventHandler(this.tabControl_SelectedIndexChanged);
			// 
			// tabQuickTest
			// 
			this.tabQuickTest.BackColor = System.Drawing.SystemColors.Control;
			this.tabQuickTest.Controls.Add(this.sweepTypeControl1);
			this.tabQuickTest.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.5F);
			this.tabQuickTest.Location = new System.Drawing.Point(4, 29);
			this.tabQuickTest.Name = "tabQuickTest";
			this.tabQuickTest.Padding = new System.Windows.Forms.Padding(3);
			this.tabQuickTest.Size = new System.Drawing.Size(842, 471);
			this.tabQuickTest.TabIndex = 0;
			this.tabQuickTest.Text = "Single Test";
			// 
			// tabMultipleSweeps
			// 
			this.tabMultipleSweeps.BackColor = System.Drawing.SystemColors.Control;
			this.tabMultipleSweeps.Controls.Add(this.multipleSweepsControl);
			this.tabMultipleSweeps.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.5F);
			this.tabMultipleSweeps.Location = new System.Drawing.Point(4, 29);
			this.tabMultipleSweeps.Name = "tabMultipleSweeps";
			this.tabMultipleSweeps.Padding = new System.Windows.Forms.Padding(3);
			this.tabMultipleSweeps.Size = new System.Drawing.Size(632, 401);
			this.tabMultipleSweeps.TabIndex = 1;
			this.tabMultipleSweeps.Text = "Multiple Tests";
			// 
			// tabCopyMeasurement
			// 
			this.tabCopyMeasurement.BackColor = System.Drawing.SystemColors.Control;
			this.tabCopyMeasurement.Controls.Add(this.copyMeasurement);
			this.tabCopyMeasurement.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.5F);
			this.tabCopyMeasurement.Location = new System.Drawing.Point(4, 29);
			this.tabCopyMeasurement.Name = "tabCopyMeasurement";
			this.tabCopyMeasurement.Padding = new System.Windows.Forms.Padding(3);
			this.tabCopyMeasurement.Size = new System.Drawing.Size(632, 401);
			this.tabCopyMeasurement.TabIndex = 2;
			this.tabCopyMeasurement.Text = "Use Measurement as Template";
			// 
			// btnOK
			// 
			this.btnOK.AdjustColor = false;
			this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.btnOK.BackColor = System.Drawing.Color.FromArgb(157, 222, 88);
			this.btnOK.BorderColor = System.Drawing.Color.Empty;
			this.btnOK.BorderFlashColor = System.Drawing.Color.Empty;
			this.btnOK.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
			this.btnOK.Font2 = null;
			this.btnOK.Location = new System.Drawing.Point(706, 522);
			this.btnOK.Name = "btnOK";
			this.btnOK.RoundCorners = Belrilio.Controls.Corners.TopLeft | Belrilio.Controls.Corners.TopRight | Belrilio.Controls.Corners.BottomLeft | Belrilio.Controls.Corners.BottomRight;
			this.btnOK.Size = new System.Drawing.Size(75, 38);
			this.btnOK.Split = false;
			this.btnOK.SplitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.btnOK.SplitSize = 30;
			this.btnOK.SplitText = null;
			this.btnOK.TabIndex = 2;
			this.btnOK.Text = "Create";
			this.btnOK.Text2 = null;
			this.btnOK.TextFlashColor = System.Drawing.Color.Empty;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.AdjustColor = false;
			this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.btnCancel.BackColor = System.Drawing.Color.FromArgb(255, 111, 111);
			this.btnCancel.BorderColor = System.Drawing.Color.Empty;
			this.btnCancel.BorderFlashColor = System.Drawing.Color.Empty;
			this.btnCancel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
			this.btnCancel.Font2 = null;
			this.btnCancel.Location = new System.Drawing.Point(787, 522);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.RoundCorners = Belrilio.Controls.Corners.TopLeft | Belrilio.Controls.Corners.TopRight | Belrilio.Controls.Corners.BottomLeft | Belrilio.Controls.Corners.BottomRight;
			this.btnCancel.Size = new System.Drawing.Size(75, 38);
			this.btnCancel.Split = false;
			this.btnCancel.SplitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.btnCancel.SplitSize = 30;
			this.btnCancel.SplitText = null;
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Text2 = null;
			this.btnCancel.TextFlashColor = System.Drawing.Color.Empty;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// sweepTypeControl1
			// 
			this.sweepTypeControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.sweepTypeControl1.Location = new System.Drawing.Point(3, 3);
			this.sweepTypeControl1.MinimumSize = new System.Drawing.Size(350, 300);
			this.sweepTypeControl1.Name = "sweepTypeControl1";
			this.sweepTypeControl1.ParentSequence = null;
			this.sweepTypeControl1.Size = new System.Drawing.Size(836, 465);
			this.sweepTypeControl1.TabIndex = 0;
			this.sweepTypeControl1.QuickTestClicked += new System.EventHandler<Belrilio.ManualControl.NewSweep.SweepTypeControl.QuickTestClickedEventArgs>(this.OnQuickTestClicked);
			// 
			// multipleSweepsControl
			// 
			this.multipleSweepsControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.multipleSweepsControl.Location = new System.Drawing.Point(3, 3);
			this.multipleSweepsControl.Name = "multipleSweepsControl";
			this.multipleSweepsControl.SearchPath = "";
			this.multipleSweepsControl.Size = new System.Drawing.Size(626, 395);
			this.multipleSweepsControl.TabIndex = 0;
			// 
			// copyMeasurement
			// 
			this.copyMeasurement.Dock = System.Windows.Forms.DockStyle.Fill;
			this.copyMeasurement.Location = new System.Drawing.Point(3, 3);
			this.copyMeasurement.Name = "copyMeasurement";
			this.copyMeasurement.Size = new System.Drawing.Size(626, 395);
			this.copyMeasurement.TabIndex = 0;
			// 
			// NewFileDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(874, 572);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.tabControl);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(680, 540);
			this.Name = "NewFileDialog";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Create a New File";
			this.tabControl.ResumeLayout(false);
			this.tabQuickTest.ResumeLayout(false);
			this.tabMultipleSweeps.ResumeLayout(false);
			this.tabCopyMeasurement.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
