/*
 * Attaches an on-screen keypad popup to a WinForms control. Clicking the control places a
 * PopupForm beside it, kept inside the working area of the control's screen, and shows the keypad
 * there. Key strings from the keypad's HandleStrCmd event, and characters from a thread keyboard
 * hook that exists while the popup is visible, both go through OnKeyPress, OnBackspacePress and
 * OnClearPress. These edit a shadow string, which is written back to the control wrapped in Prefix
 * and Suffix. The text from before the popup opened is saved so that a cancel can restore it, and
 * the hook is removed when the popup hides.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using System.Diagnostics;
using System.Media;

namespace Belrilio.Popup {
    /// <summary>
    /// Keypad must be set before ShowPopup runs, because placement reads its Width and Height and
    /// the popup shows it as Contents.
    /// </summary>
    public class KeyPopupInjector<T> {
        /// <summary>
        /// When false, ShowPopup returns at once, so clicks on the control open nothing.
        /// </summary>
        private bool bShowPopup = true;
        private ContentAlignment mSpawnAlignment = ContentAlignment.MiddleRight;
        /// <summary>
        /// The hook delegate is created once in the constructor and kept in a field, so it stays
        /// reachable for as long as the native hook can call it.
        /// </summary>
        private Win32.HookProc mProc;
        /// <summary>
        /// Created on the first ShowPopup and reused after that, so its event handlers are attached
        /// only once.
        /// </summary>
        private PopupForm mPopup;
        private Control mInject;
        /// <summary>
        /// Handle from SetHook, replaced on each show; CallNextHookEx and UnhookWindowsHookEx both
        /// use it.
        /// </summary>
        private IntPtr mHookId = IntPtr.Zero;
        private UserControl mKeypad;
        /// <summary>
        /// The control's text as it was at the start of the last ShowPopup; OnPopupCancel writes it
        /// back.
        /// </summary>
        private string mRollback = "";
        /// <summary>
        /// The typed part without prefix or suffix; it is reset to mEmpty on each show and by
        /// Clear.
        /// </summary>
        private string mShadow = "";
        /// <summary>
        /// Placeholder the shadow falls back to when it runs out of characters, for example "0";
        /// with an empty string there is no placeholder and every key appends.
        /// </summary>
        private string mEmpty = "";
        private string mPrefix = "";
        private string mSuffix = "";

        public bool UsePopup {
            get { return bShowPopup; }
            set { bShowPopup = value; }
        }

        public ContentAlignment SpawnAlignment {
            get { return mSpawnAlignment; }
            set { mSpawnAlignment = value; }
        }

        public Control Injected {
            get { return mInject; }
        }

        public UserControl Keypad {
            get { return mKeypad; }
            // The value must implement IKeyPopupControl; OnKeyPress is subscribed to its
            // HandleStrCmd, so keypad buttons edit the text the same way physical keys do.
            set {
                mKeypad = value;
                
                if (mKeypad != null) {
                    (mKeypad as IKeyPopupControl).HandleStrCmd +=
                        new KeyPressAction(OnKeyPress);
                }
            }
        }

        public string Empty {
            get { return mEmpty; }
            // Also resets the shadow to the new placeholder, so ShadowText starts from it right
            // away.
            set { mEmpty = value; mShadow = mEmpty; }
        }

        public string Prefix {
            get { return mPrefix; }
            set { mPrefix = value;  }
        }

        public string Suffix {
            get { return mSuffix; }
            set { mSuffix = value; }
        }

        /// <summary>
        /// The text the control should show: with prefix "$", shadow "12" and an empty suffix it is
        /// "$12". Handlers compare it with the control's text to detect edits made elsewhere.
        /// </summary>
        public string ShadowText {
            get { return this.mPrefix + this.mShadow + this.mSuffix; }
        }
        
        /// <summary>
        /// Removes the last shadow character, and a one-character shadow falls back to the
        /// placeholder. With placeholder "0": "12" becomes "1", "1" becomes "0", and "0" stays "0"
        /// because it also has length one. An empty shadow stays empty.
        /// </summary>
        private void OnBackspacePress() {
            // oh dear, there's an inconsistancy between our shadow text
            // and the injected's text
            if (this.ShadowText != mInject.Text) {
                // bring them into line
                mInject.Text = this.ShadowText;
                // This press only brings the control back in line with the shadow; no character is
                // removed.
                return;
            }
            if (mShadow.Length > 1) {
                mShadow = mShadow.Remove(mShadow.Length - 1);
            }
            else if (mShadow.Length == 1) {
                mShadow = mEmpty;
            }
            mInject.Text = this.ShadowText;
        }


        /// <summary>
        /// Resets the shadow to the placeholder. As with backspace, the first press after the
        /// control's text was changed elsewhere only rewrites the control from the shadow.
        /// </summary>
        private void OnClearPress() {
            if (this.ShadowText != mInject.Text) {
                mInject.Text = this.ShadowText;
                return;
            }
            mShadow = mEmpty;
            mInject.Text = this.ShadowText;
        }

        /// <summary>
        /// Dispatches one key string from the keypad or the hook: newline confirms, backspace
        /// deletes, the single character with code 0x18 clears, and anything else is merged into
        /// the shadow before the control is rewritten.
        /// </summary>
        private void OnKeyPress(string key) {
            if (key == "\n") {
                OnOKPress();
                return;
            }
            else if (key == "\b") {
                OnBackspacePress();
                return;
            }
            else if (key == Encoding.ASCII.GetString(new byte[] { 0x18 })) {
                OnClearPress();
                return;
            }
           
            // Typing over the placeholder. With placeholder "0" and shadow "0", key "5" replaces
            // it to give "5". Key "0" matches none of the branches, so repeated placeholder keys
            // leave "0". Once the shadow is "5", key "0" appends to give "50".
            if (mEmpty.Length > 0 && mShadow == mEmpty && key != mEmpty) {
                mShadow = key;
            }
            else if (mEmpty.Length == 0) {
                mShadow = mShadow + key;
            }
            else if ((mEmpty.Length > 0) && (key != mEmpty || mShadow != mEmpty)) {
                mShadow = mShadow + key;
            }
            
            // Written even when no branch changed the shadow, which also resyncs a control whose
            // text was changed elsewhere.
            mInject.Text = this.ShadowText;
        }

        /// <summary>
        /// Wires only Click, plus DropDown for a ComboBox; the popup and the hook are created
        /// later, by ShowPopup and OnPopupShown.
        /// </summary>
        public KeyPopupInjector(Control inject) {
            mProc = new Win32.HookProc(HookCallback);
            mInject = inject;
            mInject.Click += new EventHandler(OnClickInjected);
            
            // handle closeup for ComboBox
            if (this.mInject is ComboBox) {
                (this.mInject as ComboBox).DropDown
                    += new EventHandler(OnDropDownInjected);
            }
        }

        // gets the coordinates of and dimensions of the injected widget
        private Rectangle GetInjectedRectangle() {
            // Uses the window rectangle in screen coordinates so it can be compared with Screen
            // working areas; the control's Bounds would be relative to its parent.
            Win32.RECT wRect;
            Win32.GetWindowRect(new HandleRef(this.mInject, this.mInject.Handle),
                out wRect);

            Rectangle wFrame = new Rectangle(new Point(
                wRect.Left, wRect.Top),
                new Size(wRect.Right - wRect.Left, wRect.Bottom - wRect.Top));
            return wFrame;
        }

        // gets the coordinates of and dimensions of the popup widget
        // we want to pop up with @alignment relative to the injected widget
        private Rectangle GetSpawnRectangle(ContentAlignment alignment) {
            // Size comes from the keypad, and the location comes from GetSpawnLocation for the
            // same alignment.
            Rectangle wPopupRect = new Rectangle(
                this.GetSpawnLocation(alignment),
                new Size(this.mKeypad.Width, this.mKeypad.Height));
            return wPopupRect;
        }

        // convenience function which gets the top left coordinates of the
        // popup window relative to the injected widget
        private Point GetSpawnLocation(ContentAlignment alignment) {
            Win32.RECT wRect;
            Win32.GetWindowRect(new HandleRef(this.mInject, this.mInject.Handle),
                out wRect);

            // Top-left corner of a keypad-sized box beside the control's screen rectangle. Top
            // rows sit above it and Bottom rows below it. Left columns end at its left edge and
            // Right columns start at its right edge. For MiddleRight with the control at left 100,
            // top 200, right 300, height 20, and keypad height 100: Y = 200 + 10 - 50 = 160, X =
            // 300.
            Point wLocation = new Point();
            switch(alignment) {
                case ContentAlignment.TopLeft:
                    wLocation.Y = wRect.Top - this.mKeypad.Height;
                    wLocation.X = wRect.Left - this.mKeypad.Width;
                    break;
                case ContentAlignment.TopCenter:
                    wLocation.Y = wRect.Top - this.mKeypad.Height;
                    // Centers on the control: with left 100, width 200 and keypad width 80, X =
                    // 100 + 100 - 40 = 160.
                    wLocation.X = wRect.Left + this.mInject.Width / 2
                        - this.mKeypad.Width / 2;
                    break;
                case ContentAlignment.TopRight:
                    wLocation.Y = wRect.Top - this.mKeypad.Height;
                    wLocation.X = wRect.Right;
                    break;
                case ContentAlignment.MiddleLeft:
                    wLocation.Y = wRect.Top + this.mInject.Height / 2
                        - this.mKeypad.Height / 2;
                    wLocation.X = wRect.Left - this.mKeypad.Width;
                    break;
                case ContentAlignment.MiddleCenter:
                    wLocation.Y = wRect.Top + this.mInject.Height / 2
                        - this.mKeypad.Height / 2;
                    wLocation.X = wRect.Left + this.mInject.Width / 2
                        - this.mKeypad.Width / 2;
                    break;
                case ContentAlignment.MiddleRight:
                    wLocation.Y = wRect.Top + this.mInject.Height / 2
                        - this.mKeypad.Height / 2;
                    wLocation.X = wRect.Right;
                    break;
                case ContentAlignment.BottomLeft:
                    wLocation.Y = wRect.Bottom;
                    wLocation.X = wRect.Left - this.mKeypad.Width;
                    break;
                case ContentAlignment.BottomCenter:
                    wLocation.Y = wRect.Bottom;
                    wLocation.X = wRect.Left + this.mInject.Width / 2
                        - this.mKeypad.Width / 2;
                    break;
                case ContentAlignment.BottomRight:
                    wLocation.Y = wRect.Bottom;
                    wLocation.X = wRect.Right;
                    break;
            }
            // An alignment outside the nine cases leaves the point at (0,0).
            return wLocation;
        }

        /// <summary>
        /// Hooks the current thread only, with no module handle, using the hook type given by the
        /// constant. The process and module objects are disposed immediately; only the returned
        /// hook handle is kept.
        /// </summary>
        private static IntPtr SetHook(Win32.HookProc proc) {
            Process wProcess = Process.GetCurrentProcess();
            using (wProcess) {
                using (wProcess.MainModule) {
                    return Win32.SetWindowsHookEx(
                        2,
                        proc,
                        IntPtr.Zero,
                        Win32.GetCurrentThreadId());
                }
            }
        }

        /// <summary>
        /// Turns the key code from the hook into a character using the current keyboard state, so
        /// modifier keys held down affect the result. It returns character 0 when ToUnicode reports
        /// no output, and uses only the first character produced.
        /// </summary>
        private char GetCharacter(int iKeyCode, int iFlags) {
            StringBuilder wChar = new StringBuilder(256);
            byte[] vBuffer = new byte[256];
            Win32.GetKeyboardState(vBuffer);
            // win32 call
            int iResult = Win32.ToUnicode((uint)iKeyCode, 0, vBuffer, wChar,
                256, (uint)iFlags);
            if (iResult == 0) {
                return (char)0;
            }
            return wChar.ToString()[0];
        }

        /// <summary>
        /// Callback for the hook set in SetHook. Calls with a negative code, or whose lParam has
        /// its top bit set, go down the chain untouched. Printable characters and backspace enter
        /// the same editing path as keypad strings.
        /// </summary>
        private IntPtr HookCallback(int nCode, IntPtr wParam, IntPtr lParam) {
            int nParam = ((int)lParam);
            bool bHandled = false;

            if (nCode >= 0 && (nParam & 0x80000000) == 0) {
                lock (this) {
                    char c = GetCharacter((int)wParam, (int)lParam);
                    if (!Char.IsControl(c)) {
                        OnKeyPress(c.ToString());
                        bHandled = true;
                    }
                    else {
                        if (c == 0x08) { // backspace
                            OnBackspacePress();
                            bHandled = true;
                        }
                        else if (c == 0x1b) { // escape
                            // Escape is swallowed by returning nonzero, so the field never
                            // receives it. Printable keys and backspace are swallowed too after
                            // being copied into the typed part; other keys reach the field.
                            bHandled = true;
                            mPopup.Cancel();
                        }
                    }
                }
            }

            if (bHandled) {
                return (IntPtr) 1;
            }
            else {
                return Win32.CallNextHookEx(mHookId, nCode, wParam, lParam);
            }
        }

        /// <summary>
        /// Shows the keypad beside the control and moves it when the requested spot leaves the
        /// working area. Returns without effect when UsePopup is false or the popup is already
        /// visible. Rollback text and shadow are reset only when the popup actually shows.
        /// </summary>
        public void ShowPopup() {
            // can't pop up if we're not allowed to
            if (!this.UsePopup) {
                return;
            }

            // initialize the popup
            if (mPopup == null) {
                // Handlers are attached only here, because the same form is reused for every later
                // show.
                mPopup = new PopupForm();
                mPopup.PopupCancel += new EventHandler(OnPopupCancel);
                mPopup.PopupHiding += new System.ComponentModel
                    .CancelEventHandler(OnPopupHiding);
                mPopup.PopupHidden += new EventHandler(OnPopupHidden);
                mPopup.PopupShown += new EventHandler(OnPopupShown);
            }

            // it's already being displayed
            if (mPopup.Visible) {
                return;
            }

            // get injected, spawned, and window client rectangles relative
            // to screen
            Rectangle wFrame = GetInjectedRectangle();
            // Working area of the screen that holds the control, so the popup is kept on that same
            // screen.
            Rectangle wRect = Screen.FromRectangle(wFrame).WorkingArea;
            Rectangle wPopupRect = GetSpawnRectangle(SpawnAlignment);

            // the user-requested spawn point
            Point wLocation = wPopupRect.Location;

            // if out of bounds, then the main problem so far is where
            // exactly it is that it goes out of bounds. there are several
            // cases for different combinations of overflowing.
            //
            // (+,+) +---------+
            //       |         | 
            //     --+ .       |
            //     | | |       |
            //     | | */*     | (-,+)
            //     | | .     --+
            //     --+ |     |  
            //       | |     |  
            //       *-*-----* 
            //         |     |  
            // (+,-) --*     |
            //       |       |
            //       +-------+
            if (wPopupRect.Left < wRect.Left
                    || wPopupRect.Top < wRect.Top
                    || wPopupRect.Right > wRect.Right
                    || wPopupRect.Bottom > wRect.Bottom) {
                /*
                    .----------------------.
                    | .                    |
                    | |                    |
                    | |                    |
                    | |                    |
                    | *                    |
                    | .                    |
                    | |                    |
                    | |                    |
                    | *                    |
                    | .                    |
                    | |                    |
                    .----------------------.
                */
                // can we ever fit the entire popup horrizontally within
                // working rectangle columns
                bool bFitWidth = (wPopupRect.Width < wRect.Width);
                // can we ever fit the entire popup window vertically within
                // the working rectangle row heights
                bool bFitHeight = (wPopupRect.Height < wRect.Height);
                // can we fit it vertically with its bottom edge at client
                // rectangle top edge
                bool bFitAbove = (wPopupRect.Height < wFrame.Top);
                // bottom
                bool bFitBelow = (wPopupRect.Height
                    < (wRect.Height - wFrame.Bottom));
                // left
                bool bFitLeft = (wPopupRect.Width < wFrame.Left);
                // right
                bool bFitRight = (wPopupRect.Width
                    < (wRect.Width - wFrame.Right));

                // Repair runs only for the Top and Bottom rows and for MiddleLeft and MiddleRight.
                // MiddleCenter keeps the requested location even when it overflows.
                if (SpawnAlignment == ContentAlignment.TopCenter
                        || SpawnAlignment == ContentAlignment.TopLeft
                        || SpawnAlignment == ContentAlignment.TopRight
                        || SpawnAlignment == ContentAlignment.BottomCenter
                        || SpawnAlignment == ContentAlignment.BottomLeft
                        || SpawnAlignment == ContentAlignment.BottomRight) {
                    int wNewX = 0;
                    int wNewY = 0;
                    
                    // 1. can't align to bottom as is, try to place in 0,-
                    // or +,- depending on where it overflows and what
                    // its chances of fitting in the bottom area in its current
                    // alignment are
                    if (wPopupRect.Left < wRect.Left && bFitWidth) {
                        wNewX = 0;
                    }
                    else if (wPopupRect.Right > wRect.Right && bFitWidth) {
                        // Shifts left by the overflow. For a working area 1024 wide starting at x
                        // 0, a popup at X 900 with its right edge at 1100 moves to 900 - 76 = 824
                        // and ends at 1024.
                        wNewX = wLocation.X - (wPopupRect.Right - wRect.Width);
                    }
                    // fit it somewhere in the middle
                    else {
                        // Reached when the popup overflows only vertically, or is too wide to fit;
                        // X becomes (working width - popup width) / 2.
                        wNewX = (wRect.Width - wPopupRect.Width) / 2;
                    }

                    // find a place for it in the bottom
                    wNewY = wFrame.Top > (wRect.Height - wFrame.Bottom)
                        ? 0 : wRect.Height - wPopupRect.Height;


                    // 2. if there is no way it fits, then try to put it at
                    // another place that it might, flip y if needed
                    if (SpawnAlignment == ContentAlignment.TopCenter
                            || SpawnAlignment == ContentAlignment.TopLeft
                            || SpawnAlignment == ContentAlignment.TopRight) {
                        // Prefers the requested row when its side has room, and otherwise flips to
                        // the other side. If neither side fits, the Y chosen above stays: 0 when
                        // there is more room above the control than below, and otherwise the
                        // popup's bottom at the working-area height.
                        if (bFitAbove) {
                            wNewY = wLocation.Y;
                        }
                        else if (bFitBelow) {
                            // Only the Y of the BottomCenter spot is used; the X from the first
                            // step is kept.
                            wNewY = GetSpawnLocation(
                                ContentAlignment.BottomCenter).Y;
                        }
                    }
                    else {
                        if (bFitBelow) {
                            wNewY = wLocation.Y;
                        }
                        else if (bFitAbove) {
                            wNewY = GetSpawnLocation(
                                ContentAlignment.TopCenter).Y;
                        }
                    }

                    wLocation = new Point(wNewX, wNewY);
                }
                // MIDDLE
                /*
                    (-,-) .----------------------. (+,-)
                          | .                    | 
                       ---* .                    | 
                       |  | |                    | 
                       ---* *                    |
                       |  | .                    |
                    -------+ |                    |
                       |  | |                Left|
                       ---* *                    |
                       |  | .                    |
                       ---* .                    |
                          | |                    |
                    (-,+) .----------------------. (+,+)
                */
                else if (SpawnAlignment == ContentAlignment.MiddleRight
                        || SpawnAlignment == ContentAlignment.MiddleLeft) {
                    // Flips to the opposite side only when the requested side lacks room, the
                    // other side has room, and the popup already fits vertically; otherwise both
                    // coordinates are recomputed below.
                    if ((SpawnAlignment == ContentAlignment.MiddleRight
                                && !bFitRight)
                            && bFitLeft
                            && wPopupRect.Top >= wRect.Top
                            && wPopupRect.Bottom <= wRect.Bottom) {
                        wLocation =
                            GetSpawnLocation(ContentAlignment.MiddleLeft);
                    }
                    else if ((SpawnAlignment == ContentAlignment.MiddleLeft
                                && !bFitLeft)
                            && bFitRight
                            && wPopupRect.Top >= wRect.Top
                            && wPopupRect.Bottom <= wRect.Bottom) {
                        wLocation =
                            GetSpawnLocation(ContentAlignment.MiddleRight);
                    }
                    else {
                        int wNewX = 0;
                        int wNewY = 0;
                        
                        // if it fits in the middle in the y region, move it
                        // to the middle if it overflows above or below.
                        // if it doesn't fit either way, just attempt to put
                        // it in the middle if it already fits horrizontally
                        // and try to fit it vertically in the individual
                        // dimension.
                        if (wPopupRect.Top < wRect.Top && bFitHeight) {
                            wNewY = 0;
                        }
                        else if (wPopupRect.Bottom > wRect.Bottom
                                && bFitHeight) {
                            // Lifts the popup by its overflow below, mirroring the horizontal
                            // shift used for the Top and Bottom rows.
                            wNewY = wLocation.Y - (wPopupRect.Bottom
                                - wRect.Height);
                        }
                        else {
                            wNewY = (wRect.Height - wPopupRect.Height) / 2;
                        }

                        // fit the right edge
                        wNewX = wFrame.Left > (wRect.Width - wFrame.Right)
                            ? 0 : wRect.Width - wPopupRect.Width;

                        // The requested side wins if it has room, then the opposite side. With
                        // neither, X stays at 0 or flush right, whichever side of the control is
                        // wider.
                        if (SpawnAlignment == ContentAlignment.MiddleRight) {
                            if (bFitRight) {
                                wNewX = wLocation.X;
                            }
                            else if (bFitLeft) {
                                wNewX = GetSpawnLocation(
                                    ContentAlignment.MiddleLeft).X;
                            }
                        }
                        else {
                            if (bFitLeft) {
                                wNewX = wLocation.X;
                            }
                            else if (bFitRight) {
                                wNewX = GetSpawnLocation(
                                    ContentAlignment.MiddleRight).X;
                            }
                        }
                        wLocation = new Point(wNewX, wNewY);
                    }
                }
            }

            // Captured before showing so a cancel can restore the earlier text. The shadow
            // restarts from the placeholder, so the first key replaces the existing text rather
            // than extending it.
            mRollback = this.mInject.Text;
            mShadow = mEmpty;
            // move it, show it, and events will be handled by the popup
            mPopup.Location = wLocation;
            mPopup.Contents = mKeypad;
            // The keyboard hook is installed in OnPopupShown, not here.
            mPopup.Show();
        }

        
        
        // handle popup cancel
        private void OnPopupCancel(object sender, EventArgs e) {
            // Restores the control's text from before ShowPopup; the shadow is reset on the next
            // show, not here.
            this.mInject.Text = mRollback;
        }

        // handle popup hiding
        private void OnPopupHiding(object sender,
                System.ComponentModel.CancelEventArgs e) {
            // fine
            if (mInject.Text == this.ShadowText) {
                // Beeps only when the text matches the shadow and another handler has already
                // cancelled the hide; this handler never sets Cancel itself.
                if (e.Cancel) {
                    SystemSounds.Beep.Play();
                }
                return;
            }
        }

        private void OnPopupShowing(object sender, EventArgs e) {
        }

        // install the keyboard hook while the popup is shown
        private void OnPopupShown(object sender, EventArgs e) {
            // The handle is overwritten on each show, so each show has to be paired with a hide
            // that unhooks it.
            mHookId = KeyPopupInjector<T>.SetHook(mProc);
        }

        private void OnPopupHidden(object sender, EventArgs e) {
            // Removes the hook, so once the popup is gone keys reach the control without passing
            // through HookCallback.
            Win32.UnhookWindowsHookEx(mHookId);
        }

        private void OnEnterInjected(object sender, EventArgs e) {
            this.ShowPopup();
        }
        
        /// <summary>
        /// Opens the popup only for an enabled control that is not a read-only TextBox. For a
        /// ComboBox, it opens only when the style is DropDown and the list is not already open.
        /// </summary>
        private void OnClickInjected(object sender, EventArgs e) {
            // can't pop up no more if we've been disabled
            if (mInject == null || !mInject.Enabled) {
                return;
            }
            // don't let user pop up if readonly
            if (mInject is TextBox && (mInject as TextBox).ReadOnly) {
                return;
            }
            // may not pop up if combobox may not toggle open
            if (mInject is ComboBox) {
                if ((mInject as ComboBox).DroppedDown ||
                        (mInject as ComboBox).DropDownStyle !=
                        ComboBoxStyle.DropDown) {
                    return;
                }
            }
            ShowPopup();
        }

        // handle combo box dropdown
        private void OnDropDownInjected(object sender, EventArgs e) {
            // easiest way to hack this without installing hooks
            if (mPopup != null) {
                // Opening the combo list hides the popup so the two never show together; mPopup is
                // null until the first ShowPopup.
                OnCancelPress();
            }
        }

        private void OnOKPress() {
            // Confirming only hides the popup; each key has already been written to the control,
            // so nothing else needs to be saved.
            mPopup.Hide();
        }

        private void OnCancelPress() {
            // Hides without restoring text; only the popup's own PopupCancel event triggers the
            // rollback.
            this.mPopup.Hide();
        }
    }
}
