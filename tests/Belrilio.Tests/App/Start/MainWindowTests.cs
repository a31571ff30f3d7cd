/*
 * Runs MainForm end to end against the simulated Instrument on loopback. A WinForms timer acts as
 * the user: it fills in and confirms connect dialogs and closes message boxes, keeping their
 * titles. InWindow starts the instrument, sets user settings, shows and connects the window,
 * reconnects it, runs the test's work, and then records every control so Dispose can detach it.
 * Measure writes and opens a file, and Run clicks start and pumps messages until the finished
 * event. Dispose removes handlers that target window parts from shared events, disconnects, and
 * restores known types and test objects.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Belrilio.Communication;
using Belrilio.ManualControl;
using Belrilio.ManualControl.NewSweep.Factory;
using Belrilio.ManualControl.NewSweep.Factory.Creators;
using Belrilio300.DataTypes;
using InstrumentSimulator;
using Jalrera.Settings;
using Xunit;

namespace Belrilio.Tests.App.Start
{
    /// <summary>
    /// The program as it starts: the main window, connected to the simulated instrument, measures
    /// a sweep as its start button runs it. Message boxes are answered and the connect dialog is
    /// filled in as a user would.
    /// </summary>
    public class MainWindowTests : IDisposable
    {
        private readonly string dir = Path.Combine(Path.GetTempPath(), "mainwindow-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// A WinForms timer ticks on the UI thread, so it acts only while messages are pumped, as
        /// in Pump or in a modal dialog's loop.
        /// </summary>
        private readonly System.Windows.Forms.Timer user = new System.Windows.Forms.Timer { Interval = 300 };
        private Instrument instrument;
        /// <summary>
        /// Titles of the message boxes the timer closed; Run reports them and the last test checks
        /// them.
        /// </summary>
        private readonly List<string> answered = new List<string>();
        private readonly List<Form> dialogs = new List<Form>();
        /// <summary>
        /// Objects whose handlers Dispose strips from the shared events.
        /// </summary>
        private readonly HashSet<object> windowParts = new HashSet<object>();
        /// <summary>
        /// A copy of the registered types as they are before any window starts, put back in
        /// Dispose.
        /// </summary>
        private readonly List<Type> knownTypes = new List<Type>(KnownTypes.Types);

        public MainWindowTests()
        {
            Directory.CreateDirectory(dir);
            // The catalogues where the installed program has them, for each test's window.
            AppCore.Application.CopyFiles(AppDomain.CurrentDomain.BaseDirectory, Helpers.GetAppDataPath(), "*.xml", false);
            AppCore.Application.CopyFiles(AppDomain.CurrentDomain.BaseDirectory, Helpers.GetAppDataPath(), "*.mpf", false);
            user.Tick += (s, e) =>
            {
                // A snapshot, because closing a form changes Application.OpenForms.
                foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                {
                    if (form is ConnectDialog)
                    {
                        dialogs.Add(form);
                        form.Controls.Find("textMediaAddress", true)[0].Text = "127.0.0.1";
                        ((Button)form.Controls.Find("btnOK", true)[0]).PerformClick();
                    }
                    else if (form.GetType().Name.Contains("MessageBox"))
                    {
                        answered.Add(form.Text);
                        form.Close();
                    }
                }
            };
            user.Start();
        }

        /// <summary>
        /// Takes the closed window and its browser off the program's shared events, as the
        /// program's exit would, so later tests meet no disposed window.
        /// </summary>
        private static void Unsubscribe(HashSet<object> targets, params object[] sources)
        {
            foreach (object source in sources)
            {
                // A Type as source stands for its static fields and an instance for its instance
                // fields; base types are walked because GetFields does not return private fields
                // of base classes.
                bool isStatic = source is Type;
                for (Type t = isStatic ? (Type)source : source.GetType(); t != null; t = t.BaseType)
                    foreach (FieldInfo field in t.GetFields(BindingFlags.NonPublic | BindingFlags.Public | (isStatic ? BindingFlags.Static : BindingFlags.Instance)))
                    {
                        // Only delegate-typed fields, such as event backing fields, hold handlers;
                        // other fields are skipped.
                        Delegate handlers = typeof(Delegate).IsAssignableFrom(field.FieldType) ? (Delegate)field.GetValue(isStatic ? null : source) : null;
                        if (handlers == null)
                            continue;
                        // Iterates a fixed invocation list while building a new one;
                        // Delegate.Remove returns null once no handler is left, and that null is
                        // written back.
                        foreach (Delegate handler in handlers.GetInvocationList())
                            if (handler.Target != null && targets.Contains(handler.Target))
                                handlers = Delegate.Remove(handlers, handler);
                        field.SetValue(isStatic ? null : source, handlers);
                    }
            }
        }

        public void Dispose()
        {
            object[] sources = { AppCore.file, AppCore.testBrowser, AppCore.measureEventRouter, AppCore.application, AppCore.stateMachineRouter,
                AppCore.application.ConnectionHandler, typeof(ManualControl.Settings.Settings), typeof(ManualControl.Settings.SettingsControl), typeof(BelrilioFile) };
            windowParts.Add(AppCore.testBrowser.browserController);
            // The router's hooks on the connection, which the next window's start makes again.
            windowParts.Add(AppCore.measureEventRouter);
            // Runs before the references below are cleared, because it needs the browser
            // controller as a target.
            Unsubscribe(windowParts, sources);
            AppCore.testBrowser.browserController = null;
            AppCore.application.MainForm = null;
            AppCore.application.ConnectionHandler.Disconnect();
            // The window registered its known types, and loaded the test objects from the test
            // host's folder; the shipped ones are those next to the tests.
            KnownTypes.Types.Clear();
            KnownTypes.Types.AddRange(knownTypes);
            MeasurementObject.LoadTestObjects(Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TestObjects"), "*.xml"));
            user.Dispose();
            // instrument is null when no test in this instance called InWindow, as in the last
            // test.
            instrument?.Dispose();
            Directory.Delete(dir, true);
        }

        /// <summary>The window's controls, to be taken off the shared events after the test.</summary>
        private void Forget(Control window)
        {
            // Walks the control tree with a stack, so every nested control is added, at any depth.
            Stack<Control> controls = new Stack<Control>(new[] { window });
            while (controls.Count > 0)
            {
                Control control = controls.Pop();
                windowParts.Add(control);
                foreach (Control inner in control.Controls)
                    controls.Push(inner);
            }
        }

        private static void Pump(Func<bool> until, int seconds)
        {
            Stopwatch watch = Stopwatch.StartNew();
            // Pumps messages every 20 ms until until() is true or the time runs out; a timeout
            // returns quietly, so callers assert afterwards; Pump(() => false, 1) just processes
            // messages for one second.
            while (!until() && watch.Elapsed.TotalSeconds < seconds)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        private static void Click(MainForm window, string handler)
        {
            // The handlers are private, so they are called by reflection with a null sender, as a
            // click would call them.
            typeof(MainForm).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(window, new object[] { null, EventArgs.Empty });
        }

        /// <summary>
        /// The program's window, connected to the instrument, as work finds it; closed afterwards.
        /// </summary>
        private void InWindow(Action<MainForm> work)
        {
            // A SocketException is caught while tries is below 60, one second apart; at tries 60
            // the filter fails and the exception escapes, so at most 61 attempts are made.
            for (int tries = 0; instrument == null; tries++)
            {
                try { instrument = new Instrument(IPAddress.Loopback, 1e-9, 1e10); }
                catch (SocketException) when (tries < 60) { Thread.Sleep(1000); }
            }
            // The default test lead.
            SettingsManager.UserSettings.Set("General", "TestLead", "Single red/blue 18m/60ft");
            SettingsManager.UserSettings.Set("General", "Generator", "Internal200vpeak");
            SettingsManager.UserSettings.Set("General", "BetaRelease", "false");
            SettingsManager.UserSettings.Set("Connection", "MulticastIP", "127.0.0.1");
            using (MainForm window = new MainForm())
            {
                window.Show();
                // The test objects the program finds next to itself are those next to the tests.
                MeasurementObject.LoadTestObjects(Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TestObjects"), "*.xml"));
                // The frequency skin's model reads the materials next to the program; so are they next to the tests.
                foreach (Control skin in NewFile.NewFileSetup.All(window).OfType<ManualControl.ControlSkins.FreqSweepChannelControl>())
                    ((MODSClr.MODS)typeof(ManualControl.ControlSkins.FreqSweepChannelControl).GetField("mMODS", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(skin)).LoadMaterial1(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Paper.mpf"));
                Pump(() => false, 1);
                Assert.True(window.Visible);
                AppCore.application.ConnectionHandler.Connect(window);
                Assert.True(AppCore.application.ConnectionHandler.IsConnected);
                // A reconnect, the first link's close reaching the program late, as when its reader wakes.
                Connection first = (Connection)typeof(ConnectionHandler).GetField("connection", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(AppCore.application.ConnectionHandler);
                AppCore.application.ConnectionHandler.Disconnect();
                AppCore.application.ConnectionHandler.Connect(window);
                // Closes the old link after the new one is up; the window must survive this, and
                // each connect dialog must already be disposed.
                typeof(Connection).GetMethod("OnMediaClosed", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(first, new object[] { null });
                Assert.All(dialogs, d => Assert.True(d.IsDisposed));

                work(window);

                Forget(window);
                window.Close();
            }
        }

        /// <summary>
        /// Opens a file name with the transformer sweep that the creator of type makes in config
        /// (then setup), and runs it.
        /// </summary>
        private string Measure(MainForm window, string name, MeasurementType type, MeasureSettings.Configuration config, Action<Sweep> setup, Func<Sweep, bool> stop)
        {
            BelrilioFile file = new BelrilioFile { FileName = Path.Combine(dir, name) };
            ISweepCreator creator = SweepFactory.GetCreator(type);
            Sweep sweep = creator.CreateSweepInstance();
            // The object type and test mode ids are set before SettingsChanged and GenerateSweep,
            // which then run in that order.
            sweep.ObjectTypeId = "972a5ab9-3124-45d7-988b-5ff6ceae0695";
            sweep.Settings.TestModeId = "c4f55942-57ec-4653-ba51-177dbeeec358";
            sweep.MeasureSettings.Config = config;
            sweep.MeasureData.DataProcessor.SettingsChanged();
            // GenerateSweep takes the sweep by ref; setup runs after it, so its values override
            // the generated ones.
            creator.GenerateSweep(ref sweep, file.TestObject.Sequence);
            setup(sweep);
            file.TestObject.Sequence.SweepList.Add(sweep);
            file.Write();
            Assert.True(AppCore.file.Open(file.FileName));
            return Run(window, stop);
        }

        /// <summary>
        /// Runs the selected sweep with the start button until it finishes; the stop button is
        /// pressed once stop says so of the measuring sweep. Gives the measurement events and the
        /// message boxes answered.
        /// </summary>
        private string Run(MainForm window, Func<Sweep, bool> stop)
        {
            List<string> events = new List<string>();
            EventHandler<SoltaVia.MeasStartedEventArgs> started = (s, e) => events.Add("started");
            EventHandler<SoltaVia.MeasFinishedEventArgs> finished = (s, e) => events.Add("finished");
            EventHandler<SoltaVia.MeasFailedEventArgs> failed = (s, e) => events.Add("failed " + e.ErrorNumber + " " + e.ErrorName + " " + e.ErrorInfo);
            AppCore.measureEventRouter.MeasFailedEvent += failed;
            AppCore.measureEventRouter.MeasStartedEvent += started;
            AppCore.measureEventRouter.MeasFinishedEvent += finished;
            try
            {
                Click(window, "btnStartStartable_Click");
                bool stopping = false;
                Pump(() =>
                {
                    // stopping is set inside the condition, so the stop button is clicked at most
                    // once; stop gets null while no node is measuring.
                    if (!stopping && (stopping = stop(AppCore.file.MeasuringNode?.Sweep)))
                        Click(window, "btnStartStoppable_Click");
                    // Only a finished event ends the wait early; otherwise the loop runs to the
                    // 60-second limit.
                    return events.Contains("finished");
                }, 60);
            }
            finally
            {
                AppCore.measureEventRouter.MeasFailedEvent -= failed;
                AppCore.measureEventRouter.MeasStartedEvent -= started;
                AppCore.measureEventRouter.MeasFinishedEvent -= finished;
            }
            // Gives text such as "started, finished / boxes: …", which the tests check with
            // StartsWith.
            return string.Join(", ", events) + " / boxes: " + string.Join(", ", answered);
        }

        private Sweep ReadBack(string name)
        {
            return BelrilioFile.Read(Path.Combine(dir, name)).TestObject.Sequence.SweepList[0];
        }

        [Fact]
        public void TheMainWindowMeasuresASweepAgainstTheInstrumentIntoItsFile()
        {
            string events = null, remade = null;
            double moisture = 0;
            // The measurement info view's gains while measuring (r8: 140 V through 10 GOhm).
            var info = new ManualControl.MeasInfo.MeasInfoController();
            List<string> gains = new List<string>();
            // Each info event records the gain text the info controller then shows.
            EventHandler<SoltaVia.MeasInfoEventArgs> measInfo = (s, e) => gains.Add(info.EM1Gain);
            AppCore.measureEventRouter.MeasInfoEvent += measInfo;
            // A file with a DFR sweep in GSTg1 down to 10 Hz.
            InWindow(window =>
            {
                // StopFrequency 10 ends the sweep at 10 Hz; s => false never presses stop.
                events = Measure(window, "T1.belrilio", MeasurementType.DFR, MeasureSettings.Configuration.GSTg1, s => ((DFRSettings)s.Settings).StopFrequency = 10, s => false);
                // Measured without a temperature, the report's moisture is unfitted straight after the run.
                double factor = 0, capacitance = 0, oil = 0, oil2 = 0;
                ManualControl.ControlSkins.MoistureControl.ModelResults((MatchSettings)AppCore.testBrowser.browserController.Files.Last().File.TestObject.Sequence.SweepList[0].MeasureData.Children[0].GetGeneric("MODS"),
                    1, ref factor, ref capacitance, ref moisture, ref oil, ref oil2);
                AppCore.measureEventRouter.MeasInfoEvent -= measInfo;
                Assert.NotEmpty(gains);
                Assert.All(gains, g => Assert.StartsWith("r8 c", g));
                // The oscilloscope's voltage and current traces swing both ways.
                short[] trace = (short[])typeof(Belrilio.Oscilloscope.Scope).GetField("mScopeData", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
                foreach (int channel in new[] { 0, 1 })
                    Assert.True(trace.Where((v, k) => k % 3 == channel).Min() < 0 && trace.Where((v, k) => k % 3 == channel).Max() > 0);
                // Graph > Table lists the init data of each configuration.
                Control diagram = window.Controls.Find("diagramControl1", true)[0];
                // OnViewClick is called with btnTable as the sender, as a click on the Table
                // button would call it.
                typeof(DiagramControl).GetMethod("OnViewClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(diagram, new object[] { diagram.Controls.Find("btnTable", true)[0], EventArgs.Empty });
                Assert.Matches(@"UST1\s+---\s+---\s+1\.0 nF", diagram.Controls.Find("textTable", true)[0].Text);
                // The Nameplate tab only shows; a right click on the test's colour square recolours it.
                Assert.True(((TextBox)window.Controls.Find("objectDataControl1", true)[0].Controls.Find("textCompany", true)[0]).ReadOnly);
                Control check = AppCore.testBrowser.browserController.Files.Last().Nodes[0].View[0].check;
                // WithDialog answers the colour dialog with the first action while the second
                // opens it; the ColorDialog is reached through the owner field of CommonDialog's
                // private DialogForm.
                NewFile.NewFileSetup.WithDialog(colors =>
                {
                    ((ColorDialog)typeof(CommonDialog).GetNestedType("DialogForm", BindingFlags.NonPublic).GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(colors)).Color = System.Drawing.Color.Green;
                    NewFile.NewFileSetup.All(colors).OfType<Button>().First(b => b.Text == "OK").PerformClick();
                }, () => typeof(Control).GetMethod("OnMouseUp", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(check, new object[] { new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0) }));
                // Remake adds a copy of the measured sweep after it; Start measures the copy.
                Click(window, "btnStartRemake_Click");
                remade = Run(window, s => false);
            });

            Assert.True(events.StartsWith("started, finished / "), events);
            Assert.True(remade.StartsWith("started, finished / "), remade);
            List<Sweep> sweeps = BelrilioFile.Read(Path.Combine(dir, "T1.belrilio")).TestObject.Sequence.SweepList;
            DFRSweepChild child = (DFRSweepChild)sweeps[0].MeasureData.Children[0];
            // The sweep's frequency list runs from 1000 Hz down to the stop frequency of 10 Hz,
            // eight points.
            Assert.Equal(new[] { 1000.0, 470, 220, 110, 70, 40, 20, 10 }, child.Points.Select(p => p.Frequency));
            // The point at 110 Hz must give 1 nF to 11 decimals.
            Assert.Equal(1e-9, Belrilio.Math.Formulas.CalculateCFromZ(child.Points[3].Frequency, child.Points[3].Z), 11);
            Assert.Equal(System.Drawing.Color.Green.ToArgb(), child.Color.ToArgb());
            Assert.True(double.IsNaN(moisture));
            DFRSweepChild copy = (DFRSweepChild)sweeps[1].MeasureData.Children[0];
            // The remade copy is measured over the same eight frequencies under a different name.
            Assert.Equal(8, copy.Points.Count);
            Assert.NotEqual(child.Name, copy.Name);
        }

        [Fact]
        public void TheMainWindowMeasuresPdcSweepsOverTheirStopTimeOrUntilStopped()
        {
            string full = null, stopped = null;
            InWindow(window =>
            {
                // PDC with its shortest stop time, run to the end; PDC-ITC1 with the longest, stopped
                // after two readings.
                full = Measure(window, "D1.belrilio", MeasurementType.DC, MeasureSettings.Configuration.UST1, s => ((DCSettings)s.Settings).StopTime = 10, s => false);
                // Stop is pressed once the measuring child holds at least two readings.
                stopped = Measure(window, "D2.belrilio", MeasurementType.DCITC1, MeasureSettings.Configuration.UST1, s => ((DCSettings)s.Settings).StopTime = 10000,
                    s => s != null && ((DCSweepChild)s.MeasureData.Children[0]).Points.Length >= 2);
            });

            Assert.True(full.StartsWith("started, finished / "), full);
            Sweep sweep = ReadBack("D1.belrilio");
            DCChannelPoint[] points = ((DCSweepChild)sweep.MeasureData.Children[0]).Points;
            // A reading each second (in ms) of 200 V through the instrument's 10 GOhm.
            Assert.Equal(Enumerable.Range(1, 10).Select(t => t * 1000.0), points.Select(p => p.Time));
            // 200 V through 10 GΩ gives 2e-8 A, compared to 15 decimals.
            Assert.All(points, p => { Assert.Equal(200, p.Voltage); Assert.Equal(2e-8, p.Current, 15); });
            Assert.True(sweep.MeasureData.IsFinished);

            Assert.True(stopped.StartsWith("started, failed 50 AbortedByUser"), stopped);
            sweep = ReadBack("D2.belrilio");
            // Up to five points allows readings that arrive between the stop click and the abort.
            Assert.InRange(((DCSweepChild)sweep.MeasureData.Children[0]).Points.Length, 2, 5);
            Assert.False(sweep.MeasureData.IsFinished);
        }

        [Fact]
        public void APdcMoistureSweepsNormalFinishFitsTheFrequencyPointsItMeasured()
        {
            string events = null;
            InWindow(window => events = Measure(window, "M1.belrilio", MeasurementType.DCMoisture, MeasureSettings.Configuration.UST1, s =>
            {
                ((DCSettings)s.Settings).StopTime = 10;
                ((DCSettings)s.Settings).StopFrequency = 10;
                // A temperature is supplied, so the model fit has a value to work with.
                s.MeasureData.Children[0].Generic["MODS"] = new MatchSettings { Temperature = 25 };
            }, s => false));

            Assert.True(events.StartsWith("started, finished / "), events);
            Sweep sweep = ReadBack("M1.belrilio");
            Assert.NotEmpty(((DCSweepData)sweep.MeasureData).FreqSweep);
            MatchSettings match = (MatchSettings)sweep.MeasureData.Children[0].GetGeneric("MODS");
            Assert.InRange(match.C0, 1e-12, 1);
            Assert.False(double.IsNaN(match.Error));
        }

        [Fact]
        public void EachAnalysisChoiceOfAFrequencyAndADcSweepHasASkinAndClosingTheLastFileShowsNoErrorBox()
        {
            // Built without InWindow, so this window never connects to an instrument.
            using (MainForm window = new MainForm())
            {
                window.Show();
                Pump(() => false, 1);
                // Each key is the sweep type created; its array holds the child types expected for
                // analysis choices 0, 1 and 2.
                var choices = new Dictionary<MeasurementType, MeasurementType[]>
                {
                    { MeasurementType.Moisture, new[] { MeasurementType.DFR, MeasurementType.ITC1, MeasurementType.Moisture } },
                    { MeasurementType.DC, new[] { MeasurementType.DC, MeasurementType.DCITC1, MeasurementType.DCMoisture } },
                };
                foreach (var choice in choices)
                {
                    BelrilioFile file = new BelrilioFile { FileName = Path.Combine(dir, choice.Key + ".belrilio") };
                    ISweepCreator creator = SweepFactory.GetCreator(choice.Key);
                    Sweep sweep = creator.CreateSweepInstance();
                    creator.GenerateSweep(ref sweep, file.TestObject.Sequence);
                    file.TestObject.Sequence.SweepList.Add(sweep);
                    file.Write();
                    Assert.True(AppCore.file.Open(file.FileName));
                    Pump(() => false, 1);
                    for (int i = 0; i < 3; i++)
                    {
                        ((ComboBox)window.Controls.Find("settingsHostPanel", true)[0].Controls.Find("comboAnalysisView", true)[0]).SelectedIndex = i;
                        Pump(() => false, 1);
                        Assert.Equal(choice.Value[i], AppCore.testBrowser.browserController.SelectedNode.SelectedChild.Type);
                    }
                    // The file on disk holds the last choice, so each selection is saved to the
                    // file.
                    Assert.Equal(choice.Value[2], BelrilioFile.Read(file.FileName).TestObject.Sequence.SweepList[0].MeasureData.Children[0].Type);
                }
                // Files are copied to an array first, because closing changes the browser's list.
                foreach (BelrilioFile file in AppCore.testBrowser.browserController.Files.Select(f => f.File).ToArray())
                    AppCore.file.Close(file);
                Pump(() => false, 1);
                Forget(window);
                window.Close();
            }
            // The timer closes boxes as they appear, so their titles are checked here once the
            // window is gone.
            Assert.DoesNotContain(answered, box => box == "Invalid Skin" || box.StartsWith("Failed"));
        }
    }
}
