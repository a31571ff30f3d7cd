/*
 * A fixed-size row showing a sequence's text next to an Open button. Clicking the button raises
 * OpenClick with this item as sender, so a handler can read the chosen Sequence from it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Belrilio.Controls;
using Belrilio.Parser;

namespace Belrilio.ManualControl
{
	/// <summary>
	/// One sequence of an OpenSequenceDialog: its name and an Open button.
	/// </summary>
	public class SequenceItem : UserControl
	{
		private readonly Label labelName = new Label();
		private readonly BelrilioButton btnOpen = new BelrilioButton();

		public event EventHandler OpenClick;

		public IZipSequence Sequence { get; private set; }

		public SequenceItem(IZipSequence sequence)
		{
			Sequence = sequence;
			Size = new Size(380, 44);
			labelName.Text = sequence.ToString();
			labelName.SetBounds(6, 12, 280, 20);
			btnOpen.Text = Translate.T("Open");
			btnOpen.SetBounds(290, 6, 80, 32);
			// With no subscriber a click does nothing.
			btnOpen.Click += delegate { if (OpenClick != null) OpenClick(this, EventArgs.Empty); };
			Controls.Add(labelName);
			Controls.Add(btnOpen);
		}
	}
}
