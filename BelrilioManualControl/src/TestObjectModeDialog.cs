/*
 * Wraps a ConfigControl in a modal dialog for choosing a measurement object and its test mode. The
 * constructor seeds the control with the caller's values, restores the saved window placement and
 * translates texts. Select closes with OK and Cancel closes with Cancel. The caller then reads
 * TestObject and TestMode, which forward straight to the control.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Belrilio.Controls;
using Belrilio300.DataTypes;

namespace Belrilio.ManualControl
{
	internal class TestObjectModeDialog : Form
	{
		#region private members

		private System.ComponentModel.IContainer components;
		private BelrilioButton btnOK;
		private BelrilioButton btnCancel;
		private ConfigControl configControl1;

		List<BelrilioButton> modeButtons = new List<BelrilioButton>();

		#endregion

		#region public properties

		/// <summary>
		/// Forwards to configControl1, so after the dialog closes it returns what the user set in
		/// the control rather than the value passed to the constructor.
		/// </summary>
		public MeasurementObject.TestMode TestMode
		{
			get
			{
				return configControl1.TestMode;
			}
			set
			{
				configControl1.TestMode = value;
			}
		}

		public MeasurementObject TestObject
		{
			get
			{
				return configControl1.TestObject;
			}

			set
			{
				configControl1.TestObject = value;
			}
		}

		#endregion

		/// <summary>
		/// Constructor
		/// </summary>
		public TestObjectModeDialog(MeasurementObject testObject, MeasurementObject.TestMode testMode)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// The control is seeded only after InitializeComponent, because configControl1 is null
			// until then.
			this.configControl1.TestMode = testMode;
			this.configControl1.TestObject = testObject;

			Jalrera.Settings.SettingsManager.AutoSaveLoadPlacement("TestObjectModeDialog", this);

			Translate.TranslateControls(this);
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}

		/// <summary>
		/// Only sets the result; the edited values stay in configControl1 and are read through the
		/// properties after ShowDialog returns OK.
		/// </summary>
		private void btnOK_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.btnOK = new BelrilioButton();
			this.btnCancel = new BelrilioButton();
			this.configControl1 = new ConfigControl();
			this.SuspendLayout();
			//
			// btnOK
			//
			this.btnOK.AdjustColor = false;
			this.btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btnOK.BackColor = Color.FromArgb(157, 222, 88);
			this.btnOK.BorderColor = Color.Empty;
			this.btnOK.BorderFlashColor = Color.Empty;
			this.btnOK.Font = new Font("Arial", 9.75F, FontStyle.Bold);
			this.btnOK.Font2 = null;
			this.btnOK.Location = new Point(406, 422);
			this.btnOK.Name = "btnOK";
			this.btnOK.RoundCorners = Corners.TopLeft | Corners.TopRight | Corners.BottomLeft | Corners.BottomRight;
			this.btnOK.Size = new Size(75, 38);
			this.btnOK.Split = false;
			this.btnOK.SplitFont = new Font("Microsoft Sans Serif", 8.25F);
			this.btnOK.SplitSize = 30;
			this.btnOK.SplitText = null;
			this.btnOK.TabIndex = 18;
			this.btnOK.Text = "Select";
			this.btnOK.Text2 = null;
			this.btnOK.TextFlashColor = Color.Empty;
			this.btnOK.Click += new EventHandler(this.btnOK_Click);
			//
			// btnCancel
			//
			this.btnCancel.AdjustColor = false;
			this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btnCancel.BackColor = Color.FromArgb(255, 111, 111);
			this.btnCancel.BorderColor = Color.Empty;
			this.btnCancel.BorderFlashColor = Color.Empty;
			this.btnCancel.Font = new Font("Arial", 9.75F, FontStyle.Bold);
			this.btnCancel.Font2 = null;
			this.btnCancel.Location = new Point(487, 422);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.RoundCorners = Corners.TopLeft | Corners.TopRight | Corners.BottomLeft | Corners.BottomRight;
			this.btnCancel.Size = new Size(75, 38);
			this.btnCancel.Split = false;
			this.btnCancel.SplitFont = new Font("Microsoft Sans Serif", 8.25F);
			this.btnCancel.SplitSize = 30;
			this.btnCancel.SplitText = null;
			this.btnCancel.TabIndex = 17;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Text2 = null;
			this.btnCancel.TextFlashColor = Color.Empty;
			this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
			//
			// configControl1
			//
			this.configControl1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.configControl1.Location = new Point(12, 12);
			this.configControl1.Name = "configControl1";
			this.configControl1.Size = new Size(550, 404);
			this.configControl1.TabIndex = 19;
			//
			// TestObjectModeDialog
			//
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(574, 472);
			this.Controls.Add(this.configControl1);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.MinimizeBox = false;
			this.MinimumSize = new Size(590, 510);
			this.Name = "TestObjectModeDialog";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Test Modes";
			this.ResumeLayout(false);
		}

		#endregion
	}
}
