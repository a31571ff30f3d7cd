/*
 * Lets the user choose an instrument and opens a Connection to it, either over a serial port or
 * over Ethernet. Instruments come from a ConnectionLookup multicast discovery, or the user types a
 * COM port or IP address. ShowDialog first calls TryConnect, which silently reconnects to the unit
 * stored in user settings; only if that fails is the form shown. While the form is open, the
 * lookup's Added, Removed and Changed events keep the list current. Selecting a row fills the
 * address box, and editing the box selects the matching row and enables Connect. Holding left Ctrl
 * overrides the stored auto-connect choice.
 */
using System;
using System.Net;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Jalrera.Settings;
using System.Runtime.InteropServices;

namespace Belrilio.Communication
{
    public partial class ConnectionDialog : Form
    {
        #region Members
        /// <summary>
        /// Created in the constructor, so InstrumentFilter can be used right after construction,
        /// but discovery only runs between OnFormLoad and StopLookup.
        /// </summary>
        ConnectionLookup lookup = null;
        /// <summary>
        /// Set by textMediaAddress_TextChanged while it changes the selection itself. Without it,
        /// SelectedIndexChanged would run UpdateSelection, which would overwrite or clear the text
        /// the user is typing.
        /// </summary>
        private bool ignoreSelectionChange = false;
        /// <summary>
        /// Stays null until Connect or TryConnect assigns it. TryConnect sets it back to null when
        /// it fails.
        /// </summary>
        Connection connection = null;

        /// <summary>
        /// Both values are read once, when the dialog is created. Connect saves new values to
        /// settings, but these fields keep the earlier ones for comparisons during the life of this
        /// instance.
        /// </summary>
        string lastSerial = SettingsManager.UserSettings.Get("Connection", "LastSerial", "");         // Not translated
        string lastConnected = SettingsManager.UserSettings.Get("Connection", "LastConnection", ""); // Not translated
        #endregion
        #region Properties
        public Connection Connection
        {
            get
            {
                return this.connection;
            }
        }

        public List<string> InstrumentFilter
        {
            get
            {
                return this.lookup.InstrumentFilter;
            }
        }
        #endregion
        #region Constructor
        /// <summary>
        /// A stored MulticastIP setting takes precedence over the multicastIP argument. The port
        /// always comes from the argument.
        /// </summary>
        public ConnectionDialog(
            string multicastIP = "239.255.0.1", 
            int multicastPort = 51966)
        {
            InitializeComponent();
            Translate.TranslateControls(this);

            bool autoConnect = bool.Parse(SettingsManager.UserSettings.Get("Connection", "AutoConnect", bool.FalseString)); // Not translated
            // Holding left Ctrl while the dialog is built unticks the box, so the user can pick
            // another unit. The stored AutoConnect setting only changes when Connect saves it.
            this.checkRemember.Checked = !Keyboard.IsKeyDown(Keys.LControlKey) && autoConnect;

            // The remembered unit is shown only when auto-connect is on and both a serial and an
            // address are stored.
            if (autoConnect && lastSerial.Length > 0 && lastConnected.Length > 0)
            {
                this.labelRemember.Text = "SN: '" + lastSerial + "' @ '" + lastConnected + "'"; // Not translated
            }

            this.lookup = new ConnectionLookup(this, SettingsManager.UserSettings.Get("Connection", "MulticastIP", multicastIP), multicastPort); // Not translated

            // Handlers are attached here, but events arrive only after OnFormLoad starts the
            // lookup.
            this.lookup.Added += new UnitAdded(OnUnitAdded);
            this.lookup.Removed += new UnitRemoved(OnUnitRemoved);
            this.lookup.Changed += new UnitChanged(OnUnitChanged);
        }
        #endregion
        #region Methods
        /// <summary>
        /// Writes the selected unit's address into the text box, using Port when Address is null.
        /// For example, a unit with no Address and Port "COM4" gives "COM4". Setting the text
        /// triggers textMediaAddress_TextChanged, which reselects the same row.
        /// </summary>
        private void UpdateSelection()
        {
            if (listFoundItems.SelectedItems.Count == 0)
            {
                textMediaAddress.Text = string.Empty;
                return;
            }

            ConnectionLookup.FoundUnit unit = (ConnectionLookup.FoundUnit)listFoundItems.SelectedItems[0].Tag;
            this.textMediaAddress.Text = (unit.Address == null) ? unit.Port : unit.Address.ToString();
        }

