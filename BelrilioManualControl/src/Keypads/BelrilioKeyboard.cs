/*
 * On-screen keyboard drawn as a grid of square keys, each KeySize pixels across, below a multiline
 * edit box. Every key is a button whose Tag holds what it types or a command word. One click
 * handler sends ok, shift, line break and backspace to their own actions and inserts any other Tag
 * at the selection. Shift applies to the next character only.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Belrilio.Controls;
using Belrilio.Popup;

namespace Belrilio.ManualControl.Keypads
{
    /// <summary>
    /// On-screen keyboard for text fields. It edits its own copy of the field's text and
    /// selection (InjectText, InjectSelectStart, InjectSelectLength), and raises Accept on OK (or
    /// on Enter when AcceptOnEnter is set) so the injector writes the copy back.
    /// </summary>
    public class BelrilioKeyboard : UserControl, IKeyboardPopupControl
    {
        /// <summary>
        /// Each string is one row of keys; the first row's length, 11, sets the width of the
        /// keyboard and of the edit box.
        /// </summary>
        private static readonly string[] Rows = { "1234567890-", "qwertyuiop/", "asdfghjkl:@", "zxcvbnm,._" };
        private const int KeySize = 44;

        private TextBox textEdit = new TextBox();
        /// <summary>
        /// Shift is cleared by the next typed character, not by OK, Enter or backspace.
        /// </summary>
        private bool shift;

        public event EventHandler Accept;

        /// <summary>
        /// Enter accepts the text; otherwise Enter types a line break.
        /// </summary>
        public bool AcceptOnEnter { get; set; }

        /// <summary>
        /// After accepting, an Enter key press is sent to the field that has the focus.
        /// </summary>
        public bool SendEnterOnAccept { get; set; }

        public BelrilioKeyboard()
        {
            Font = new Font("Microsoft Sans Serif", 12F);
            // 11 keys of 44 pixels give a 484-pixel-wide edit box in the band above the first key
            // row.
            textEdit.SetBounds(2, 2, Rows[0].Length * KeySize, KeySize - 4);
            textEdit.Multiline = true;
            Controls.Add(textEdit);
            for (int row = 0; row < Rows.Length; row++)
            {
                for (int col = 0; col < Rows[row].Length; col++)
                    AddKey(Rows[row][col].ToString(), Rows[row][col].ToString(), col * KeySize, row, 1);
            }
            // The bottom row follows the character rows. Shift takes 2 units, space 4, backspace
            // 2, Enter 2 and OK 1, 11 in all, the same width as a character row.
            int last = Rows.Length;
            AddKey("Shift", "shift", 0, last, 2);
            AddKey(" ", " ", 2 * KeySize, last, 4);
            AddKey("←", "\b", 6 * KeySize, last, 2);
            AddKey("Enter", "\n", 8 * KeySize, last, 2);
            AddKey("OK", "ok", 10 * KeySize, last, 1);
            // Width 11 × 44 + 4 = 488. Height covers the edit band, four character rows and the
            // bottom row: 6 × 44 + 4 = 268.
            Size = new Size(Rows[0].Length * KeySize + 4, (Rows.Length + 2) * KeySize + 4);
            Translate.TranslateControls(this);
        }

        public string InjectText
        {
            get { return textEdit.Text; }
            set { textEdit.Text = value; }
        }

        public int InjectSelectStart
        {
            get { return textEdit.SelectionStart; }
            set { textEdit.SelectionStart = value; }
        }

        public int InjectSelectLength
        {
            get { return textEdit.SelectionLength; }
            set { textEdit.SelectionLength = value; }
        }

        private void AddKey(string text, string key, int left, int row, int width)
        {
            BelrilioButton button = new BelrilioButton();
            button.Text = text;
            button.Tag = key;
            button.BorderColor = Color.Black;
            button.RoundCorners = Corners.All;
            // Row r is drawn at (r + 1) × KeySize, below the edit band. Taking 2 pixels off each
            // size leaves a gap between keys.
            button.SetBounds(2 + left, 2 + (row + 1) * KeySize, width * KeySize - 2, KeySize - 2);
            button.Click += OnKeyClick;
            Controls.Add(button);
        }

        private void OnKeyClick(object sender, EventArgs e)
        {
            // The handler reads the Tag, not the caption, so translated or changed captions do not
            // alter what a key types.
            string key = (string)((Control)sender).Tag;
            switch (key)
            {
                case "shift":
                    shift = !shift;
                    return;
                case "ok":
                    OnAccept();
                    return;
                case "\n":
                    if (AcceptOnEnter)
                        OnAccept();
                    else
                        textEdit.SelectedText = Environment.NewLine;
                    return;
                case "\b":
                    // With nothing selected, the character before the caret is selected and then
                    // cleared: "abc" with the caret at 3 becomes "ab". At position 0 nothing is
                    // removed.
                    if (textEdit.SelectionLength == 0 && textEdit.SelectionStart > 0)
                        textEdit.Select(textEdit.SelectionStart - 1, 1);
                    textEdit.SelectedText = "";
                    return;
            }
            // Upper-casing changes only letters, so a shifted digit or symbol types as itself but
            // still uses up the shift.
            textEdit.SelectedText = shift ? key.ToUpperInvariant() : key;
            shift = false;
        }

        private void OnAccept()
        {
            // Accept is raised before the Enter key press is queued, so the injector has written
            // the text back by the time the press arrives.
            Accept?.Invoke(this, EventArgs.Empty);
            if (SendEnterOnAccept)
                SendKeys.Send("{ENTER}");
        }
    }
}
