using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace Belrilio.Popup {
    /// <summary>
    /// Attaches a popup keyboard to one TextBox, ComboBox or other control. The keyboard edits its
    /// own copy of the text, and that copy is written back only when the keyboard raises Accept. T
    /// is not used by any member shown here.
    /// </summary>
    public class KeyboardPopupInjector<T> {
        private bool mEnabled = true;
        private bool mHideSelection;
        private ContentAlignment mSpawnAlignment = ContentAlignment.MiddleRight;
        private PopupForm mPopup;
        private Control mInject;
        private UserControl mKeypad;

        public bool Enabled {
            get { return mEnabled; }
            set { mEnabled = value; }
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
            set {
                // The field is assigned before the interface check, so a rejected control is still
                // stored when the exception is thrown.
                mKeypad = value;
                if (value != null) {
                    // make sure that we really have a normal keyboard
                    IKeyboardPopupControl keyboard = mKeypad as
                        IKeyboardPopupControl;
                    if (keyboard == null) {
                        throw new Exception(
                            "keypad needs to implement IKeyboardPopupControl");
                    }

                    // Each assignment adds another Accept handler. Assigning the same keypad twice
                    // makes keyboard_Accept run twice per accept.
                    keyboard.Accept += new EventHandler(keyboard_Accept);
                }
            }
        }

        /// <summary>
        /// inject must be non-null, because it is dereferenced straight away. No handler is ever
        /// removed, so the injector stays subscribed for the life of the control.
        /// </summary>
        public KeyboardPopupInjector(Control inject) {
            mInject = inject;
            mInject.Click += new EventHandler(OnClickInjected);

            // handle closeup for ComboBox
            if (mInject is ComboBox) {
                (mInject as ComboBox).DropDown
                    += new EventHandler(OnDropDownInjected);
            }
        }

        // gets the coordinates of and dimensions of the injected widget
        private Rectangle GetInjectedRectangle() {
            // Reading Handle creates the window handle if it does not exist yet. The rectangle
            // comes back in screen coordinates, which is the same space as
            // SystemInformation.WorkingArea.
            Win32.RECT wRect;
            Win32.GetWindowRect(new HandleRef(mInject, mInject.Handle),
                out wRect);

            Rectangle wFrame = new Rectangle(new Point(
                wRect.Left, wRect.Top),
                new Size(wRect.Right - wRect.Left, wRect.Bottom - wRect.Top));
            return wFrame;
        }

        // gets the coordinates of and dimensions of the popup widget
        // we want to pop up with @alignment relative to the injected widget
        private Rectangle GetSpawnRectangle(ContentAlignment alignment) {
            // The size always comes from the keypad and never from the popup form. Any border or
            // padding the form adds is not counted in the overflow checks.
            Rectangle wPopupRect = new Rectangle(
                GetSpawnLocation(alignment),
                new Size(mKeypad.Width, mKeypad.Height));
            return wPopupRect;
        }

        // convenience function which gets the top left coordinates of the
        // popup window relative to the injected widget
        private Point GetSpawnLocation(ContentAlignment alignment) {
            // Mixes screen edges from GetWindowRect with the control's own Width and Height. For
            // MiddleRight, a field at (100,200) sized 80x20 with a 300x240 keypad gives X = 180
            // and Y = 200 + 10 - 120 = 90. An alignment not listed here leaves the point at (0,0).
            Win32.RECT wRect;
            Win32.GetWindowRect(new HandleRef(mInject, mInject.Handle),
                out wRect);

            Point wLocation = new Point();
            switch (alignment) {
                case ContentAlignment.TopLeft:
                    wLocation.Y = wRect.Top - mKeypad.Height;
                    wLocation.X = wRect.Left - mKeypad.Width;
                    break;
                case ContentAlignment.TopCenter:
                    wLocation.Y = wRect.Top - mKeypad.Height;
                    wLocation.X = wRect.Left + mInject.Width / 2
                        - mKeypad.Width / 2;
                    break;
                case ContentAlignment.TopRight:
                    wLocation.Y = wRect.Top - mKeypad.Height;
                    wLocation.X = wRect.Right;
                    break;
                case ContentAlignment.MiddleLeft:
                    wLocation.Y = wRect.Top + mInject.Height / 2
                        - mKeypad.Height / 2;
                    wLocation.X = wRect.Left - mKeypad.Width;
                    break;
                case ContentAlignment.MiddleCenter:
                    wLocation.Y = wRect.Top + mInject.Height / 2
                        - mKeypad.Height / 2;
                    wLocation.X = wRect.Left + mInject.Width / 2
                        - mKeypad.Width / 2;
                    break;
                case ContentAlignment.MiddleRight:
                    wLocation.Y = wRect.Top + mInject.Height / 2
                        - mKeypad.Height / 2;
                    wLocation.X = wRect.Right;
                    break;
                case ContentAlignment.BottomLeft:
                    wLocation.Y = wRect.Bottom;
                    wLocation.X = wRect.Left - mKeypad.Width;
                    break;
                case ContentAlignment.BottomCenter:
                    wLocation.Y = wRect.Bottom;
                    wLocation.X = wRect.Left + mInject.Width / 2
                        - mKeypad.Width / 2;
                    break;
                case ContentAlignment.BottomRight:
                    wLocation.Y = wRect.Bottom;
                    wLocation.X = wRect.Right;
                    break;
            }
            return wLocation;
        }

        /// <summary>
        /// Places the keypad at SpawnAlignment and shifts or flips it when it would leave the
        /// working area. A null Keypad throws here when the spawn rectangle is built.
        /// </summary>
        public void ShowPopup() {
            // can't pop up if we're not enabled
            if (!Enabled) {
                return;
            }

            // initialize the popup
            if (mPopup == null) {
                // The form and its handlers are created once and reused for every later show, so
                // the handlers are never added twice.
                mPopup = new PopupForm();
                mPopup.PopupCancel += new EventHandler(OnPopupCancel);
                mPopup.PopupHiding += new System.ComponentModel
                    .CancelEventHandler(OnPopupHiding);
                mPopup.PopupHidden += new EventHandler(OnPopupHidden);
                mPopup.PopupShown += new EventHandler(OnPopupShown);
            }

            // it's already being displayed
            if (mPopup.Visible) {
                // A second tap while the popup is open does nothing. It neither moves the popup
                // nor reloads the text.
                return;
            }

            // get injected, spawned, and window client rectangles relative
            // to screen
            Rectangle wFrame = GetInjectedRectangle();
            // WorkingArea is the screen holding the injected field, minus the taskbar.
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

                // Top and Bottom alignments go through this branch. MiddleCenter matches neither
                // branch, so on overflow it keeps the requested location unchanged.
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
                        // This uses 0 and not wRect.Left, so the X is measured from the screen
                        // origin.
                        wNewX = 0;
                    }
                    else if (wPopupRect.Right > wRect.Right && bFitWidth) {
                        // Pulls the popup back by the amount it overflows. With a working width of
                        // 1024 and the popup at X 800 with right edge 1100, the new X is 800 - 76
                        // = 724.
                        wNewX = wLocation.X - (wPopupRect.Right - wRect.Width);
                    }
                    // fit it somewhere in the middle
                    else {
                        // This branch is reached when the popup is wider than the working area or
                        // does not overflow sideways. It is centred, and in the first case X goes
                        // negative.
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
                        // The requested side wins when it has room. Otherwise the popup flips to
                        // the opposite side of the field. If neither side has room, the fallback Y
                        // above is kept.
                        if (bFitAbove) {
                            wNewY = wLocation.Y;
                        }
                        else if (bFitBelow) {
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

                    // X is the clamped value and never the side-anchored one. A Top or Bottom
                    // popup can therefore end up no longer centred on the field.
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
                    // This flips to the other side only when the requested side lacks room, the
                    // other side has room, and the popup already fits vertically. A pure sideways
                    // overflow is solved by mirroring.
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
                        // This branch is reached when mirroring alone cannot help. It handles
                        // vertical overflow, or the case where neither side has room.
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
                            // This is the vertical counterpart of the right-edge pull-back. With a
                            // working height of 768 and the popup at Y 600 with bottom edge 840,
                            // the new Y is 600 - 72 = 528.
                            wNewY = wLocation.Y - (wPopupRect.Bottom
                                - wRect.Height);
                        }
                        else {
                            wNewY = (wRect.Height - wPopupRect.Height) / 2;
                        }

                        // fit the right edge
                        wNewX = wFrame.Left > (wRect.Width - wFrame.Right)
                            ? 0 : wRect.Width - wPopupRect.Width;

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

            // move it, show it, and events will be handled by the popup
            mPopup.Location = wLocation;
            mPopup.Contents = mKeypad;
            mPopup.Show();
        }

        // handle keypad accept
        private void keyboard_Accept(object sender, EventArgs e) {
            // can't update no more if we've been disabled
            if (mInject == null || !mInject.Enabled) {
                return;
            }
            // can't type into readonly textboxes
            if (mInject is TextBox && (mInject as TextBox).ReadOnly) {
                return;
            }

            // make sure that we really have a normal keyboard
            IKeyboardPopupControl keyboard = Keypad as
                IKeyboardPopupControl;
            if (keyboard == null) {
                return;
            }

            // (1) injected widget
            mInject.Text = keyboard.InjectText;
            // (2 & 3) injected text boxes need to highlight the
            // selection
            if (mInject is TextBox) {
                (mInject as TextBox).SelectionStart =
                    keyboard.InjectSelectStart;
                (mInject as TextBox).SelectionLength =
                    keyboard.InjectSelectLength;
            }
            // (2 & 3) combo boxes also need to highlight the
            // selection
            else if (mInject is ComboBox && !mInject.IsDisposed) {
                (mInject as ComboBox).SelectionStart =
                    keyboard.InjectSelectStart;
                (mInject as ComboBox).SelectionLength =
                    keyboard.InjectSelectLength;
            }
            // hide the popup
            mPopup.Hide();
        }
        
        // handle popup cancel
        private void OnPopupCancel(object sender, EventArgs e) {
        }

        // handle popup hiding
        private void OnPopupHiding(object sender,
                System.ComponentModel.CancelEventArgs e) {
        }

        // hand the injected widget's text and selection to the keyboard
        private void OnPopupShown(object sender, EventArgs e) {
            // can't update anymore if we're disabled
            if (mInject == null || !mInject.Enabled) {
                return;
            }

            // make sure that we really have a normal keyboard
            IKeyboardPopupControl keyboard = Keypad
                as IKeyboardPopupControl;
            if (keyboard == null) {
                return;
            }

            // (1) inject widget
            keyboard.InjectText = mInject.Text;
            // (2 & 3) injected textbox need to grab the
            // selection and keep it visible
            if (mInject is TextBox) {
                // The setting is saved so OnPopupHidden can restore it. Forcing HideSelection off
                // keeps the highlighted range visible while focus is on the popup.
                mHideSelection = (mInject as TextBox).HideSelection;
                keyboard.InjectSelectStart = (mInject as TextBox).SelectionStart;
                keyboard.InjectSelectLength = (mInject as TextBox).SelectionLength;
                (mInject as TextBox).HideSelection = false;
            }
            // (2 & 3) injected combobox also need to grab the
            // selection
            else if (mInject is ComboBox) {
                keyboard.InjectSelectStart = (mInject as ComboBox).SelectionStart;
                keyboard.InjectSelectLength = (mInject as ComboBox).SelectionLength;
            }
            else {
                // Controls that are neither TextBox nor ComboBox have no selection, so the
                // keyboard starts with an empty range at position 0.
                keyboard.InjectSelectStart = 0;
                keyboard.InjectSelectLength = 0;
            }
        }

        /// <summary>
        /// This runs on every hide, including a cancel. mHideSelection holds the value saved by the
        /// last OnPopupShown.
        /// </summary>
        private void OnPopupHidden(object sender, EventArgs e) {
            if (mInject is TextBox) {
                (mInject as TextBox).HideSelection = mHideSelection;
            }
        }

        /// <summary>
        /// A tap opens the popup only for an enabled, writable field. A ComboBox also has to be an
        /// editable DropDown whose list is closed.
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
                // DropDownList and Simple styles are excluded, as is a list that is already open.
                // This keeps the popup and the list from showing at the same time.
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
        }
    }
}
