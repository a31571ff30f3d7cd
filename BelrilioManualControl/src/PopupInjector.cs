/*
 * Attaches on-screen numeric keypads and keyboards to text boxes, rich text boxes and combo boxes.
 * Each Inject method only subscribes to the control's HandleCreated event, and only outside the
 * designer. When the handle appears, a handler builds a popup injector, configures it, stores it
 * in one of two static lists and hooks HandleDestroyed so that Remove drops it again. A user
 * setting read at type initialization gives the initial popup state, and the KeypadsChanged event
 * later pushes each new value to every registered injector. Activate finds a control in both lists
 * and shows its popup.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Belrilio.Popup;
using Belrilio.Controls;

using Jalrera.Settings;
using System.ComponentModel;
using System.Drawing;
using Belrilio.ManualControl.Settings;
using Belrilio.ManualControl.Keypads;

namespace Belrilio.ManualControl
{
    static class PopupInjector
    {

        #region Members ****************************************************************************

        /// <summary>
        /// Numpad injectors: one is added each time a wired control's handle is created, and
        /// entries leave only through Remove.
        /// </summary>
        private static List<KeyPopupInjector<Control>> kpiList = new List<KeyPopupInjector<Control>>();
        private static List<KeyboardPopupInjector<Control>> keyboardpiList = new List<KeyboardPopupInjector<Control>>();

        /// <summary>
        /// Read once during type initialization, with "True" as the default when no value is
        /// stored. bool.Parse throws if the stored text is not true or false.
        /// </summary>
        private static bool bUsePopup = bool.Parse(SettingsManager.UserSettings.Get("General", "Keypads", "True"));

        #endregion


        #region Constructors ***********************************************************************

        static PopupInjector()
        {
            // The static constructor runs before the class is first used, so this subscription
            // exists before any injector is created. It is never removed.
            Settings.Settings.KeypadsChanged += new EventHandler<BoolEventArgs>(Settings_KeypadsChangedChanged);
        }

        #endregion


        #region Eventhandling **********************************************************************

        private static void Settings_KeypadsChangedChanged(object sender, BoolEventArgs e)
        {
            // Stored as well as pushed out, so that injectors created after the toggle start with
            // the new value.
            bUsePopup = e.value;

            foreach (KeyPopupInjector<Control> kpi in kpiList)
            {
                kpi.UsePopup = bUsePopup;
            }

            foreach (KeyboardPopupInjector<Control> keyboardpi in keyboardpiList)
            {
                // Keyboard injectors carry the same setting through Enabled rather than UsePopup.
                keyboardpi.Enabled = bUsePopup;
            }
        }

        #endregion


        #region Methods (public) *******************************************************************

        public static void InjectNumpad(TextBox tb, string empty = "", ContentAlignment alignment = ContentAlignment.MiddleRight)
        {
            // In the designer no handler is attached, so controls on the design surface never get
            // a popup.
            if (LicenseManager.UsageMode != LicenseUsageMode.Designtime)
            {
                // Setup waits for HandleCreated. If a handle is destroyed and recreated, Remove
                // first drops the old injector, and this handler then builds a fresh one.
                tb.HandleCreated += (sender, e) => NumpadTextBoxHandleCreated(sender, e, empty, alignment);
            }
        }


        // OnHandleCreated
        private static void NumpadTextBoxHandleCreated(object sender, EventArgs e, string empty, ContentAlignment alignment)
        {
            var tb = sender as TextBox;
            var kpi = new KeyPopupInjector<Control>(tb);

            // A FineCourseEdit gets a keypad built around that control instance. Any other TextBox
            // gets the plain numpad.
            if (tb is Belrilio.Controls.FineCourseEdit)
            {
                kpi.Keypad = new Keypads.NumpadFineCoarse(tb as FineCourseEdit);
            }
            else
            {
                kpi.Keypad = new Keypads.Numpad();
            }

            kpi.Empty = empty;
            kpi.SpawnAlignment = alignment;

            // Copies the current setting, so a box created after a toggle honours it.
            kpi.UsePopup = bUsePopup;

            // A new subscription is added on each handle creation. Remove takes it off again when
            // the entry is dropped.
            tb.HandleDestroyed += new EventHandler(OnHandleDestroyed);
            kpiList.Add(kpi);
        }


        public static void InjectNumpadExtended(TextBox tb, string empty = "", ContentAlignment alignment = ContentAlignment.MiddleRight)
        {
            if (LicenseManager.UsageMode != LicenseUsageMode.Designtime)
            {
                tb.HandleCreated += (sender, e) => NumpadExtendedTextBoxHandleCreated(sender, e, empty, alignment);
            }
        }

        /// <summary>
        /// Mirrors NumpadTextBoxHandleCreated but uses the extended keypad variants. The lambda
        /// always passes both optional arguments.
        /// </summary>
        private static void NumpadExtendedTextBoxHandleCreated(object sender, EventArgs e, string empty = "", ContentAlignment alignment = ContentAlignment.MiddleRight)
        {
            TextBox tb = sender as TextBox;
            KeyPopupInjector<Control> kpi = new KeyPopupInjector<Control>(tb);

            if (tb is Belrilio.Controls.FineCourseEdit)
            {
                kpi.Keypad = new Keypads.NumpadExtendedFineCoarse(tb as FineCourseEdit);
            }
            else
            {
                kpi.Keypad = new Keypads.NumpadExtended();
            }

            kpi.Empty = empty;
            kpi.SpawnAlignment = alignment;

            kpi.UsePopup = bUsePopup;

            tb.HandleDestroyed += new EventHandler(OnHandleDestroyed);
            kpiList.Add(kpi);
        }


        #region DestroyHandling ********************************************************************

        /// <summary>
        /// Event handler for OnHandleDestroyed
        /// </summary>
        private static void OnHandleDestroyed(object sender, EventArgs e)
        {
            Remove(sender as Control);
        }


        /// <summary>
        /// Drops every entry for c from both lists. When the lists are empty, the predicates never
        /// run. The unsubscribe works with a fresh delegate because delegates over the same static
        /// method compare equal. Unsubscribing more times than subscribed leaves the event
        /// unchanged.
        /// </summary>
        public static void Remove(Control c)
        {
            kpiList.RemoveAll(delegate(KeyPopupInjector<Control> k)
            {
                if (c.Equals(k.Injected))
                {
                    c.HandleDestroyed -= new EventHandler(OnHandleDestroyed);
                    return true;
                }
                return false;
            }
            );

            keyboardpiList.RemoveAll(delegate(KeyboardPopupInjector<Control> kb)
            {
                if (c.Equals(kb.Injected))
                {
                    c.HandleDestroyed -= new EventHandler(OnHandleDestroyed);
                    return true;
                }
                return false;
            }
            );
        }

        #endregion



        #region Keyboards

        public static void InjectKeyboard(TextBox tb, ContentAlignment alignment = ContentAlignment.BottomCenter, bool enterOnAccept = false)
        {
            if (LicenseManager.UsageMode != LicenseUsageMode.Designtime)
            {
                tb.HandleCreated += (sender, e) => KeyboardTextBoxHandleCreated(sender, e, alignment, enterOnAccept);
            }
        }


        // OnHandleCreated
        private static void KeyboardTextBoxHandleCreated(object sender, EventArgs e, ContentAlignment alignment, bool enterOnAccept)
        {
            var tb = sender as TextBox;
            var kbi = new BelrilioKeyboard();
            // A multiline box keeps Enter for new lines, so only a single-line box accepts on
            // Enter.
            kbi.AcceptOnEnter = !tb.Multiline;
            kbi.SendEnterOnAccept = enterOnAccept;
            var kpi = new KeyboardPopupInjector<Control>(tb);
            kpi.Keypad = kbi;
            kpi.SpawnAlignment = alignment;
            kpi.Enabled = bUsePopup;

            tb.HandleDestroyed += new EventHandler(OnHandleDestroyed);
            keyboardpiList.Add(kpi);
        }


        /// <summary>
        /// RichTextBox overload with the same defaults and flow as the TextBox one.
        /// </summary>
        public static void InjectKeyboard(RichTextBox tb, ContentAlignment alignment = ContentAlignment.BottomCenter, bool enterOnAccept = false)
        {
            if (LicenseManager.UsageMode != LicenseUsageMode.Designtime)
            {
                tb.HandleCreated += (sender, e) => KeyboardRichTextBoxHandleCreated(sender, e, alignment, enterOnAccept);
            }
        }

        // OnHandleCreated
        private static void KeyboardRichTextBoxHandleCreated(object sender, EventArgs e, ContentAlignment alignment, bool enterOnAccept)
        {
            var tb = sender as RichTextBox;
            var kbi = new BelrilioKeyboard();
            kbi.AcceptOnEnter = !tb.Multiline;
            kbi.SendEnterOnAccept = enterOnAccept;
            var kpi = new KeyboardPopupInjector<Control>(tb);
            kpi.Keypad = kbi;
            kpi.SpawnAlignment = alignment;
            kpi.Enabled = bUsePopup;

            tb.HandleDestroyed += new EventHandler(OnHandleDestroyed);
            keyboardpiList.Add(kpi);
        }


        public static void InjectKeyboard(ComboBox tb, ContentAlignment alignment = ContentAlignment.BottomCenter, bool enterOnAccept = false)
        {
            if (LicenseManager.UsageMode != LicenseUsageMode.Designtime)
            {
                tb.HandleCreated += (sender, e) => KeyboardComboBoxHandleCreated(sender, e, alignment, enterOnAccept);
            }
        }


        // OnHandleCreated
        private static void KeyboardComboBoxHandleCreated(object sender, EventArgs e, ContentAlignment alignment, bool enterOnAccept)
        {
            var tb = sender as ComboBox;
            BelrilioKeyboard kbi = new BelrilioKeyboard();
            // ComboBox has no Multiline property, so Enter always accepts here.
            kbi.AcceptOnEnter = true;
            kbi.SendEnterOnAccept = enterOnAccept;
            var kpi = new KeyboardPopupInjector<Control>(tb);
            kpi.Keypad = kbi;
            kpi.SpawnAlignment = alignment;
            kpi.Enabled = bUsePopup;

            tb.HandleDestroyed += new EventHandler(OnHandleDestroyed);
            keyboardpiList.Add(kpi);
        }

        #endregion

        #endregion



        #region Methods (internal) *****************************************************************

        /// <summary>
        /// Shows the popup of the first matching injector in each list. A control found in neither
        /// list gets nothing. A control registered in both lists gets both popups.
        /// </summary>
        internal static void Activate(Control c)
        {
            foreach (var kpi in kpiList)
            {
                if (c.Equals(kpi.Injected))
                {
                    kpi.ShowPopup();
                    // Stops at the first match, so if the same control appears more than once,
                    // only its earliest entry is shown.
                    break;
                }
            }

            foreach (var kpi in keyboardpiList)
            {
                if (c.Equals(kpi.Injected))
                {
                    kpi.ShowPopup();
                    break;
                }
            }
        }

        #endregion

    }

}
