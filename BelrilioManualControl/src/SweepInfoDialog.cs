/*
 * Builds a sweep-settings dialog with Save, Cancel and a split button. On creation it restores its
 * saved window placement under the key "SweepInfoDialog" and translates its control texts.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Belrilio.Controls;
using Jalrera.Settings;

namespace Belrilio.ManualControl
{
	/// <summary>
	/// A dialog to get information about sweep setttings
	/// </summary>
	public class SweepInfoDialog : Form
	{
		#region private members

		private System.ComponentModel.IContainer components;
		private Panel panel1;
		private BelrilioButton btnOK;
		private BelrilioButton btnCancel;
		private BelrilioButton belrilioButton1;

		#endregion

		/// <summary>
		/// Constructor
		/// </summary>
		public SweepInfoDialog()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Called after InitializeComponent so that it acts on the fully built form; the key
			// names this dialog's stored placement.
			SettingsManager.AutoSaveLoadPlacement("SweepInfoDialog", this);

			// Runs last so that every control and its Text already exist when translation is
			// applied.
			Translate.TranslateControls(this);
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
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
			this.panel1 = new Panel();
			this.btnOK = new BelrilioButton();
			this.btnCancel = new BelrilioButton();
			this.belrilioButton1 = new BelrilioButton();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			//
			// panel1
			//
			this.panel1.Controls.Add(this.btnOK);
			this.panel1.Controls.Add(this.btnCancel);
			this.panel1.Dock = DockStyle.Bottom;
			this.panel1.Location = new Point(0, 448);
			this.panel1.Name = "panel1";
			this.panel1.Size = new Size(500, 55);
			this.panel1.TabIndex = 22;
			//
			// btnOK
			//
			this.btnOK.AdjustColor = false;
			this.btnOK.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
			this.btnOK.BackColor = Color.FromArgb(157, 222, 88);
			this.btnOK.BorderColor = Color.Empty;
			this.btnOK.BorderFlashColor = Color.Empty;
			this.btnOK.Font = new Font("Arial", 9.75F, FontStyle.Bold);
			this.btnOK.Font2 = null;
			this.btnOK.Location = new Point(332, 3);
			this.btnOK.Name = "btnOK";
			this.btnOK.RoundCorners = Corners.TopLeft | Corners.TopRight | Corners.BottomLeft | Corners.BottomRight;
			this.btnOK.Size = new Size(75, 40);
			this.btnOK.Split = false;
			this.btnOK.SplitFont = null;
			this.btnOK.SplitSize = 30;
			this.btnOK.SplitText = null;
			this.btnOK.TabIndex = 22;
			this.btnOK.Text = "Save";
			this.btnOK.Text2 = null;
			//
			// btnCancel
			//
			this.btnCancel.AdjustColor = false;
			this.btnCancel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
			this.btnCancel.BackColor = Color.FromArgb(255, 111, 111);
			this.btnCancel.BorderColor = Color.Empty;
			this.btnCancel.BorderFlashColor = Color.Empty;
			this.btnCancel.Font = new Font("Arial", 9.75F, FontStyle.Bold);
			this.btnCancel.Font2 = null;
			this.btnCancel.Location = new Point(413, 3);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.RoundCorners = Corners.TopLeft | Corners.TopRight | Corners.BottomLeft | Corners.BottomRight;
			this.btnCancel.Size = new Size(75, 40);
			this.btnCancel.Split = false;
			this.btnCancel.SplitFont = null;
			this.btnCancel.SplitSize = 30;
			this.btnCancel.SplitText = null;
			this.btnCancel.TabIndex = 21;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Text2 = null;
			this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
			//
			// belrilioButton1
			//
			this.belrilioButton1.AdjustColor = false;
			this.belrilioButton1.BorderColor = Color.Empty;
			this.belrilioButton1.BorderFlashColor = Color.Empty;
			this.belrilioButton1.Font2 = new Font("Microsoft Sans Serif", 8.25F);
			this.belrilioButton1.Location = new Point(132, 132);
			this.belrilioButton1.Name = "belrilioButton1";
			this.belrilioButton1.Size = new Size(144, 36);
			this.belrilioButton1.Split = true;
			this.belrilioButton1.SplitFont = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.belrilioButton1.SplitSize = 30;
			this.belrilioButton1.SplitText = "...";
			this.belrilioButton1.SplitTextAlign = ContentAlignment.MiddleCenter;
			this.belrilioButton1.TabIndex = 23;
			this.belrilioButton1.Text = "";
			this.belrilioButton1.Text2 = null;
			//
			// SweepInfoDialog
			//
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(500, 503);
			this.Controls.Add(this.belrilioButton1);
			this.Controls.Add(this.panel1);
			this.MinimizeBox = false;
			this.Name = "SweepInfoDialog";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Sweep Information";
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion
	}
}
