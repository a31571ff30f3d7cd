/*
 * Shows one SequenceItem per sequence from the given collection in a scrollable panel and lets the
 * user pick one. An item's open action stores its sequence in OpenSequence and closes the dialog
 * with OK, while Cancel closes it with OpenSequence left null.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Belrilio.Controls;
using Belrilio.Parser;

namespace Belrilio.ManualControl
{
	public class OpenSequenceDialog : Form
	{
		#region private members

		System.ComponentModel.IContainer components;
		IZipSequences iZipSequences;
		/// <summary>
		/// Stays null unless an item's open action fires, so callers see null after Cancel or after
		/// closing the window.
		/// </summary>
		IZipSequence openSequence = null;
		BelrilioLayoutPanel belrilioLayoutPanel1;
		Panel panel1;
		BelrilioButton btnCancel;

		#endregion

		/// <summary>
		/// Get the Sequence selected by the user or null
		/// </summary>
		public IZipSequence OpenSequence
		{
			get
			{
				return openSequence;
			}
		}

		/// <summary>
		/// Constructor
		/// </summary>
		public OpenSequenceDialog(IZipSequences iZipSequences)
		{
			this.iZipSequences = iZipSequences;

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			foreach (IZipSequence zipSequence in iZipSequences)
			{
				SequenceItem seqItem = new SequenceItem(zipSequence);
				// Every item shares one handler, which tells the items apart by the sender.
				seqItem.OpenClick += new EventHandler(seqItem_OpenClick);
				belrilioLayoutPanel1.Controls.Add(seqItem);
			}
		}

		void seqItem_OpenClick(object sender, EventArgs e)
		{
			SequenceItem seqItem = sender as SequenceItem;

			// The choice is stored before the dialog closes, so OpenSequence holds it once
			// ShowDialog returns OK.
			this.openSequence = seqItem.Sequence;

			this.DialogResult = DialogResult.OK;
			Close();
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
			this.belrilioLayoutPanel1 = new BelrilioLayoutPanel();
			this.panel1 = new Panel();
			this.btnCancel = new BelrilioButton();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			//
			// belrilioLayoutPanel1
			//
			this.belrilioLayoutPanel1.Dock = DockStyle.Fill;
			this.belrilioLayoutPanel1.Location = new Point(0, 0);
			this.belrilioLayoutPanel1.Name = "belrilioLayoutPanel1";
			this.belrilioLayoutPanel1.Scrollable = true;
			this.belrilioLayoutPanel1.Size = new Size(408, 296);
			this.belrilioLayoutPanel1.TabIndex = 0;
			//
			// panel1
			//
			this.panel1.Controls.Add(this.btnCancel);
			this.panel1.Dock = DockStyle.Bottom;
			this.panel1.Location = new Point(0, 296);
			this.panel1.Name = "panel1";
			this.panel1.Padding = new Padding(10);
			this.panel1.Size = new Size(408, 55);
			this.panel1.TabIndex = 0;
			//
			// btnCancel
			//
			this.btnCancel.AdjustColor = false;
			this.btnCancel.BackColor = Color.FromArgb(255, 111, 111);
			this.btnCancel.BorderColor = Color.Empty;
			this.btnCancel.BorderFlashColor = Color.Empty;
			this.btnCancel.Dock = DockStyle.Right;
			this.btnCancel.Font = new Font("Arial", 9.75F, FontStyle.Bold);
			this.btnCancel.Font2 = null;
			this.btnCancel.Location = new Point(323, 10);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.RoundCorners = Corners.TopLeft | Corners.TopRight | Corners.BottomLeft | Corners.BottomRight;
			this.btnCancel.Size = new Size(75, 35);
			this.btnCancel.Split = false;
			this.btnCancel.SplitFont = new Font("Microsoft Sans Serif", 8.25F);
			this.btnCancel.SplitSize = 30;
			this.btnCancel.SplitText = null;
			this.btnCancel.TabIndex = 4;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Text2 = null;
			this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
			//
			// OpenSequenceDialog
			//
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(408, 351);
			this.Controls.Add(this.belrilioLayoutPanel1);
			this.Controls.Add(this.panel1);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "OpenSequenceDialog";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Open Sequence";
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion
	}
}
