/*
 * Lets the user choose an instrument either from buttons that a multicast discovery lookup fills
 * in, or by typing a COM port or IP address. The lookup's Added, Changed and Removed events keep
 * one button per discovered unit, matched by serial number. Clicking a button copies the unit's
 * address into the text box and calls Connect. Connect pauses discovery, opens a serial or
 * Ethernet connection from the text, and on success closes the dialog and leaves the open
 * connection in Connection. On failure it drops the connection, shows an error and resumes
 * discovery.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Net;
using Belrilio.Communication;
using Belrilio.Controls;

namespace Belrilio.ManualControl
{
    public partial class ConnectDialog : Form
    {
        Belrilio.Communication.ConnectionLookup lookup;
        Belrilio.Communication.Connection connection;

        public Belrilio.Communication.Connection Connection { get { return connection; } }

        public ConnectDialog()
        {
            InitializeComponent();
            Translate.TranslateControls(this);

            lookup = new Belrilio.Communication.ConnectionLookup(this, Jalrera.Settings.SettingsManager.UserSettings.Get("Connection", "MulticastIP", "239.255.0.1"), 51966);
            lookup.Added += OnUnitAdded;
            lookup.Changed += OnUnitChanged;
            lookup.Removed += OnUnitRemoved;
            lookup.InstrumentFilter.Add("belrilio3");
            lookup.StartLookup();
        }

        private bool IsValidCOM(string text)
        {
            // The prefix test ignores case and needs at least one digit after it: "com4" becomes
            // "COM4" and "4" parses, so it is valid, while "COM" alone or "COMX" is not.
            string str = text.ToUpper();
            if (str.IndexOf("COM") == 0 && str.Length > 3)
            {
                int com;
                if (int.TryParse(str.Substring(3), out com)) {
                    return true;
                }
            }
            return false;
        }

        private bool IsValidETH(string text)
        {
            IPAddress addr;
            if (string.IsNullOrEmpty(text) || IPAddress.TryParse(text, out addr) == false)
                return false;
            return true;
        }

        private string FormatString(Belrilio.Communication.ConnectionLookup.FoundUnit unit)
        {
            // The text is built from the unit's parsed identification string, for example
            // "Firmware: v…, FPGA: …, IP: …". The FPGA part is added only when present, and an IP
            // address is shown in preference to a USB port.
            var info = Belrilio.Communication.Connection.ParseIdn(unit.info);

            string res = Translate.T("Firmware: v{0}", info.build);
            if (string.IsNullOrEmpty(info.fpga) == false)
            {
                res += Translate.T(", FPGA: {0}", info.fpga);
            }
            if (unit.Address != null)
            {
                res += ", IP: " + unit.Address.ToString();
            }
            else if (unit.Port != null)
            {
                res += ", USB: " + unit.Port;
            }
            return res;
        }

        private void Connect()
        {
            Cursor.Current = Cursors.WaitCursor;
            // Discovery is stopped so the button list does not change while connecting. It is
            // restarted below only if the attempt fails.
            lookup.StopLookup();

            // The COM form is tested first. Text that matches neither form leaves connection
            // unchanged, so the failure branch runs.
            if (IsValidCOM(textMediaAddress.Text))
            {
                connection = new Belrilio.Communication.Connection(textMediaAddress.Text, Connection.ConnectionMedias.SerialPortMedia);
            }
            else if (IsValidETH(textMediaAddress.Text))
            {
                connection = new Belrilio.Communication.Connection(textMediaAddress.Text, Connection.ConnectionMedias.EthernetMedia);
            }

            if (connection != null && connection.IsConnected == true)
            {
                string sn = string.Empty;
                try
                {
                    // Only a single-line reply is taken as the serial. Any exception from the
                    // query is swallowed, so it cannot stop a connection that is already open.
                    var serial = connection.SendQuestion("#sys.getserial?");
                    if (serial != null && serial.Length == 1)
                    {
                        sn = serial[0];
                    }
                }
                catch { }

                // The timeout is set only on a connection that succeeded, just before the dialog
                // closes and hands it to the caller.
                connection.TimeoutLimit = 5;
                Close();
            }
            else
            {
                // A connection that failed is closed and cleared, so callers reading Connection
                // get null.
                if (connection != null)
                {
                    connection.Close();
                    connection = null;
                }

                MessageBox.Show(
                    this,
                    Translate.T("Failed to connect to the unit. Please verify that the unit is turned on and that the address entered is correct."),
                    Translate.T("Connection failed"),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error
                );
                lookup.StartLookup();
            }
            Cursor.Current = Cursors.Default;
        }

#region Lookup list

        private void OnUnitRemoved(Belrilio.Communication.ConnectionLookup.FoundUnit unit)
        {
            Belrilio.Controls.BelrilioButton btn = null;

            // Every child must be an BelrilioButton tagged with a FoundUnit, or the cast or the serial
            // lookup throws.
            foreach (Belrilio.Controls.BelrilioButton control in belrilioLayoutPanel1.Controls)
            {
                var x = control.Tag as Belrilio.Communication.ConnectionLookup.FoundUnit;
                // Units are matched by serial number, and only the first matching button is
                // removed.
                if (x.serial == unit.serial)
                {
                    btn = control;
                    break;
                }
            }
            if (btn != null)
            {
                Helpers.Remove(belrilioLayoutPanel1.Controls, btn, true);
            }
        }

        private void OnUnitChanged(Belrilio.Communication.ConnectionLookup.FoundUnit unit)
        {
            foreach (Belrilio.Controls.BelrilioButton control in belrilioLayoutPanel1.Controls)
            {
                var x = control.Tag as Belrilio.Communication.ConnectionLookup.FoundUnit;
                // Only the second text line is refreshed. The colour and title keep the values set
                // when the button was added.
                if (x.serial == unit.serial)
                {
                    control.Text2 = FormatString(unit);
                    break;
                }
            }
        }

        private void OnUnitAdded(Belrilio.Communication.ConnectionLookup.FoundUnit unit)
        {
            Belrilio.Controls.BelrilioButton btn = new Belrilio.Controls.BelrilioButton();

            // The colour shows the transport: light blue for a network unit, green for a USB port,
            // and gray when the unit has neither.
            if (unit.Address != null)
            {
                btn.BackColor = System.Drawing.Color.LightBlue;
            }
            else if (unit.Port != null)
            {
                btn.BackColor = Color.FromArgb(157, 222, 88);
            }
            else
            {
                btn.BackColor = Color.Gray;
            }

            btn.Font = new Font("Microsoft Sans Serif", 15F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            btn.Font2 = new Font("Microsoft Sans Serif", 8.25F);
            btn.ForeColor = System.Drawing.Color.White;
            btn.RoundCorners = Corners.TopLeft | Corners.TopRight | Corners.BottomLeft | Corners.BottomRight;
            btn.Text = Translate.T("Connect to unit {0}", unit.serial);
            btn.Text2 = FormatString(unit);
            btn.TextAlign = ContentAlignment.TopCenter;
            btn.TextAlign2 = ContentAlignment.BottomRight;
            btn.Height = 50;
            btn.Click += OnUnitButtonClick;
            // The unit stored in Tag is read back by the change, remove and click handlers.
            btn.Tag = unit;

            this.belrilioLayoutPanel1.Controls.Add(btn);
        }

        private void OnUnitButtonClick(object sender, EventArgs e)
        {
            var unit = (sender as Belrilio.Controls.BelrilioButton).Tag as Belrilio.Communication.ConnectionLookup.FoundUnit;
            // If the unit has neither an address nor a port, the text becomes empty, so Connect
            // finds no valid form and shows the error.
            textMediaAddress.Text = unit.Address == null ? unit.Port : unit.Address.ToString();
            Connect();
        }

        private void ConnectDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Discovery is stopped on every close, whether by Cancel, the window frame or a
            // successful Connect.
            lookup.StopLookup();
        }

#endregion

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (!btnOK.Enabled) return;

            Connect();
        }

        private void textMediaAddress_TextChanged(object sender, EventArgs e)
        {
            bool isValidCOM = IsValidCOM(textMediaAddress.Text);
            bool isValidETH = IsValidETH(textMediaAddress.Text);
            // The Connect button is usable only while the text is a valid COM port or IP address.
            btnOK.Enabled = isValidCOM || isValidETH;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
