/*
 * Dialog that searches in the background for an instrument until one answers or the user cancels.
 * Detect opens each reported connection, keeps the first that answers "#idn?" within 500 ms and
 * closes the rest. The form's timer notices the found connection on the UI thread and closes the
 * dialog, after which Connection holds it.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Windows;

namespace Belrilio.Communication
{
    public partial class ConnectionUSBDialog : Form
    {
        bool mAbort = false;

        Connection connection = null;

        public Connection Connection
        {
            get
            {
                return connection;
            }
        }

        AutoResetEvent mEvent = new AutoResetEvent(false);

        public ConnectionUSBDialog()
        {
            InitializeComponent();
            Translate.TranslateControls(this);
            timer.Start();

            Thread startThread = new Thread(new ThreadStart(Detect));
            startThread.Start();
            
        }

        private void Detect()
        {
            while (!mAbort)
            {

                string[] dataSources = Communication.QueryConnections();

                foreach (string source in dataSources)
                {
                    Connection conn = Communication.OpenConnection(source, false);
                    if (conn == null)
                        continue;

                    string[] res = null;

                    try
                    {
                        res = conn.SendQuestion("#idn?", 500);
                    }
                    catch
                    {
                    }

                    if (res == null)
                    {
                        conn.Close();
                        Thread.Sleep(200);
                        continue;
                    }

                    connection = conn;
                    // Ends the outer loop so that mEvent is set; the open connection is left for
                    // the caller.
                    mAbort = true;
                    break;
                }

                Thread.Sleep(1);
            }

            mEvent.Set();
        }

        private void Abort()
        {
            timer.Stop();
            mAbort = true;
            // Waits for Detect to finish its current pass and set mEvent, so the UI thread can
            // block for as long as one pass of connection attempts takes.
            mEvent.WaitOne();
            this.Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            Abort();
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            if (connection != null)
            {
                Abort();
            }
        }
    }
}
