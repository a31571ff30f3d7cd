/*
 * Sends measurement commands to an instrument over a Connection and turns its status replies into
 * typed events. StartMeasurement checks the settings and starts MeasurementThread. Each time
 * startMeasurementEvent is set, that worker moves to the next part, builds a new Function, sets up
 * the voltage source and start parameters, and starts the Function. The Function calls back into
 * OnMeasurePeek with status lines, which are routed by prefix to the Handle methods. It also calls
 * OnMeasureDone, which either signals the worker to start the next part or ends the run and raises
 * MeasFinished. JoinMeasurement attaches to a run already active on the instrument, and the two
 * caches suppress repeated method and info events when identical status text arrives again.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

using Belrilio.Communication;
using Belrilio.Math;
using Belrilio300.DataTypes;

namespace SoltaVia
{
    /// <summary>
    /// Drives one measurement run at a time: a worker thread starts each configured part in turn,
    /// and function callbacks parse the instrument's status replies into events. measurePart holds
    /// the index of the running part, or a sentinel: -1 before the first part, -2 after an error
    /// report or a lost connection (KillFunction), and -3 after a user abort (error 50) or a
    /// failed join.
    /// </summary>
    public class MeasureControl
    {
        /// <summary>
        /// Stopped is the initial value and is set by OnMeasureDone at the end of a run. Stopping
        /// is set only by StopMeasurement, and Measuring only by OnMeasureSuccess.
        /// </summary>
        public enum MeasureState
        {
            Measuring = default(int),
            Stopping,
            Stopped
        }

        /// <summary>
        /// The worker checks this every 10 ms and exits once it is set. StopMeasurement,
        /// KillFunction, OnMeasureFailed and the final branch of OnMeasureDone set it. Each new run
        /// resets it.
        /// </summary>
        ManualResetEvent stopThreadEvent = new ManualResetEvent(false);
        /// <summary>
        /// Set by the worker as its last step. StopMeasurement waits on it.
        /// </summary>
        ManualResetEvent threadStoppedEvent = new ManualResetEvent(false);
        /// <summary>
        /// Each Set lets the worker start exactly one more part, because the worker resets it when
        /// it consumes it. It is a manual-reset event, so a Set made before the worker's next 10 ms
        /// check is not lost.
        /// </summary>
        ManualResetEvent startMeasurementEvent = new ManualResetEvent(false);

        /// <summary>
        /// Static, so it is shared by every instance. OnMeasureDone writes false when another part
        /// follows and true when the run ends.
        /// </summary>
        private static bool measuredStoped;
        
        /// <summary>
        /// Non-null while a worker exists. StartMeasurement refuses to start while it is set, and
        /// the worker clears it when it exits.
        /// </summary>
        Thread measureThread = null;
        
        MeasureSettings measureSettings;
        /// <summary>
        /// Copied into every event argument and data point, so subscribers see sentinel values
        /// during error and abort paths.
        /// </summary>
        int measurePart = -1;

        MeasureState measureState = MeasureState.Stopped;
        /// <summary>
        /// Guards the two caches, which are read and written from the status callbacks and from
        /// EmptyCache.
        /// </summary>
        object cacheLock = new object();
        /// <summary>
        /// Last measinfo text turned into an event. HandleMeasInfo returns early when the new text
        /// is identical.
        /// </summary>
        string measInfoCache = string.Empty;
        string measMathodCache = string.Empty;
        
        /// <summary>
        /// The Function for the current part. The worker replaces it per part. It is null after the
        /// run ends or after the worker's error path.
        /// </summary>
        Function function = null;
        Connection connection = null;

        /// <summary>
        /// Subscribes to ConnectionClosed so that a lost connection can report MeasFailed while a
        /// Function exists.
        /// </summary>
        public MeasureControl(Connection conn)
        {
            this.connection = conn;
            this.connection.ConnectionClosed += new OnConnectionClosed(OnConnectionClosed);
        }

        /// <summary>
        /// Returns null when the connection is down. Otherwise it probes for a second electrometer:
        /// if the query succeeds the count is 2, and if it raises CommandFailedException the count
        /// stays 1. Any other exception from SendQuestion propagates to the caller.
        /// </summary>
        public static MeasCapabilities GetInstrumentCapabilities(Connection conn)
        {
            if (!conn.IsConnected)
            {
                return null;
            }

            MeasCapabilities result = new MeasCapabilities();
            // Preset to one, so a rejected query leaves a single electrometer without further
            // handling.
            result.ElectrometerCount = 1;

            try
            {
                conn.SendQuestion("#em2.1w?");
                result.ElectrometerCount = 2;
            }
            catch (CommandFailedException)
            {
            }

            return result;
        }

        /// <summary>
        /// After clearing, the next method or info line raises its event even if its text equals
        /// the last one seen.
        /// </summary>
        public void EmptyCache()
        {
            lock (this.cacheLock)
            {
                this.measInfoCache = string.Empty;
                this.measMathodCache = string.Empty;
            }
        }

        /// <summary>
        /// Attaches to a measurement that the instrument is already running. The Function is set up
        /// like the worker's, but with a 5000 ms peek timeout. measurePart is set to the first
        /// standalone part so that OnMeasureDone can continue from there, and the worker is started
        /// idle.
        /// </summary>
        public void JoinMeasurement(MeasureSettings settings)
        {
            this.function = this.connection.NewFunction("fds", 500, new FunctionPeek(this.OnMeasurePeek));
            this.function.Success += new FunctionSuccess(this.OnMeasureSuccess);
            this.function.Failed += new FunctionFailed(this.OnMeasureFailed);
            this.function.Done += new FunctionDone(this.OnMeasureDone);

            this.function.StartCmd = "measure";
            this.function.PeekCmd = "status";
            this.function.PeekCmdTimeout = 5000;
            this.function.InfoCmd = "info";
            this.function.AbortCmd = "stop";
            this.function.StateToken = "measurement:";

            // Cleared so that the first status line after joining always raises the method and
            // info events.
            this.EmptyCache();

            this.measureSettings = settings;
            // -1 stays if no part is standalone. Negative values fail OnMeasureDone's measurePart
            // >= 0 test, so the run ends when the joined function completes.
            this.measurePart = -1;

            // The first standalone index wins. With three parts and part 0 standalone, measurePart
            // becomes 0, so OnMeasureDone later signals the worker to start part 1. With the
            // standalone part last, no further part is started.
            for (int i = 0; i < this.measureSettings.Measurements.Length; i++)
            {
                if (this.measureSettings.Measurements[i].Standalone)
                {
                    this.measurePart = i;
                    break;
                }
            }

            // The start event is cleared so the worker only idles here. It must not issue a fresh
            // start while the joined run continues, and only OnMeasureDone may advance it. The stop
            // events of an earlier run on this instance are cleared.
            this.stopThreadEvent.Reset();
            this.threadStoppedEvent.Reset();
            this.startMeasurementEvent.Reset();
            this.measureThread = new Thread(new ThreadStart(this.MeasurementThread));
            this.measureThread.Start();

            // On failure the handlers are detached so that this Function's own callbacks no longer
            // reach them; the branch below calls OnMeasureDone directly instead. Removing a new
            // delegate instance works because delegates compare by target and method.
            bool fnJoinFailed = false;
            if (false == this.connection.JoinFunction(this.function))
            {
                fnJoinFailed = true;
                this.function.Success -= new FunctionSuccess(this.OnMeasureSuccess);
                this.function.Failed -= new FunctionFailed(this.OnMeasureFailed);
                this.function.Done -= new FunctionDone(this.OnMeasureDone);
            }

            // Raised with default arguments and no method, time or part, and it is raised even
            // when the join failed.
            EventHandler<MeasStartedEventArgs> evt = this.MeasStartedEvent;
            if (null != evt)
            {
                evt(this, new MeasStartedEventArgs());
            }
            
            this.function.ForcedPeek();
            if (fnJoinFailed)
            {
                // -3 makes OnMeasureDone take its finishing branch with Disconnected false. That
                // branch sets stopThreadEvent, which ends the idle worker started above.
                this.measurePart = -3;
                this.OnMeasureDone(this.function);
            }
        }

        /// <summary>
        /// Returns false, and leaves the running measurement as it is, if a worker already exists.
        /// Returns false, and raises MeasFailed through HandleMeasException, if the standalone
        /// layout is invalid. HandleMeasException also sets measurePart to -2 and switches the
        /// outputs off.
        /// </summary>
        public bool StartMeasurement(MeasureSettings settings)
        {
            // Only one worker per instance. A second call neither replaces the settings nor
            // touches the running parts.
            if (null != this.measureThread)
            {
                return false;
            }
            
            // Allows at most one standalone part, and requires MeasureTail.Standalone to match
            // whether any part is standalone. For example, parts [A, B(standalone), C(standalone)]
            // fail on C, and [A, B(standalone)] with a non-standalone tail fails the second check.
            bool haveStandalone = false;
            foreach (MeasureSettings.MeasurePart many in settings.Measurements)
            {
                if (false == haveStandalone && many.Standalone)
                {
                    haveStandalone = true;
                }
                else if (haveStandalone && many.Standalone)
                {
                    // The message has no leading number, so HandleMeasException falls into its
                    // catch branch. It raises MeasFailed with ErrorNumber 0, the translated
                    // "Unknown error:" name and the whole message (with a trailing space) as info,
                    // and sets measurePart to -2.
                    this.HandleMeasException(null, "There can only be one standalone measurement using MeasurePart");
                    return false;
                }
            }

            if (haveStandalone != settings.MeasureTail.Standalone)
            {
                this.HandleMeasException(null, "Only the last MeasurePart can be set to be standalone");
                return false;
            }

            this.measureSettings = settings;
            // The worker increments before use, so its first pass runs part 0.
            this.measurePart = -1;

            // The stop events of an earlier run on this instance are cleared. The start event is set
            // before the thread starts, so the worker's first pass starts part 0 without waiting
            // for a callback.
            this.stopThreadEvent.Reset();
            this.threadStoppedEvent.Reset();
            this.startMeasurementEvent.Set();
            this.measureThread = new Thread(new ThreadStart(this.MeasurementThread));
            this.measureThread.Start();

            return true;
        }

        /// <summary>
        /// Marks the state Stopping, ends the worker, and then aborts the instrument side. While
        /// waiting, it wakes every 100 ms and pumps window messages, so the UI keeps processing
        /// events until the worker sets threadStoppedEvent or is no longer alive.
        /// </summary>
        public void StopMeasurement()
        {
            this.measureState = MeasureState.Stopping;

            // The worker clears measureThread as it ends, so the thread is read once.
            Thread worker = this.measureThread;
            if (null != worker && worker.IsAlive)
            {
                this.stopThreadEvent.Set();
                while (worker.IsAlive)
                {
                    ManualResetEvent[] stopEvents = new ManualResetEvent[] { threadStoppedEvent };
                    if (WaitHandle.WaitAll(stopEvents, 100, true))
                    {
                        break;
                    }

                    // Application.DoEvents processes pending window messages, so the form stays
                    // responsive during the wait.
                    Application.DoEvents();
                }
            }

            if (null != this.function)
            {
                this.function.Stop();
                // The text parses as error 50 named AbortedByUser with empty info.
                // HandleMeasException switches the outputs off, sets measurePart to -3 and raises
                // MeasFailed. This happens on every call that has a Function, even if the run had
                // already stopped.
                this.HandleMeasException(this.function, "50 AbortedByUser");
            }
            else
            {
                // Without a Function the abort goes out as a raw command with a 2000 ms timeout,
                // so the instrument is still told to stop.
                this.connection.SendCommand("#fds.stop", 2000L);
            }
        }

        /// <summary>
        /// Sends the reset command with a 2000 ms timeout. It changes neither measurePart nor the
        /// worker nor the state.
        /// </summary>
        public void ResetPredictor()
        {
            this.connection.SendCommand("#fds.reset", 2000L);
        }

        /// <summary>
        /// Used when the connection is lost. It signals the worker to exit, detaches the Function
        /// if there is one, and ends the run through OnMeasureDone. Since -2 is negative,
        /// OnMeasureDone always takes its finishing branch here.
        /// </summary>
        public void KillFunction()
        {
            this.stopThreadEvent.Set();
            if (null != this.function)
            {
                this.function.Leave();
            }
            // -2 makes MeasFinished report Disconnected.
            this.measurePart = -2;
            this.OnMeasureDone(this.function);
        }

        /// <summary>
        /// Returns the raw field, including the negative sentinels.
        /// </summary>
        public int MeasuringPart
        {
            get
            {
                return this.measurePart;
            }
        }

        public MeasureState State
        {
            get
            {
                return this.measureState;
            }
        }

        #region MeasureThread
        /// <summary>
        /// Worker loop: it waits up to 10 ms on the stop signal, then checks the start signal
        /// without blocking. It ends on a stop signal, when no parts remain, or when starting a
        /// part throws. Every exit path sets threadStoppedEvent and clears measureThread.
        /// </summary>
        void MeasurementThread()
        {
            while (true)
            {
                if (this.stopThreadEvent.WaitOne(10, true))
                {
                    break;
                }

                if (this.startMeasurementEvent.WaitOne(0, true))
                {
                    // Reset right away so one Set starts one part. A Set arriving after this line
                    // is kept for the next pass.
                    this.startMeasurementEvent.Reset();

                    // With three parts and measurePart 2, 3 >= 3 ends the worker. With an empty
                    // Measurements array and -1, 0 >= 0 ends it before anything is sent.
                    if (this.measurePart + 1 >= this.measureSettings.Measurements.Length)
                    {
                        break;
                    }

                    this.measurePart++;
                    // A fresh Function per part, with its own callbacks. Unlike JoinMeasurement,
                    // no PeekCmdTimeout is set.
                    this.function = this.connection.NewFunction("fds", 500, new FunctionPeek(this.OnMeasurePeek));
                    this.function.Success += new FunctionSuccess(this.OnMeasureSuccess);
                    this.function.Failed += new FunctionFailed(this.OnMeasureFailed);
                    this.function.Done += new FunctionDone(this.OnMeasureDone);

                    this.function.StartCmd = "measure";
                    this.function.PeekCmd = "status";
                    this.function.InfoCmd = "info";
                    this.function.AbortCmd = "stop";
                    this.function.StateToken = "measurement:";

                    try
                    {
                        MeasStartedEventArgs eventArgs = new MeasStartedEventArgs();
                        eventArgs.Method = this.measureSettings.Measurements[this.measurePart].Method;
                        eventArgs.StartTime = DateTime.Now;
                        eventArgs.MeasurePart = this.measurePart;

                        // Each space-separated entry goes on its own line, followed by the closing
                        // %. For example, "10 100" is sent as "#fds.freqlist=\n10\n100\n%".
                        // Consecutive spaces give empty entries, which become empty lines.
                        if (null != this.measureSettings.Measurements[this.measurePart].FrequencyList)
                        {
                            string[] freqltmp = this.measureSettings.Measurements[this.measurePart].FrequencyList.Split(new char[] { ' ' });
                            string freql = "\n";
                            foreach (string s in freqltmp)
                            {
                                freql += s + "\n";
                            }

                            this.connection.SendCommand("#fds.freqlist=" + freql + "%", 2000L);
                        }

                        // Test leads use the same line-framed form with a closing %.
                        this.connection.SendCommand("#fds.testleads=\n" + this.measureSettings.TestLeads.ToString() + "%", 2000L);
                        // Both electrometer channels are enabled for every part.
                        this.connection.SendCommand("#em.enablech1=1");
                        this.connection.SendCommand("#em2.enablech2=1");

                        string usedSource = "";
                        // Only v200 turns the 200 V buffer and output on; the other sources turn
                        // them off. usedSource becomes the b: start parameter. Any other enum
                        // value throws NotSupportedException, which the catch below turns into the
                        // end of the run without MeasFailed.
                        switch (this.measureSettings.Source)
                        {
                            case MeasureSettings.VoltageSource.v10:
                                this.connection.SendCommand("#cio.enable10v=1");
                                this.connection.SendCommand("#buf200.enable=0");
                                this.connection.SendCommand("#dc.out200=0");
                                usedSource = "10";
                                break;
                            case MeasureSettings.VoltageSource.v200:
                                this.connection.SendCommand("#cio.enable200v=1");
                                this.connection.SendCommand("#buf200.enable=1");
                                this.connection.SendCommand("#dc.out200=1");
                                usedSource = "200";
                                break;
                            case MeasureSettings.VoltageSource.external:
                                this.connection.SendCommand("#cio.enableext=1");
                                this.connection.SendCommand("#buf200.enable=0");
                                this.connection.SendCommand("#dc.out200=0");
                                usedSource = "external";
                                break;
                            default:
                                throw new NotSupportedException();
                        }

                        // Each parameter is a key:value token. Numeric values use InvariantCulture
                        // so the decimal point is '.' whatever the machine's locale is.
                        string[] startParams = new string[] 
                        {
                            string.Format("m:{0}", MeasureSettings.MethodToString(this.measureSettings.Measurements[this.measurePart].Method)),
                            string.Format("a:{0}", this.measureSettings.Measurements[this.measurePart].Amplitude.ToString(CultureInfo.InvariantCulture)),
                            string.Format("f:{0}", this.measureSettings.Measurements[this.measurePart].Frequency.ToString(CultureInfo.InvariantCulture)),
                            string.Format("c:{0}", MeasureSettings.ConfigToString(this.measureSettings.Config)),
                            string.Format("b:{0}", usedSource),
                            string.Format("t:{0}", this.measureSettings.Measurements[this.measurePart].StopTime.ToString(CultureInfo.InvariantCulture)),
                            string.Format("lf:{0}", this.measureSettings.FrequencyLine.ToString(CultureInfo.InvariantCulture)),
                            string.Format("cf:{0}", this.measureSettings.Measurements[this.measurePart].CapFeedback.ToString(CultureInfo.InvariantCulture)),
                            string.Format("sf:{0}", this.measureSettings.Measurements[this.measurePart].SwitchFrequency.ToString(CultureInfo.InvariantCulture)),
                            string.Format("r:{0}", this.measureSettings.Measurements[this.measurePart].Repeat.ToString()) 
                        };

                        // Rebuilds the identical list with one extra vaxchk:0 token appended at
                        // the end.
                        if (this.measureSettings.Suppress109)
                        {
                            startParams = new string[]
                            {
                                string.Format("m:{0}", MeasureSettings.MethodToString(this.measureSettings.Measurements[this.measurePart].Method)),
                                string.Format("a:{0}", this.measureSettings.Measurements[this.measurePart].Amplitude.ToString(CultureInfo.InvariantCulture)),
                                string.Format("f:{0}", this.measureSettings.Measurements[this.measurePart].Frequency.ToString(CultureInfo.InvariantCulture)),
                                string.Format("c:{0}", MeasureSettings.ConfigToString(this.measureSettings.Config)),
                                string.Format("b:{0}", usedSource),
                                string.Format("t:{0}", this.measureSettings.Measurements[this.measurePart].StopTime.ToString(CultureInfo.InvariantCulture)),
                                string.Format("lf:{0}", this.measureSettings.FrequencyLine.ToString(CultureInfo.InvariantCulture)),
                                string.Format("cf:{0}", this.measureSettings.Measurements[this.measurePart].CapFeedback.ToString(CultureInfo.InvariantCulture)),
                                string.Format("sf:{0}", this.measureSettings.Measurements[this.measurePart].SwitchFrequency.ToString(CultureInfo.InvariantCulture)),
                                string.Format("r:{0}", this.measureSettings.Measurements[this.measurePart].Repeat.ToString()),
                                string.Format("vaxchk:{0}", "0")
                            };
                        }

                        // Outputs are switched on before the start. HandleMeasException and this
                        // method's catch switch them off again.
                        this.connection.SendCommand("#cio.outputs=1");

                        // Cleared per part so that the new part's first method and info lines
                        // raise events even if their text equals the previous part's.
                        this.EmptyCache();
                        this.function.StartParams = startParams;
                        // A false return is turned into a plain Exception. That exception is not a
                        // CommandFailedException, so the catch raises MeasFinished only, without
                        // MeasFailed.
                        if (!this.function.Start())
                        {
                            throw new Exception("Failed to start measurment");
                        }
                        
                        // Raised only after Start succeeded, on this worker thread, with the
                        // method, local start time and part index.
                        EventHandler<MeasStartedEventArgs> evt = this.MeasStartedEvent;
                        if (null != evt)
                        {
                            evt(this, eventArgs);
                        }


                    }
                    catch (Exception error)
                    {
                        // Only CommandFailedException goes through HandleMeasException, which sets
                        // measurePart to -2 and raises MeasFailed. Every exception then raises
                        // MeasFinished with Disconnected false, detaches and drops the Function,
                        // and tries to switch the outputs off with errors ignored. After that the
                        // worker exits.
                        if (error is CommandFailedException)
                        {
                            this.HandleMeasException(this.function, (error as CommandFailedException).ErrorInfo);
                        }

                        EventHandler<MeasFinishedEventArgs> evt = this.MeasFinishedEvent;
                        if (null != evt)
                        {
                            evt(this, new MeasFinishedEventArgs() { Disconnected = false });
                        }

                        if (null != this.function)
                        {
                            this.function.Leave();
                        }

                        this.function = null;

                        try
                        {
                            this.connection.SendCommand("#cio.outputs=0");
                        }
                        catch
                        {
                        }
                        break;
                    }
                }
            }

            this.threadStoppedEvent.Set();
            this.measureThread = null;
        }
        #endregion

        #region MeasureThread Handle Methods
        /// <summary>
        /// Parses text such as "&lt;method&gt; running": the first token goes through
        /// StringToMethod, and the second is true only if it equals "running" exactly. Text
        /// identical to the cached value raises nothing.
        /// </summary>
        void HandleMeasMethod(Function fn, string measMethod)
        {
            lock (this.cacheLock)
            {
                if (this.measMathodCache == measMethod)
                {
                    return;
                }
            }

            MeasMethodEventArgs evtArgs = new MeasMethodEventArgs();
            evtArgs.MeasurementPart = this.measurePart;
            // RemoveEmptyEntries keeps repeated spaces from producing empty tokens. Empty text
            // yields no tokens and an event with default Method and Running false.
            string[] measTokens = measMethod.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            if (measTokens.Length >= 1)
            {
                evtArgs.Method = MeasureSettings.StringToMethod(measTokens[0]);
            }
            
            if (measTokens.Length >= 2)
            {
                evtArgs.Running = measTokens[1].Equals("running", StringComparison.InvariantCulture);
            }

            // The cache is stored only after parsing. If StringToMethod throws, the cache keeps
            // its old value, so the same text is tried again on the next peek.
            lock (this.cacheLock)
            {
                this.measMathodCache = measMethod;
            }

            EventHandler<MeasMethodEventArgs> evt = this.MeasMethodEvent;
            if (null != evt)
            {
                evt(this, evtArgs);
            }
        }

        /// <summary>
        /// Parses space-separated name=value pairs; unknown names and empty tokens fall to the
        /// default case. For example, "a=0.5 f=100 r=10 t=50" gives Amplitude 0.5, Frequency 100,
        /// RemainSamples 10 and TotalSamples 50. Unmentioned fields keep their defaults. As with
        /// the method, identical text is skipped and the cache is stored only after parsing.
        /// </summary>
        void HandleMeasInfo(Function fn, string measInfo)
        {
            lock (this.cacheLock)
            {
                if (this.measInfoCache == measInfo)
                {
                    return;
                }
            }

            MeasInfoEventArgs evtArgs = new MeasInfoEventArgs();
            evtArgs.MeasurementPart = this.measurePart;

            string[] infoTokens = measInfo.Split(new char[] { ' ' });
            foreach (string many in infoTokens)
            {
                // Splitting on every '=' means only the text between the first and second '='
                // becomes the value.
                string[] nameAndValue = many.Split(new char[] { '=' });
                switch (nameAndValue[0])
                {
                    case "a":
                        evtArgs.Amplitude = double.Parse(nameAndValue[1], CultureInfo.InvariantCulture);
                        break;
                    case "r":
                        evtArgs.RemainSamples = double.Parse(nameAndValue[1], CultureInfo.InvariantCulture);
                        break;
                    case "t":
                        evtArgs.TotalSamples = double.Parse(nameAndValue[1], CultureInfo.InvariantCulture);
                        break;
                    case "c":
                        evtArgs.Config = MeasureSettings.StringToConfig(nameAndValue[1]);
                        break;
                    case "f":
                        evtArgs.Frequency = double.Parse(nameAndValue[1], CultureInfo.InvariantCulture);
                        break;
                    case "u0":
                        evtArgs.VoltageChannel0 = double.Parse(nameAndValue[1], CultureInfo.InvariantCulture);
                        break;
                    case "u2":
                        evtArgs.VoltageChannel2 = double.Parse(nameAndValue[1], CultureInfo.InvariantCulture);
                        break;
                    case "i1":
                        evtArgs.CurrentChannel1 = double.Parse(nameAndValue[1], CultureInfo.InvariantCulture);
                        break;
                    case "i3":
                        evtArgs.CurrentChannel3 = double.Parse(nameAndValue[1], CultureInfo.InvariantCulture);
                        break;
                    case "em1":
                        evtArgs.EM1Gain = MeasureGain.Parse(nameAndValue[1]);
                        break;
                    case "em2":
                        evtArgs.EM2Gain = MeasureGain.Parse(nameAndValue[1]);
                        break;
                    default:
                        break;
                }
            }

            lock (this.cacheLock)
            {
                this.measInfoCache = measInfo;
            }

            EventHandler<MeasInfoEventArgs> evt = this.MeasInfoEvent;
            if (null != evt)
            {
                evt(this, evtArgs);
            }
        }

        /// <summary>
        /// Builds one DCMeasPoint per status line, tagged with the current part, and sends them all
        /// in one MeasDataEvent. Names missing from a line leave the field at its default.
        /// </summary>
        void HandleMeasPointDC(Function fn, string[] measPointDC)
        {
            List<DCMeasPoint> measPoints = new List<DCMeasPoint>();
            foreach (string many in measPointDC)
            {
                DCMeasPoint measPoint = new DCMeasPoint();
                measPoint.Index = this.measurePart;

                string[] measPointTokens = many.Split(new char[] { ' ' });
                foreach (string token in measPointTokens)
                {
                    string[] nameAndValue = token.Split(new char[] { '=' });

                    switch (nameAndValue[0])
                    {
                        case "time":
                            measPoint.Time = double.Parse(nameAndValue[1], CultureInfo.InvariantCulture);
                            break;
                        case "voltage0":
                            measPoint.Voltage0 = double.Parse(nameAndValue[1], CultureInfo.InvariantCulture);
                            break;
                        case "current1":
                            measPoint.Current1 = double.Parse(nameAndValue[1], CultureInfo.InvariantCulture);
                            break;
                        case "voltage2":
                            measPoint.Voltage2 = double.Parse(nameAndValue[1], CultureInfo.InvariantCulture);
                            break;
                        case "current3":
                            measPoint.Current3 = double.Parse(nameAndValue[1], CultureInfo.InvariantCulture);
                            break;
                        default:
                            break;
                    }
                }

                measPoints.Add(measPoint);
            }

            MeasDataEventArgs evtArgs = new MeasDataEventArgs()
                {
                    MeasPoint = measPoints.ToArray()
                };
            EventHandler<MeasDataEventArgs> evt = this.MeasDataEvent;
            if (null != evt)
            {
                evt(this, evtArgs);
            }
        }

        /// <summary>
        /// One entry per line, with config preset to the enum default. u, iac and y are kept as raw
        /// strings, while f, idc and ihum are parsed as invariant doubles.
        /// </summary>
        void HandleMeasInitPoint(Function fn, string[] measPoint)
        {
            List<MeasInitPointData> measPoints = new List<MeasInitPointData>();
            foreach (string many in measPoint)
            {
                MeasInitPointData measData = new MeasInitPointData();
                measData.point = new InitMeasurePoint();
                measData.config = default(MeasureSettings.Configuration);

                string[] measPointTokens = many.Split(new char[] { ' ' });
                foreach (string token in measPointTokens)
                {
                    string[] nameAndValue = token.Split(new char[] { '=' });

                    switch (nameAndValue[0])
                    {
                        case "c":
                            measData.config = MeasureSettings.StringToConfig(nameAndValue[1]);
                            break;
                        case "f":
                            measData.point.Frequency = double.Parse(nameAndValue[1], CultureInfo.InvariantCulture);
                            break;
                        case "u":
                            measData.point.U = nameAndValue[1];
                            break;
                        case "iac":
                            measData.point.Iac = nameAndValue[1];
                            break;
                        case "y":
                            measData.point.Y = nameAndValue[1];
                            break;
                        case "idc":
                            measData.point.Idc = double.Parse(nameAndValue[1], CultureInfo.InvariantCulture);
                            break;
                        case "ihum":
                            measData.point.Ihum = double.Parse(nameAndValue[1], CultureInfo.InvariantCulture);
                            break;
                        default:
                            break;
                    }
                }

                measPoints.Add(measData);
            }

            MeasInitPointEventArgs evtArgs = new MeasInitPointEventArgs()
            {
                points = measPoints.ToArray()
            };
            EventHandler<MeasInitPointEventArgs> evt = this.MeasInitPointEvent;
            if (null != evt)
            {
                evt(this, evtArgs);
            }
        }

        /// <summary>
        /// One entry per line with six double fields. The event arguments are built only when a
        /// subscriber exists.
        /// </summary>
        void HandleMeasInitHookup(Function fn, string[] measPoint)
        {
            List<MeasInitHookupData> measPoints = new List<MeasInitHookupData>();
            foreach (string many in measPoint)
            {
                MeasInitHookupData measDataP = new MeasInitHookupData();

                string[] measPointTokens = many.Split(new char[] { ' ' });
                foreach (string token in measPointTokens)
                {
                    string[] nameAndValue = token.Split(new char[] { '=' });

                    switch (nameAndValue[0])
                    {
                        case "crb":
                            measDataP.crb = double.Parse(nameAndValue[1], CultureInfo.InvariantCulture);
                            break;
                        case "crg":
                            measDataP.crg = double.Parse(nameAndValue[1], CultureInfo.InvariantCulture);
                            break;
                        case "cbg":
                            measDataP.cbg = double.Parse(nameAndValue[1], CultureInfo.InvariantCulture);
                            break;
                        case "csg":
                            measDataP.csg = double.Parse(nameAndValue[1], CultureInfo.InvariantCulture);
                            break;
                        case "csr":
                            measDataP.csr = double.Parse(nameAndValue[1], CultureInfo.InvariantCulture);
                            break;
                        case "csb":
                            measDataP.csb = double.Parse(nameAndValue[1], CultureInfo.InvariantCulture);
                            break;
                        default:
                            break;
                    }
                }

                measPoints.Add(measDataP);
            }

            EventHandler<MeasInitHookupEventArgs> evt = this.MeasInitHookupEvent;
            if (null != evt)
            {
                evt(this, new MeasInitHookupEventArgs() { data = measPoints.ToArray() });
            }
        }

        /// <summary>
        /// Builds FDSMeasPoint entries and raises the same MeasDataEvent as DC points, so
        /// subscribers tell the two kinds apart by element type. Only index [0] of u0 and u2 is
        /// read; other indices fall to the default case.
        /// </summary>
        void HandleMeasPoint(Function fn, string[] measPoint)
        {
            List<FDSMeasPoint> measPoints = new List<FDSMeasPoint>();
            foreach (string many in measPoint)
            {
                FDSMeasPoint measPointP = new FDSMeasPoint();
                measPointP.Index = this.measurePart;

                string[] measPointTokens = many.Split(new char[] { ' ' });
                foreach (string token in measPointTokens)
                {
                    string[] nameAndValue = token.Split(new char[] { '=' });

                    switch (nameAndValue[0])
                    {
                        case "c":
                            {
                                measPointP.Config = MeasureSettings.StringToConfig(nameAndValue[1]);
                            }
                            break;
                        case "t":
                            {
                                measPointP.Time = double.Parse(nameAndValue[1], CultureInfo.InvariantCulture);
                            }
                            break;
                        case "f":
                            {
                                measPointP.Frequency = double.Parse(nameAndValue[1], CultureInfo.InvariantCulture);
                            }
                            break;
                        case "sweep":
                            {
                                measPointP.Sweep = int.Parse(nameAndValue[1]);
                            }
                            break;
                        case "dc0":
                            {
                                measPointP.DC0 = double.Parse(nameAndValue[1], CultureInfo.InvariantCulture);
                            }
                            break;
                        case "dc1":
                            {
                                measPointP.DC1 = double.Parse(nameAndValue[1], CultureInfo.InvariantCulture);
                            }
                            break;
                        case "dc2":
                            {
                                measPointP.DC2 = double.Parse(nameAndValue[1], CultureInfo.InvariantCulture);
                            }
                            break;
                        case "dc3":
                            {
                                measPointP.DC3 = double.Parse(nameAndValue[1], CultureInfo.InvariantCulture);
                            }
                            break;
                        case "u0[0]":
                            {
                                measPointP.U0 = Complex.Parse(nameAndValue[1]);
                            }
                            break;
                        case "u2[0]":
                            {
                                measPointP.U2 = Complex.Parse(nameAndValue[1]);
                            }
                            break;
                        // All eight indices feed one field, so when a line has several, the last
                        // one wins. For example, "z1[0]=A z1[1]=B" leaves Z1 parsed from B.
                        case "z1[0]":
                        case "z1[1]":
                        case "z1[2]":
                        case "z1[3]":
                        case "z1[4]":
                        case "z1[5]":
                        case "z1[6]":
                        case "z1[7]":
                            {
                                measPointP.Z1 = Complex.Parse(nameAndValue[1]);
                            }
                            break;
                        case "z3[0]":
                        case "z3[1]":
                        case "z3[2]":
                        case "z3[3]":
                        case "z3[4]":
                        case "z3[5]":
                        case "z3[6]":
                        case "z3[7]":
                            {
                                measPointP.Z3 = Complex.Parse(nameAndValue[1]);
                            }
                            break;
                        default:
                            break;
                    }
                }

                measPoints.Add(measPointP);
            }

            MeasDataEventArgs evtArgs = new MeasDataEventArgs()
            {
                MeasPoint = measPoints.ToArray()
            };
            EventHandler<MeasDataEventArgs> evt = this.MeasDataEvent;
            if (null != evt)
            {
                evt(this, evtArgs);
            }
        }

        /// <summary>
        /// Switches the outputs off when connected, ignoring errors, and sets measurePart to -2;
        /// with null text it stops there. Otherwise it expects "[EXCEPTION] number name info...".
        /// For example, "EXCEPTION 7 Name \"a b\"" gives offset 1, number 7, name Name and info "a
        /// b".
        /// </summary>
        void HandleMeasException(Function fn, string p)
        {
            try
            {
                if (null != this.connection && this.connection.IsConnected)
                {
                    this.connection.SendCommand("#cio.outputs=0");
                }
            }
            catch
            {
            }

            this.measurePart = -2;

            if (null == p)
            {
                return;
            }
            
            string[] tokens = p.Trim().Split(new char[] { ' ' });
            int offset = 0;
            // The comparison is exact and case-sensitive. Lines routed from OnMeasurePeek have
            // already lost their "exception:" prefix.
            if (tokens[0] == "EXCEPTION")
			{
				offset = 1;
			}
			
			try
			{
            int errorNumber = int.Parse(tokens[offset]);
            string errorName = tokens[offset + 1];
            string errorInfo="";
            // The remaining tokens are rejoined with single spaces and trimmed. Empty tokens from
            // repeated spaces are kept, so the inner spacing is preserved.
            for (int i = offset + 2; i < tokens.Length; i++)
            {
                errorInfo += tokens[i] + " ";
            }
            errorInfo = errorInfo.Trim();

            // One leading and one trailing quote are removed, each independently of the other.
            if (errorInfo.StartsWith("\""))
            {
                errorInfo = errorInfo.Remove(0, 1);
            }
            if (errorInfo.EndsWith("\""))
            {
                errorInfo = errorInfo.Remove(errorInfo.Length - 1);
            }

            // Error 50 turns -2 into -3, so a later OnMeasureDone reports Disconnected false and
            // starts no next part.
            if (errorNumber == 50)
            {
                this.measurePart = -3;
            }

            EventHandler<MeasFailedEventArgs> evt = this.MeasFailedEvent;
            if (null != evt)
            {
                evt(this, new MeasFailedEventArgs()
                {
                    ErrorNumber = errorNumber,
                    ErrorName = errorName,
                    ErrorInfo = errorInfo
                });
            }
			}
			catch
			{
				// Reached when the number does not parse or the name token is missing. It reports
				// number 0, the translated "Unknown error:" name, and every token from the offset
				// joined with a trailing space.
				string errorInfo="";
				for (int i = offset ; i < tokens.Length; i++)
				{
					errorInfo += tokens[i] + " ";
				}
				EventHandler<MeasFailedEventArgs> evt = this.MeasFailedEvent;
				if (null != evt)
				{
					evt(this, new MeasFailedEventArgs()
					{
						ErrorNumber = 0,
						ErrorName = Belrilio.Communication.Translate.T("Unknown error:"),
						ErrorInfo = errorInfo
					});
				}
			}
        }
        #endregion
        #region Function Callbacks

        /// <summary>
        /// Raises MeasFailed with default arguments only while a Function exists. It changes
        /// neither measurePart nor the worker; KillFunction does that.
        /// </summary>
        void OnConnectionClosed(Connection c)
        {
            EventHandler<MeasFailedEventArgs> evt = this.MeasFailedEvent;

            if (null != evt)
            {
                if (null != this.function)
                {
                    evt(this, new MeasFailedEventArgs());
                }
            }
        }
        /// <summary>
        /// Splits each line at ':' and rejoins all pieces after the first, so colons inside the
        /// data survive. For example, "measpoint:t=1 c=x:y" gives prefix measpoint and data "t=1
        /// c=x:y". Method, info and exception lines are handled at once, in line order. Point lines
        /// are collected and dispatched after the loop, one batch per kind, in the fixed order
        /// initpoint, inithookup, measpoint, measpointdc.
        /// </summary>
        void OnMeasurePeek(Function fn, string[] sneakPeek)
        {
            List<string> measPoints = new List<string>();
            List<string> measPointsP = new List<string>();
            List<string> measPointsDP = new List<string>();
            List<string> measPointsDC = new List<string>();

            foreach (string s in sneakPeek)
            {
                string[] tokens = s.Split(new char[] { ':' });
                string data = "";
                for (int i = 1; i < tokens.Length; i++)
                {
                    data += tokens[i] + ":";
                }

                // Drops the ':' that the loop appended after the last piece. A line without ':'
                // keeps data as "".
                if (tokens.Length > 1)
                {
                    data = data.Remove(data.Length - 1);
                }

                switch (tokens[0])
                {
                    case "measurement":
                        this.HandleMeasMethod(fn, data);
                        break;
                    case "measinfo":
                        this.HandleMeasInfo(fn, data);
                        break;
                    case "initpoint":
                        measPointsP.Add(data);
                        break;
                    case "inithookup":
                        measPointsDP.Add(data);
                        break;
                    case "measpoint":
                        measPoints.Add(data);
                        break;
                    case "measpointdc":
                        measPointsDC.Add(data);
                        break;
                    case "exception":
                        this.HandleMeasException(fn, data);
                        break;
                    default:
                        break;
                }
            }

            if (measPointsP.Count > 0)
            {
                this.HandleMeasInitPoint(fn, measPointsP.ToArray());
            }

            if (measPointsDP.Count > 0)
            {
                this.HandleMeasInitHookup(fn, measPointsDP.ToArray());
            }

            if (measPoints.Count > 0)
            {
                this.HandleMeasPoint(fn, measPoints.ToArray());
            }

            if (measPointsDC.Count > 0)
            {
                this.HandleMeasPointDC(fn, measPointsDC.ToArray());
            }
        }

        /// <summary>
        /// The only place that sets Measuring.
        /// </summary>
        void OnMeasureSuccess(Function fn)
        {
            this.measureState = MeasureState.Measuring;
        }

        /// <summary>
        /// Stops the worker before reporting, so no further part is started after a failure.
        /// </summary>
        void OnMeasureFailed(Function fn, string info)
        {
            this.stopThreadEvent.Set();

            this.HandleMeasException(fn, info);
        }

        /// <summary>
        /// If more parts remain, the worker is only signalled to start the next one. Otherwise the
        /// run is finished and MeasFinished reports Disconnected only when measurePart is -2.
        /// </summary>
        void OnMeasureDone(Function fn)
        {
            // More parts follow only if the worker still exists and measurePart is a real index
            // with a successor. With three parts, finishing part 0 gives 0 + 1 < 3 and signals the
            // worker, while finishing part 2 ends the run. Every negative sentinel ends it too.
            if (null != this.measureThread
                    && this.measurePart >= 0
                    && this.measurePart + 1 < this.measureSettings.Measurements.Length)
            {
                this.startMeasurementEvent.Set();
                SoltaVia.MeasureControl.SetMeasuredStopped(false);
                return;
            }

            // Ends the worker whether it is idle or waiting.
            this.stopThreadEvent.Set();
            this.measureState = MeasureState.Stopped;
            SoltaVia.MeasureControl.SetMeasuredStopped(true);

            EventHandler<MeasFinishedEventArgs> evt = this.MeasFinishedEvent;
            if (null != evt)
            {
                evt(this, new MeasFinishedEventArgs() { Disconnected = this.measurePart == -2 });
            }

            // Cleared last, so a later StopMeasurement sends the raw stop command instead of
            // stopping this Function.
            this.function = null;
        }
        #endregion

        /// <summary>
        /// Handlers run synchronously on the raising thread. After StartMeasurement, MeasStarted
        /// comes from the worker thread, so handlers that touch WinForms controls must marshal to
        /// the UI thread.
        /// </summary>
        public event EventHandler<MeasStartedEventArgs> MeasStartedEvent;
        public event EventHandler<MeasAbortingEventArgs> MeasAbortingEvent;
        public event EventHandler<MeasFinishedEventArgs> MeasFinishedEvent;
        public event EventHandler<MeasFailedEventArgs> MeasFailedEvent;
        public event EventHandler<MeasInfoEventArgs> MeasInfoEvent;
        public event EventHandler<MeasDataEventArgs> MeasDataEvent;
        public event EventHandler<MeasInitPointEventArgs> MeasInitPointEvent;
        public event EventHandler<MeasInitHookupEventArgs> MeasInitHookupEvent;
        public event EventHandler<MeasMethodEventArgs> MeasMethodEvent;

        /// <summary>
        /// Static setter and getter for the flag shared by every instance. OnMeasureDone is the
        /// only writer shown.
        /// </summary>
        public static void SetMeasuredStopped(bool state)
        {
            measuredStoped = state;
        }
        public static bool GetMeasuredStopped()
        {
            return measuredStoped;
        }
    }
}
