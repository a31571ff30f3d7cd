/*
 * Manages the single instrument link for the manual-control UI. Connect runs the connect dialog
 * and a firmware check. It then either resumes a measurement the instrument still holds or stops
 * and resets it. Start and JoinMeasurement each build a new MeasureControl on the current
 * connection and wire its events to handlers that write results into MeasSweep and the opened
 * file, then re-raise them on the UI thread. The connection, MeasureControl, MeasFile and
 * MeasSweep fields are shared state: MeasFile comes from the file-opened event, and MeasSweep from
 * Start or the offline-tag step in Connect. Flash, tag and data calls pass through to the
 * connection and return empty or do nothing when there is none.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Belrilio.Communication;
using SoltaVia;
using MixFirmware;
using System.Xml;
using Belrilio300.DataTypes;
using System.Threading;
using System.Text;
using Belrilio.Controls;
using Belrilio.Oscilloscope;

namespace Belrilio.ManualControl
{
    public class ConnectionHandler
    {

        /// <summary>
        /// Filled in Connect's setup block; connection_ConnectionClosed sets it back to null when
        /// the current connection closes.
        /// </summary>
        private Connection.IdnInfo idnInfo = null;

        public event EventHandler<MeasStartedEventArgs> MeasStartedEvent;
        public event EventHandler<MeasAbortingEventArgs> MeasAbortingEvent;
        public event EventHandler<MeasFinishedEventArgs> MeasFinishedEvent;
        public event EventHandler<MeasFailedEventArgs> MeasFailedEvent;
        public event EventHandler<MeasInfoEventArgs> MeasInfoEvent;
        public event EventHandler<MeasMethodEventArgs> MeasMethodEvent;

        public event EventHandler<ConnectionChangedArgs> ConnectionChangedEvent;
        public event EventHandler<OfflineMeasurementArgs> OfflineMeasurementEvent;

        private bool loadingOfflineData = false;
        
        /// <summary>
        /// Stays "" until the serial query returns exactly one row.
        /// </summary>
        private string serialNo = "";

        /// <summary>
        /// One dialog for the handler's lifetime; both logging handlers append every sent and
        /// received line to it.
        /// </summary>
        private TerminalDialog terminal = new TerminalDialog();

        public ConnectionHandler()
        {
            // Both handlers can only veto by setting the ref flag to false and never set it to
            // true, so a true passed in survives only when this handler agrees.
            AppCore.stateMachineRouter.Stoppable += OnStateMachineStoppable;
            AppCore.stateMachineRouter.Stopping += OnStateMachineStopping;

            // MeasFile follows whichever file was opened last; the measurement handlers write into
            // it.
            AppCore.file.FileOpenedEvent += OnFileOpenedEvent;
        }

        private BelrilioFile MeasFile { get; set; }
        private Sweep MeasSweep { get; set; }

        public BelrilioFile MeasuringFile { get { return MeasFile; } }
        public Sweep MeasuringSweep { get { return MeasSweep; } }
        public Connection.IdnInfo IdnInfo { get { return idnInfo;  } }
        public string SerialNo { get { return serialNo; } }

       

        /// <summary>
        /// Null until Start or JoinMeasurement; OnMeasureFinishedEvent sets it back to null, which
        /// is why the state queries, Stop, DisconnectMeasurement and MeasuringPart all check for
        /// null.
        /// </summary>
        private MeasureControl MeasureControl { get; set; }

        #region OnFileOpenedEvent

        private void OnFileOpenedEvent(object sender, FileEventArgs e)
        {
            MeasFile = e.File;
        }

        #endregion

        #region OnStateMachineStopping

        /// <summary>
        /// Stopping is allowed only while a MeasureControl exists and is measuring. With no
        /// measurement object at all, the answer is also no.
        /// </summary>
        private void OnStateMachineStoppable(ref bool state)
        {
            if (MeasureControl == null || MeasureControl.State != MeasureControl.MeasureState.Measuring)
                state = false;                
        }

        /// <summary>
        /// Same veto pattern: the flag keeps its incoming value only while a control exists and is
        /// in the Stopping state.
        /// </summary>
        private void OnStateMachineStopping(ref bool state)
        {
            if (MeasureControl == null || MeasureControl.State != MeasureControl.MeasureState.Stopping)
                state = false;
        }
        #endregion


        private Connection connection;

        #region IsConnected

        /// <summary>
        /// False when no connection object exists, either because none was made or because
        /// Disconnect or a timeout cleared the field.
        /// </summary>
        public bool IsConnected
        {
            get
            {
                if (connection == null)
                    return false;
                return connection.IsConnected;
            }
        }
        #endregion

        public bool LoadingOfflineData
        {
            get { return loadingOfflineData; }
        }

        /// <summary>
        /// Loops over the connect dialog. The loop ends on cancel, a passed or skipped firmware
        /// check, a declined or failed replacement, or any exception. The dialog reopens after a
        /// USB-reconnect request or a successful firmware replacement. Then, for a live connection,
        /// it reads identity and serial and registers the close, timeout and trace handlers. It
        /// handles any stored measurement, raises ConnectionChangedEvent(true) and probes the
        /// electrometer count.
        /// </summary>
        public void Connect(Form parent)
        {
            // Dialogs and message boxes are owned by the application's main form.
            Form ParentForm = AppCore.application.MainForm;

            while (true)
            {
            try
            {

                ConnectDialog d = new ConnectDialog();

                d.Icon = ParentForm.Icon;
                d.ShowDialog(ParentForm);


                // The connection is read before Dispose; null means the user left without
                // connecting, and Connect returns with the field null.
                connection = d.Connection;             
                d.Dispose();
                if (connection == null)
                {
                    return;
                }

                

                // Logging handlers are attached before the first query, so firmware-check traffic
                // also reaches the log and the terminal.
                connection.ConnectionLogging += connection_ConnectionLogging;
                connection.ErrorLogging += connection_ConnectionError;

               

                // connection made, check version of firmware
                FirmwareVersion belrilioVersion =  FirmwareVersion.Parse(connection.GetIdnInfo().build);
                
                //Added for checking the BELRILIO is 322
                AppCore.isBelrilio322 = connection.CheckIfBelrilio322();
                // The list is cleared and refilled on every connect, so it matches the model just
                // detected: two entries for a 322, three otherwise.
                AppCore.VoltageSource.Clear();
                if (AppCore.isBelrilio322)
                {
                    AppCore.VoltageSource.Add(Translate.T("10 Vpeak"));
                    AppCore.VoltageSource.Add(Translate.T("2 KVpeak"));
                }
                else
                {
                    AppCore.VoltageSource.Add(Translate.T("10 Vpeak"));
                    AppCore.VoltageSource.Add(Translate.T("200 Vpeak"));
                    AppCore.VoltageSource.Add(Translate.T("External, VAX"));
                }
               

                

                // The firmware image is expected next to the executable; its SysRev is compared
                // with the build string the instrument reported.
                string firmwareFilePath = Path.GetDirectoryName(Application.ExecutablePath) + "\\firmware.bin";
                FirmwareReader readFirmware = new FirmwareReader();
                IFirmwareFile firmware = null;
                try
                {
                    firmware = readFirmware.CheckVersion(firmwareFilePath);                    
                }
                catch (System.IO.FileNotFoundException)
                {
                    // Without the file, the user is warned and the loop ends with the connection
                    // still open, so setup continues with the version unchecked.
                    MessageBox.Show(ParentForm, Translate.T("Unable to verify system version compatability!\nContinuing with unknown results."), Translate.T("Unable to find firmware.bin"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    break;
                }

                // Any difference, older or newer, leads to replacement.
                if (FirmwareVersion.Parse(firmware.SysRev) != belrilioVersion)
                {
                    
                    // Replacement needs the serial-port media; over any other media the connection
                    // is dropped and the dialog reopens.
                    if (connection.ConnectionMedia != Connection.ConnectionMedias.SerialPortMedia)
                    {
                        MessageBox.Show(ParentForm, Translate.T("The firmware installed on the BELRILIO system must be replaced.\nThis requires a USB connection. Please reconnect using USB."), Translate.T("Firmware must be replaced"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        connection.Close();
                        connection = null;
                        continue;
                    }
                    // The link is closed before asking; answering No ends the loop with this
                    // closed connection.
                    connection.Close();
                    DialogResult result = MessageBox.Show(ParentForm, Translate.T("The firmware installed on the BELRILIO system must be replaced.\nWould you like to replace the firmware?"), Translate.T("Firmware must be replaced"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (result == DialogResult.No)
                        break;

                    FirmwareLog log = new FirmwareLog();
                    String mediaAddress = connection.MediaAddress;
                    // The wizard gets the main form's window handle, the media address of the
                    // closed connection and the firmware path.
                    bool isSuccess = (new BelrilioFirmwareWizard() as InstrumentFirmwareWizard).Show(ParentForm.Handle, mediaAddress, firmwareFilePath, false, log);
                    
                    if (!isSuccess)
                    {
                        connection.Close();
                        connection = null;
                        break;
                    }



                    // After a successful replacement the loop continues, so the dialog reopens and
                    // the user connects again to the updated instrument.
                    MessageBox.Show(ParentForm, Translate.T("The firmware has been replaced successfully!\nYou can now re-connect to the instrument"), Translate.T("Firmware was replaced successfully"), MessageBoxButtons.OK, MessageBoxIcon.Information);


                    continue;
                }

            }
            catch (Exception ex)
            {

            }

            // Every path reaching this point ends the loop; only the explicit continue statements
            // reopen the dialog.
            break;

            }

            // Setup runs only for a live connection; the wait cursor stays until the finally block
            // restores it.
            if (connection != null && connection.IsConnected)
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

                try
                {

                    
                    idnInfo = connection.GetIdnInfo();
                    
                    // serialNo changes only when the reply has exactly one row; otherwise the
                    // previous value stays.
                    String[] data = connection.SendQuestion("#sys.getserial?");
                    if (data != null)
                        if (data.Length == 1)
                            serialNo = data[0];

                    connection.ConnectionClosed += connection_ConnectionClosed;
                    connection.ConnectionTimeout += connection_ConnectionTimeouted;
                    // Turns on autoscale and registers a status poll with the number 100; each
                    // poll result reaches OscTraceStatus, which feeds the first row to the scopes.
                    connection.SendCommand("#dsp.oscautoscale=1");
                    connection.AddStatus("#dsp.osctraceb64e?", 100, OscTraceStatus);

                    // Defaults to stopping: running work on the instrument is stopped unless a
                    // subscriber accepts the tag and supplies a Sweep.
                    OfflineMeasurementArgs args = new OfflineMeasurementArgs();
                    args.StopMeasurement = true;

                    // A non-empty reply means the instrument holds tagged data; subscribers get
                    // the first row and may set args.Sweep; leaving it null still forces the stop.
                    String[] tag = connection.SendQuestion("#fds.tag");
                    if (tag.Length > 0)
                    {
                        loadingOfflineData = true;
                        args.StopMeasurement = false;
                        args.Tag = tag[0];
                        if (OfflineMeasurementEvent != null) OfflineMeasurementEvent(this, args);
                        if (args.Sweep == null)
                            args.StopMeasurement = true;
                    }

                    if (args.StopMeasurement)
                    {
                        // Stops, then polls the status. A row of exactly three space-separated
                        // words that starts with "measurement:" and ends with "running" (for
                        // example "measurement: x running") sets busy, waits 100 ms and polls
                        // again. When no row matches, the reset is sent.
                        connection.SendCommand("#fds.stop", 2000);
                        bool busy = true;
                        while (busy)
                        {
                            busy = false;
                            foreach (string row in connection.SendQuestion("#fds.status"))
                            {
                                string[] part = row.Split(' ');
                                if (part.Length == 3 && part[0] == "measurement:" && part[2] == "running")
                                {
                                    busy = true;
                                    Thread.Sleep(100);
                                    break;
                                }
                            }
                        }
                        connection.SendCommand("#fds.reset");
                    }

                    // Listeners learn about the connection before any joined measurement starts
                    // raising events.
                    if (ConnectionChangedEvent != null) ConnectionChangedEvent(this, new ConnectionChangedArgs(true));
                    // Joins only when a subscriber supplied a Sweep and did not ask for a stop.
                    if (args.Sweep != null && !args.StopMeasurement)
                    {
                        MeasSweep = args.Sweep;
                        JoinMeasurement(MeasSweep);
                    }
                    loadingOfflineData = false;
                    
                }
                catch (Belrilio.Communication.CommandTimeoutException ex)
                {
                    // A timeout anywhere in setup ends it here; the steps after the failing call
                    // are skipped.
                    MessageBox.Show(Translate.T("Failed to connect to instrument!\nNo response from system."), Translate.T("No response"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                }
            }

          
            // Check to see if the BELRILIO instrument or BELRILIO 300 unit is connected and send the command to accordingly.
            if (connection != null && connection.IsConnected)
            {
                // The count defaults to 1 and rises to 2 only if the probe query returns without
                // exception; CommandFailedException leaves 1, and other exceptions propagate out
                // of Connect.
                NoOfElectrometer.NoElectrometer = 1;
               
                try
                {
                    connection.SendQuestion("#em2.1w?");
                    NoOfElectrometer.NoElectrometer = 2;
                }
                catch (Belrilio.Communication.CommandFailedException ex)
                {

                }
            }
        }

        #region SendTerminal

        /// <summary>
        /// Sends a raw command only when connected; any exception from sending is discarded, so the
        /// caller gets no feedback.
        /// </summary>
        public void SendTerminal(string cmd)
        {
            try
            {
                if (connection != null)
                    if (connection.IsConnected)
                    {
                        connection.SendCommand(cmd);
                    }
            }
            catch
            {
            }     
        }
        #endregion

        public void ShowTerminal()
        {
            terminal.Show();
        }

        /// <summary>
        /// R&lt;- marks received and S-&gt; marks sent lines; the last terminal argument is false
        /// here and true in the error handler, separating normal from error traffic.
        /// </summary>
        void connection_ConnectionLogging(Connection c, bool incomming, string logging)
        {
            Logger.Log((incomming ? "R<-" : "S->") + logging);
            terminal.AddInfo(logging, incomming, false);
        }

        void connection_ConnectionError(Connection c, bool incomming, string logging)
        {
            Logger.Log((incomming ? "R<-" : "S->") + logging);
            terminal.AddInfo(logging, incomming, true);
        }

        /// <summary>
        /// Clears identity, announces the disconnect and closes scopes; the message box appears
        /// only when a control exists in the Stopped state and is shown through UIThread.
        /// </summary>
        void connection_ConnectionClosed(Connection c)
        {
            // A late close of a connection already let go (Disconnect, timeout) leaves the current one.
            if (c != connection) return;
            idnInfo = null;
            if (ConnectionChangedEvent != null) ConnectionChangedEvent(this, new ConnectionChangedArgs(false));
            Scope.ClearScopes();
            if (MeasureControl != null && MeasureControl.State == MeasureControl.MeasureState.Stopped)
                AppCore.application.MainForm.UIThread(delegate
                {
                    MessageBox.Show(AppCore.application.MainForm, Translate.T("BELRILIO unit disconnected!"), Translate.T("Connection closed"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                });
        }

        /// <summary>
        /// Kills any measurement function first so it produces no messages, then closes and drops
        /// the connection. The later close event is ignored because the field is already null, so
        /// idnInfo stays set and no ConnectionChangedEvent is raised.
        /// </summary>
        void connection_ConnectionTimeouted(Connection c)
        {
            // kill the function so it wont produce messages
            if (MeasureControl != null) MeasureControl.KillFunction();

            // close the connection
            connection.Close();

            // clear it
            connection = null;
            if (MeasureControl != null && MeasureControl.State == MeasureControl.MeasureState.Stopped)
                AppCore.application.MainForm.UIThread(delegate{
                    MessageBox.Show(AppCore.application.MainForm, Translate.T("BELRILIO unit timeouted!"), Translate.T("Communication Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }); 
        }


        /// <summary>
        /// Parses the string as UTF-8 XML with no resolver, so external references are not fetched;
        /// returns null on XmlException, and any other exception propagates.
        /// </summary>
        private XmlDocument XmdDocFromString(string s)
        {
            try
            {
                MemoryStream m = new MemoryStream(Encoding.UTF8.GetBytes(s));
                m.Flush();
                m.Position = 0;
                XmlDocument xdoc = new XmlDocument();
                xdoc.XmlResolver = null;
                xdoc.Load(m);
                return xdoc; 
            }
            catch (XmlException ex)
            {
                return null;
            }
        }

        /// <summary>
        /// Saves flash slot p as XML at the given path. Without a connection, ReadFlash returns "",
        /// loading fails with XmlException, and the method returns false without writing.
        /// </summary>
        private bool ReadFile(string sCalibFile, int p)
        {
            string s = ReadFlash(p);
            XmlDocument xdoc = XmdDocFromString(s);
            if (xdoc == null) return false;
            xdoc.Save(sCalibFile);

            return true;
        }


        /// <summary>
        /// Kills the running function but leaves MeasureControl and the connection in place.
        /// </summary>
        public void DisconnectMeasurement()
        {
            if (MeasureControl != null)
                MeasureControl.KillFunction();
        }

        /// <summary>
        /// Raises no ConnectionChangedEvent itself; because the field is cleared, a later close
        /// event for this connection fails the c != connection check and is ignored.
        /// </summary>
        public void Disconnect()
        {
            if (connection != null)
            {
                // close the connection
                connection.Close();

                // clear it
                connection = null;

                // close limit oscilloscope
                Scope.ClearScopes();
            }
        }

        /// <summary>
        /// Only the first result row is passed to the scopes.
        /// </summary>
        void OscTraceStatus(Status s, string[] results)
        {
            if (results != null && results.Length > 0)
                Scope.UpdateScopes(results[0]);
        }

        public MeasCapabilities GetCapabilities()
        {
            return MeasureControl.GetInstrumentCapabilities(connection);
        }

        /// <summary>
        /// Wires the same handlers as Start but attaches to a measurement already running on the
        /// instrument, and does not reset the predictor.
        /// </summary>
        void JoinMeasurement(Sweep sweep)
        {
            MeasureControl = new MeasureControl(connection);
            MeasureControl.MeasStartedEvent += OnMeasureStartedEvent;
            MeasureControl.MeasFailedEvent += OnMeasureFailedEvent;
            MeasureControl.MeasFinishedEvent += OnMeasureFinishedEvent;
            MeasureControl.MeasDataEvent += OnMeasDataEvent;
            MeasureControl.MeasInfoEvent += OnMeasInfoEvent;
            MeasureControl.MeasInitPointEvent += OnMeasInitPointEvent;
            MeasureControl.MeasInitHookupEvent += OnMeasInitHookupEvent;
            MeasureControl.MeasMethodEvent += OnMeasMethodEvent;
            MeasureControl.MeasAbortingEvent += OnMeasAbortingEvent;
            MeasureControl.JoinMeasurement(sweep.MeasureSettings); 
        }

        /// <summary>
        /// MeasSweep is set before wiring so every handler targets this sweep; the result is
        /// whatever StartMeasurement returns.
        /// </summary>
        internal bool Start(Sweep sweep)
        {
            MeasureControl = new MeasureControl(connection);
            MeasSweep = sweep;
            
            MeasureControl.MeasStartedEvent += OnMeasureStartedEvent;
            MeasureControl.MeasFailedEvent += OnMeasureFailedEvent;
            MeasureControl.MeasFinishedEvent += OnMeasureFinishedEvent;
            MeasureControl.MeasDataEvent += OnMeasDataEvent;
            MeasureControl.MeasInfoEvent += OnMeasInfoEvent;
            MeasureControl.MeasInitPointEvent += OnMeasInitPointEvent;
            MeasureControl.MeasInitHookupEvent += OnMeasInitHookupEvent;
            MeasureControl.MeasMethodEvent += OnMeasMethodEvent;
            MeasureControl.MeasAbortingEvent += OnMeasAbortingEvent;
            
            MeasureControl.ResetPredictor();
            
            return MeasureControl.StartMeasurement(sweep.MeasureSettings);
        }

        /// <summary>
        /// Unless the instrument disconnected, the processor is told the measurement is done; the
        /// file is written either way. Nulling MeasureControl afterwards makes the stop queries
        /// veto and MeasuringPart return -1.
        /// </summary>
        void OnMeasureFinishedEvent(object sender, MeasFinishedEventArgs e)
        {
            if (!e.Disconnected)
            {
                MeasSweep.MeasureData.DataProcessor.MeasurementDone();
            }
            MeasFile.Write();
            
            if (MeasFinishedEvent != null)
                AppCore.application.ExecuteOnUIThread(delegate
                {
                    MeasFinishedEvent(sender, e);
                });
            
            MeasureControl = null;
        }

        /// <summary>
        /// Forwarded only when someone subscribed, and always on the UI thread.
        /// </summary>
        void OnMeasureFailedEvent(object sender, MeasFailedEventArgs e)
        {
            if (MeasFailedEvent != null)
                AppCore.application.ExecuteOnUIThread(delegate
                {
                    MeasFailedEvent(sender, e);
                });
        }

        /// <summary>
        /// The processor is notified of every part except for method No, but the public event fires
        /// only for part 0, so a multi-part run is announced once.
        /// </summary>
        void OnMeasureStartedEvent(object sender, MeasStartedEventArgs e)
        {
            DateTime startTime = e.StartTime;

            if (e.Method != MeasureSettings.MeasureMethod.No)
                MeasSweep.MeasureData.DataProcessor.MeasurementStarted(e.MeasurePart, e.StartTime);
            
            if (MeasStartedEvent != null && e.MeasurePart == 0)
                AppCore.application.ExecuteOnUIThread(delegate
                {
                    MeasStartedEvent(sender, e);
                });

            
        }
        
        /// <summary>
        /// In single-channel runs each FDS point has DC2 and DC3 zeroed and U2 and Z3 nulled before
        /// processing; the file is written after every batch, then the measured flag and the UI are
        /// updated.
        /// </summary>
        void OnMeasDataEvent(object sender, MeasDataEventArgs e)
        {            
            foreach (MeasPoint mp in e.MeasPoint)
            {
                if (MeasSweep.MeasureSettings.Channels == 1 && mp is FDSMeasPoint)
                {
                    (mp as FDSMeasPoint).DC2 = 0;
                    (mp as FDSMeasPoint).DC3 = 0;
                    (mp as FDSMeasPoint).U2 = null;
                    (mp as FDSMeasPoint).Z3 = null;
                }
                MeasSweep.MeasureData.DataProcessor.AddMeasurementData(mp);
            }
            // Writes the sweep's own file through its test object, while the UI notification below
            // passes MeasFile.
            MeasSweep.Sequence.TestObject.File.Write();

            if (AppCore.file.MeasuringNode != null)
                AppCore.file.MeasuringNode.View.Measured = MeasSweep.MeasureData.IsMeasured;

            AppCore.application.ExecuteOnUIThread(delegate
            {
                AppCore.file.NotifyUpdatedSweep(MeasFile, MeasSweep);
            });
        }

        /// <summary>
        /// An empty array is ignored; only the first entry's six values are copied into InitData,
        /// which OnMeasInitPointEvent creates when missing.
        /// </summary>
        void OnMeasInitHookupEvent(object sender, MeasInitHookupEventArgs e)
        {
            if (e.data.Length == 0)
                return;
            MeasSweep.MeasureData.InitData.crb = e.data[0].crb;
            MeasSweep.MeasureData.InitData.crg = e.data[0].crg;
            MeasSweep.MeasureData.InitData.cbg = e.data[0].cbg;
            MeasSweep.MeasureData.InitData.csg = e.data[0].csg;
            MeasSweep.MeasureData.InitData.csr = e.data[0].csr;
            MeasSweep.MeasureData.InitData.csb = e.data[0].csb;
            MeasSweep.Sequence.TestObject.File.Write();

            AppCore.application.ExecuteOnUIThread(delegate
            {
                AppCore.file.NotifyUpdatedSweep(MeasFile, MeasSweep);
            });
        }
        
        /// <summary>
        /// Each point is stored by its configuration. Configurations not listed are skipped, and
        /// when one configuration appears twice, the later point wins.
        /// </summary>
        void OnMeasInitPointEvent(object sender, MeasInitPointEventArgs e)
        {
            if (MeasSweep.MeasureData.InitData == null)
                MeasSweep.MeasureData.InitData = new InitMeasureData();
            foreach (MeasInitPointData mipd in e.points)
                switch(mipd.config)
                {
                    case MeasureSettings.Configuration.UST1:
                        MeasSweep.MeasureData.InitData.UST1 = mipd.point;
                        break;
                    case MeasureSettings.Configuration.UST2:
                        MeasSweep.MeasureData.InitData.UST2 = mipd.point;
                        break;
                    case MeasureSettings.Configuration.UST12:
                        MeasSweep.MeasureData.InitData.UST12 = mipd.point;
                        break;
                    case MeasureSettings.Configuration.GST:
                        MeasSweep.MeasureData.InitData.GST = mipd.point;
                        break;
                    case MeasureSettings.Configuration.GST_G1:
                        MeasSweep.MeasureData.InitData.GSTg1 = mipd.point;
                        break;
                    case MeasureSettings.Configuration.GST_G2:
                        MeasSweep.MeasureData.InitData.GSTg2 = mipd.point;
                        break;
                    case MeasureSettings.Configuration.GST_G12:
                        MeasSweep.MeasureData.InitData.GSTg12 = mipd.point;
                        break;

                }
            MeasSweep.Sequence.TestObject.File.Write();

            AppCore.application.ExecuteOnUIThread(delegate
            {
                AppCore.file.NotifyUpdatedSweep(MeasFile, MeasSweep);
            });
        }
        
        /// <summary>
        /// Same UI-thread forwarding as the other measurement events.
        /// </summary>
        void OnMeasInfoEvent(object sender, MeasInfoEventArgs e)
        {
            if (MeasInfoEvent != null)
                AppCore.application.ExecuteOnUIThread(delegate
                {
                    MeasInfoEvent(sender, e);
                });
        }

        void OnMeasMethodEvent(object sender, MeasMethodEventArgs e)
        {
            if (MeasMethodEvent != null)
                AppCore.application.ExecuteOnUIThread(delegate
                {
                    MeasMethodEvent(sender, e);
                });

        }

        void OnMeasAbortingEvent(object sender, MeasAbortingEventArgs e)
        {
            if (MeasAbortingEvent != null)
                AppCore.application.ExecuteOnUIThread(delegate
                {
                    MeasAbortingEvent(sender, e);
                });
        }

        /// <summary>
        /// Only requests the stop; the state change arrives later through the control's events.
        /// </summary>
        internal void Stop()
        {
            if (MeasureControl != null)
                MeasureControl.StopMeasurement();
        }

        /// <summary>
        /// -1 means no control is active.
        /// </summary>
        public int MeasuringPart
        {
            get
            {
                if (MeasureControl == null) return -1;                
                return MeasureControl.MeasuringPart;
            }
        }

        public string ReadFlash(int index)
        {
            if (connection != null)
                return connection.ReadFlash(index);
            return "";
        }

        /// <summary>
        /// Note the argument order the connection expects: content first, then index.
        /// </summary>
        public void WriteFlash(int index, string content)
        {
            if (connection != null)
                connection.WriteFlash(content, index);
        }

        /// <summary>
        /// The tag text is inserted into the command as given, with no escaping.
        /// </summary>
        public void Tag(string p)
        {
            if (connection != null)
                connection.SendCommand(String.Format("#fds.settag={0}", p));
        }

        /// <summary>
        /// Encodes even without a connection; if the encoding is null or empty, "====" is sent so
        /// the body is never empty. The body follows a newline, ends with %, and gets a 60-second
        /// timeout.
        /// </summary>
        public void SetData(string data)
        {
            string d = Base64.Encode(data);
            if (connection != null)
                connection.SendCommand(String.Format("#fds.setdata=\n{0}%", String.IsNullOrEmpty(d) ? "====" : d), 60000); // very long timeout for large data transfers
        }

        /// <summary>
        /// Collects rows until the first one containing a NUL and skips blank rows. For rows A,
        /// blank, then a NUL row, only A followed by CRLF is decoded; a decoded result of a single
        /// NUL counts as no data and returns an empty string.
        /// </summary>
        public string GetData()
        {
            if (connection == null)
                return "";

            String[] data = connection.SendQuestion("#fds.data");
            StringBuilder sb = new StringBuilder();
            foreach (string s in data)
            {
                if (s.Contains("\0"))
                    break;
                if (!String.IsNullOrEmpty(s.Trim()))
                    sb.Append(s+"\r\n");
            }

            string res = Base64.Decode(sb);
            if (res == "\0") return String.Empty;
            return res;
        }
    }
}
