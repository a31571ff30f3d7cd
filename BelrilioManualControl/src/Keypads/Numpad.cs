/*
 * Turns clicks on the keypad buttons into short strings raised through HandleStrCmd. The
 * constructor maps each button to one string and subscribes its Click to OnButtonClick, which
 * forwards that string to any subscriber.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Belrilio.Controls;
using System.Globalization;
using Belrilio.Popup;
namespace Belrilio.ManualControl.Keypads
{
    public partial class Numpad : UserControl, IKeyPopupControl
    {

        public Numpad()
        {
            InitializeComponent();
            Belrilio.ManualControl.Translate.TranslateControls(this);
            // The decimal key shows and sends the current culture's separator, for example ","
            // where commas are used.
            belrilioButton10.Text = NumberFormatInfo.CurrentInfo.NumberDecimalSeparator;
            mKeyMap.Add(belrilioButton14, "0");
            mKeyMap.Add(belrilioButton1, "1");
            mKeyMap.Add(belrilioButton2, "2");
            mKeyMap.Add(belrilioButton3, "3");
            mKeyMap.Add(belrilioButton4, "4");
            mKeyMap.Add(belrilioButton5, "5");
            mKeyMap.Add(belrilioButton6, "6");
            mKeyMap.Add(belrilioButton7, "7");
            mKeyMap.Add(belrilioButton8, "8");
            mKeyMap.Add(belrilioButton9, "9");
            mKeyMap.Add(belrilioButton10, NumberFormatInfo.CurrentInfo.NumberDecimalSeparator);
            // Besides digits and the separator, the back key sends "\b", C sends "\x18" and OK
            // sends "\n".
            mKeyMap.Add(belrilioButton12, "\b");
            mKeyMap.Add(belrilioButton11, "\x18");
            mKeyMap.Add(belrilioButton13, "\n");
            foreach (KeyValuePair<BelrilioButton, string> pair in mKeyMap)
            {
                pair.Key.Click += OnButtonClick;
            }
        }

        public event KeyPressAction HandleStrCmd;
        private void OnButtonClick(object sender, EventArgs e)
        {
            BelrilioButton btn = (BelrilioButton)sender;
            // Only buttons in mKeyMap subscribe to this handler, so the lookup cannot miss.
            string btnkey = mKeyMap[btn];
            if (HandleStrCmd != null)
            {
                HandleStrCmd(btnkey);
            }
        }
        private Dictionary<BelrilioButton, string> mKeyMap = new Dictionary<BelrilioButton, string>();
        private void belrilioButton_Enter(object sender, EventArgs e)
        {
            // A key that gains focus hands it to OK, which has no Enter handler, so focus settles
            // there.
            belrilioButton13.Focus();
        }

        private void Numpad_Leave(object sender, EventArgs e)
        {
        }
    }
}