        /// <summary>
        /// Case-insensitive check. "com12" becomes "COM12", starts with "COM", and the suffix "12"
        /// parses, so it returns true. "COM" alone or "COMX" returns false.
        /// </summary>
        private bool IsValidCOM(string text)
        {
            string comText = text.ToUpper();
            int comNr;
            if (comText.IndexOf("COM") == 0 && comText.Length > 3 && int.TryParse(comText.Substring(3), out comNr))
                return true;

            return false;         
        }

        /// <summary>
        /// Accepts any text that IPAddress.TryParse accepts, IPv6 addresses included.
        /// </summary>
        private bool IsValidETH(string text)
        {
            IPAddress ip;
            return !string.IsNullOrEmpty(text) && IPAddress.TryParse(text, out ip); 
        }

        /// <summary>
        /// Stops discovery before connecting so the list does not change mid-connect. A COM port is
        /// tried before an IP address. On success, stores the serial, address and auto-connect
        /// flag, then closes the dialog with OK. On failure, shows an error and restarts discovery.
        /// </summary>
        private void Connect()
        {
            this.lookup.StopLookup();

            if (this.IsValidCOM(this.textMediaAddress.Text))
            {
                this.connection = new Connection(this.textMediaAddress.Text, Connection.ConnectionMedias.SerialPortMedia);
            }
            else if (this.IsValidETH(this.textMediaAddress.Text))
            {
                this.connection = new Connection(this.textMediaAddress.Text, Connection.ConnectionMedias.EthernetMedia);
            }

            if (connection.IsConnected)
            {
                // Get the serial number of the connected device
                string serial = string.Empty;
                try
                {
                    // A serial is accepted only when the reply has exactly one element. Otherwise,
                    // or on an exception, the serial stays empty and that empty value is still
                    // saved.
                    string[] reply = connection.SendQuestion("#sys.getserial?"); // Not translated
                    if (reply != null && reply.Length == 1 ) // Just to make sure!
                        serial = reply[0];                            
                }catch
                {
                    // Ignore, we only need this when we connect to a unit.
                }

                // Update settings
                SettingsManager.UserSettings.Set("Connection", "LastSerial", serial); // Not translated
                SettingsManager.UserSettings.Set("Connection", "LastConnection", this.textMediaAddress.Text); // Not translated

                // If Auto Connect is check, make sure we are not connecting to a unit with other serial than before.
                bool autoConnect = bool.Parse(SettingsManager.UserSettings.Get("Connection", "AutoConnect", bool.FalseString));
                // Applies only when both the stored setting and the box ask for auto-connect. For
                // example, if the last serial was "A1" and this unit reports "B2", the box is
                // unticked, and answering Yes ticks it again.
                if (serial != lastSerial && autoConnect && checkRemember.Checked)
                {
                    this.checkRemember.Checked = false;
                    if (DialogResult.Yes == MessageBox.Show(this, Translate.T("This is not the same unit you connected to the last time! The automatic connection function has therefore been disabled.\n\nWould you like to re-enable it for this unit?"), 
                        Translate.T("Auto connect disabled"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning))
                    {
                        this.checkRemember.Checked = true;
                    }
                }
                // The box state is saved whether or not the warning above was shown.
                SettingsManager.UserSettings.Set("Connection", "AutoConnect", this.checkRemember.Checked.ToString()); // Not translated
                SettingsManager.UserSettings.Save();


                this.DialogResult = DialogResult.OK;
                this.Close();
                return;
            }
            else
            {
                MessageBox.Show(this, Translate.T("Failed to connect to the unit. Please verify that the unit is turned on and that the address entered is correct."),
                    Translate.T("Connection failed"), MessageBoxButtons.OK, MessageBoxIcon.Error);

                // Discovery resumes so the list keeps updating while the user tries another
                // address.
                this.lookup.StartLookup();
            }
        }

        /// <summary>
        /// Tries to connect if the "AutoConnect" setting is true.
        /// </summary>
        protected bool TryConnect()
        {
            // Skipped when auto-connect is off or left Ctrl is held, so the form is shown instead.
            if (!bool.Parse(SettingsManager.UserSettings.Get("Connection", "AutoConnect", "False")) || Keyboard.IsKeyDown(Keys.LControlKey)) // Not translated
                return false;

            if (lastSerial.Length > 0 && lastConnected.Length > 0)
            { 
                if (this.IsValidCOM(lastConnected))
                {
                    this.connection = new Connection(lastConnected, Connection.ConnectionMedias.SerialPortMedia);
                }
                else if (this.IsValidETH(lastConnected))
                {
                    this.connection = new Connection(lastConnected, Connection.ConnectionMedias.EthernetMedia);
                }

                // Succeeds only when the unit at the stored address reports the stored serial. An
                // empty or unreadable serial never matches, because lastSerial must be non-empty
                // to get here.
                if (connection.IsConnected)
                {
                    // Get the serial number of the connected device
                    string serial = string.Empty;
                    try
                    {
                        string[] reply = connection.SendQuestion("#sys.getserial?"); // Not translated
                        if (reply != null && reply.Length == 1) // Just to make sure!
                            serial = reply[0];
                    }
                    catch
                    {
                        // Ignore, we only need this when we connect to a unit.
                    }

                    // Make sure we are not connecting to a unit with other serial than before.
                    if (serial == lastSerial)
                        return true;
                }
            }

            // Every failure path ends here, so the Connection property reads null after a failed
            // attempt.
            this.connection = null;
            return false;
        }

        /// <summary>
        /// Override show dialog to eventually connect without using the diaog.
        /// </summary>
        public new DialogResult ShowDialog()
        {
            // These methods hide Form.ShowDialog rather than override it. A call made through a
            // Form reference runs the base method and skips TryConnect.
            if (TryConnect()) return DialogResult.OK;

            return base.ShowDialog();
        }

        /// <summary>
        /// Override show dialog to eventually connect without using the diaog.
        /// </summary>
        public new DialogResult ShowDialog(IWin32Window owner)
        {
            if (TryConnect()) return DialogResult.OK;

            return base.ShowDialog(owner);
        }
        #endregion
        #region Event handlers
        /// <summary>
        /// Rows are matched by serial. Only the row's Tag is replaced, so its columns keep the text
        /// from when it was added. The address box is refreshed only if that row is selected.
        /// </summary>
        private void OnUnitChanged(ConnectionLookup.FoundUnit unit)
        {
            if (unit.Address == null && unit.Port == null) // Should never happen, but you never know...
                return;

            foreach (ListViewItem item in listFoundItems.Items)
            {
                if (((ConnectionLookup.FoundUnit)item.Tag).serial == unit.serial)
                {
                    item.Tag = unit;
                    if (item.Selected)
                    {
                        UpdateSelection();
                        return;
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// Calls UpdateSelection even when nothing was removed. If the removed row was selected,
        /// the address box is cleared.
        /// </summary>
        private void OnUnitRemoved(ConnectionLookup.FoundUnit unit)
        {
            ListViewItem itemToRemove = null;
            foreach (ListViewItem item in listFoundItems.Items)
            {
                if (((ConnectionLookup.FoundUnit)item.Tag).serial == unit.serial)
                {
                    itemToRemove = item;
                    break;
                }
            }

            if (itemToRemove != null) // Just to make sure...
                this.listFoundItems.Items.Remove(itemToRemove);

            UpdateSelection();
        }

        /// <summary>
        /// Adds one row for the unit without checking for an existing row with the same serial.
        /// Columns are the serial, the IDN os field and a firmware text. For example, build "1.2"
        /// with no fpga gives "Firmware: v1.2".
        /// </summary>
        private void OnUnitAdded(ConnectionLookup.FoundUnit unit)
        {
            ListViewItem newItem = new ListViewItem();
            newItem.Tag = unit;
            newItem.Text = unit.serial;

            // Parse eventual extra text returned from the units IDN
            Connection.IdnInfo idn = Connection.ParseIdn(unit.info);
            string info = string.Format(Translate.T("Firmware: v{0}"), idn.build);
            if (!string.IsNullOrEmpty(idn.fpga))
                info += Translate.T(" FPGA: ") + idn.fpga;
            
            newItem.SubItems.Add(idn.os);
            newItem.SubItems.Add(info);

            // Add the newly found unit to the list
            this.listFoundItems.Items.Add(newItem);

            // If this is the last unit connected to, make sure we select it again
            if (lastSerial.Length > 0 && lastSerial == unit.serial && checkRemember.Checked)
            {
                // Fills the box using the same medium as the last connection. The resulting
                // TextChanged can then trigger an automatic Connect for this remembered unit.
                if (IsValidETH(lastConnected) && unit.Address != null && IsValidETH(unit.Address.ToString()))
                    textMediaAddress.Text = unit.Address.ToString();
                else if (IsValidCOM(lastConnected) && unit.Port != null && IsValidCOM(unit.Port))        
                    textMediaAddress.Text = unit.Port;
            }        
        }

        /// <summary>
        /// Stops discovery whichever way the form closes.
        /// </summary>
        private void OnFormClosing(object sender, FormClosingEventArgs e)
        {
            lookup.StopLookup();
        }

        private void listFoundItems_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.ignoreSelectionChange)
                return;

            UpdateSelection();
        }

        /// <summary>
        /// The designer also wires the list's DoubleClick to this handler, so the Enabled check
        /// keeps a double-click from connecting while the address is invalid.
        /// </summary>
        private void buttonConnect_Click(object sender, EventArgs e)
        {
            if (!buttonConnect.Enabled)
                return;

            Connect();
        }

        /// <summary>
        /// Finds the first row whose port or address equals the text, ignoring case, then selects
        /// it or clears the selection. The button is enabled for any valid COM or IP text.
        /// </summary>
        private void textMediaAddress_TextChanged(object sender, EventArgs e)
        {
            bool isValidCOM = IsValidCOM(textMediaAddress.Text);
            bool isValidETH = IsValidETH(textMediaAddress.Text);
            string upper = textMediaAddress.Text.ToUpper();

            ConnectionLookup.FoundUnit u = null;
            ListViewItem item = null;
            foreach (ListViewItem listItem in listFoundItems.Items)
            {
                var fu = (ConnectionLookup.FoundUnit)listItem.Tag;
                if (isValidCOM && fu.Port != null && fu.Port.ToUpper() == upper)
                {
                    item = listItem;
                }
                else if (isValidETH && fu.Address != null && fu.Address.ToString().ToUpper() == upper)
                {
                    item = listItem;
                }

                if (item != null)
                {
                    u = fu;
                    break;
                }
            }

            ignoreSelectionChange = true;
            if (item == null)
            {
                listFoundItems.SelectedItems.Clear();
            }
            else if (listFoundItems.SelectedItems.IndexOf(item) == -1)
            {
                listFoundItems.SelectedItems.Clear();
                item.Selected = true;
            }
            ignoreSelectionChange = false;

            buttonConnect.Enabled = isValidCOM || isValidETH;

            // With the box ticked, the text auto-connects when it names the remembered serial over
            // the same medium as last time. For example, if the last connection was "COM4" and
            // "COM7" belongs to the remembered serial, it connects.
            if (!buttonConnect.Enabled || !this.checkRemember.Checked || item == null)
                return;

            if (u.serial == this.lastSerial)
            {
                if ((IsValidETH(this.lastConnected) && IsValidETH(textMediaAddress.Text)) ||
                    (IsValidCOM(this.lastConnected) && IsValidCOM(textMediaAddress.Text)))
                {
                    this.Connect();
                }
            }
        }

        /// <summary>
        /// Discovery starts only when the form actually loads, so it never runs when TryConnect
        /// succeeds without showing the form.
        /// </summary>
        private void OnFormLoad(object sender, EventArgs e)
        {
            lookup.StartLookup();
        }
        #endregion

        /// <summary>
        /// Reads the live state of a key through the user32 GetKeyState call. It is used here to
        /// detect left Ctrl.
        /// </summary>
        public abstract class Keyboard {
            protected Keyboard() { }

            [Flags]
            enum KeyStates
            {
                None = 0,
                Down = 1,
                Toggled = 2
            }

            [DllImport("user32.dll")]
            static extern short GetKeyState(int keyCode);

            /// <summary>
            /// The high-order bit of the result means the key is down, and the low-order bit means
            /// it is toggled. Both flags can be set together.
            /// </summary>
            static KeyStates GetKeyState(Keys key)
            {
                KeyStates state = KeyStates.None;

                short retVal = GetKeyState((int)key);

                //If the high-order bit is 1, the key is down
                //otherwise, it is up.
                if ((retVal & 0x8000) == 0x8000)
                    state |= KeyStates.Down;

                //If the low-order bit is 1, the key is toggled.
                if ((retVal & 1) == 1)
                    state |= KeyStates.Toggled;

                return state;
            }

            public static bool IsKeyDown(Keys key) {
                // Masks out the Toggled flag so only the Down bit decides the result.
                return KeyStates.Down == (GetKeyState(key) & KeyStates.Down);
            }

            public static bool IsKeyToggled(Keys key) {
                return KeyStates.Toggled == (GetKeyState(key) & KeyStates.Toggled);
            }
        }
    }
}
