/*
 * Turns button presses into text commands for a numeric keypad. The digit, decimal-separator,
 * back, C and OK buttons each send a fixed string through HandleStrCmd. The four fine/coarse
 * buttons call step methods on the FineCourseEdit passed to the constructor. InitializeComponent
 * must run before mKeyMap is filled, because the map's keys are the buttons it creates.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Collections.Generic;

using Belrilio.Controls;
using Belrilio.Popup;
using System.Globalization;

namespace Belrilio.ManualControl.Keypads
{
	public partial class NumpadFineCoarse : UserControl, IKeyPopupControl, IPopupControl
	{
		FineCourseEdit _tb;
		Dictionary<BelrilioButton, string> mKeyMap = new Dictionary<BelrilioButton, string>();
		public NumpadFineCoarse(FineCourseEdit tb)
		{
			_tb = tb;
			InitializeComponent();
			Translate.TranslateControls(this);
			belrilioButtonPoint.Text = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
			mKeyMap.Add(belrilioButton0, "0");
			mKeyMap.Add(belrilioButton1, "1");
			mKeyMap.Add(belrilioButton2, "2");
			mKeyMap.Add(belrilioButton3, "3");
			mKeyMap.Add(belrilioButton4, "4");
			mKeyMap.Add(belrilioButton5, "5");
			mKeyMap.Add(belrilioButton6, "6");
			mKeyMap.Add(belrilioButton7, "7");
			mKeyMap.Add(belrilioButton8, "8");
			mKeyMap.Add(belrilioButton9, "9");
			// The separator comes from the current culture, so under a German culture both the
			// label and the sent string are ",".
			mKeyMap.Add(belrilioButtonPoint, CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
			mKeyMap.Add(belrilioButtonBack, "\b");
			mKeyMap.Add(belrilioButtonC, Encoding.ASCII.GetString(new []{(byte)24}));
			mKeyMap.Add(belrilioButtonOK, "\n");

			foreach (var b in mKeyMap)
			{
				// Only mapped buttons get this handler, so the lookup in OnButtonClick always
				// finds its key.
				b.Key.Click += new EventHandler(OnButtonClick);
			}
		}

		void OnButtonClick(object sender, EventArgs e)
		{
			BelrilioButton btn = (BelrilioButton) sender;
			string clickResult = mKeyMap[btn];
			// With no subscriber, the press is dropped.
			if (HandleStrCmd != null)
				HandleStrCmd(clickResult);
		}

		public event KeyPressAction HandleStrCmd;

		private void belrilioButton_Enter(object sender, EventArgs e)
		{
			belrilioButtonOK.Focus();
		}

		private void Numpad_Leave(object sender, EventArgs e)
		{
		}

		private void CoarseFine_Click(object sender, EventArgs e)
		{
			// The sender is compared by reference. Any other sender does nothing.
			if (sender == belrilioButtonCoarseUp)
				_tb.CoarseUp();
			else if (sender == belrilioButtonCoarseDown)
				_tb.CoarseDown();
			else if (sender == belrilioButtonFineUp)
				_tb.FineUp();
			else if (sender == belrilioButtonFineDown)
				_tb.FineDown();
		}
	}
}
