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
        private readonly System.Windows.Forms.Timer user = new System.Windows.Forms.Timer { Interval = 300 };
        private Instrument instrument;
        private readonly List<string> answered = new List<string>();
        private readonly HashSet<object> windowParts = new HashSet<object>();
        private readonly List<Type> knownTypes = new List<Type>(KnownTypes.Types);

        public MainWindowTests()
        {
            Directory.CreateDirectory(dir);
            user.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                {
                    if (form is ConnectDialog)
                    {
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
                bool isStatic = source is Type;
                for (Type t = isStatic ? (Type)source : source.GetType(); t != null; t = t.BaseType)
                    foreach (FieldInfo field in t.GetFields(BindingFlags.NonPublic | BindingFlags.Public | (isStatic ? BindingFlags.Static : BindingFlags.Instance)))
                    {
                        Delegate handlers = typeof(Delegate).IsAssignableFrom(field.FieldType) ? (Delegate)field.GetValue(isStatic ? null : source) : null;
                        if (handlers == null)
                            continue;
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
            instrument?.Dispose();
            Directory.Delete(dir, true);
        }

        private static void Pump(Func<bool> until, int seconds)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!until() && watch.Elapsed.TotalSeconds < seconds)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        [Fact]
        public void TheMainWindowMeasuresASweepAgainstTheInstrumentIntoItsFile()
        {
            for (int tries = 0; instrument == null; tries++)
            {
                try { instrument = new Instrument(IPAddress.Loopback, 1e-9, 1e10); }
                catch (SocketException) when (tries < 60) { Thread.Sleep(1000); }
            }
            // The catalogues where the installed program has them, and the default test lead.
            AppCore.Application.CopyFiles(AppDomain.CurrentDomain.BaseDirectory, Helpers.GetAppDataPath(), "*.xml", false);
            AppCore.Application.CopyFiles(AppDomain.CurrentDomain.BaseDirectory, Helpers.GetAppDataPath(), "*.mpf", false);
            SettingsManager.UserSettings.Set("General", "TestLead", "Single red/blue 18m/60ft");
            SettingsManager.UserSettings.Set("General", "Generator", "Internal200vpeak");
            SettingsManager.UserSettings.Set("General", "BetaRelease", "false");
            SettingsManager.UserSettings.Set("Connection", "MulticastIP", "127.0.0.1");
            List<string> events = new List<string>();
            EventHandler<SoltaVia.MeasStartedEventArgs> started = (s, e) => events.Add("started");
            EventHandler<SoltaVia.MeasFinishedEventArgs> finished = (s, e) => events.Add("finished");

            AppCore.measureEventRouter.MeasFailedEvent += (s, e) => events.Add("failed " + e.ErrorNumber + " " + e.ErrorName + " " + e.ErrorInfo);
            AppCore.measureEventRouter.MeasStartedEvent += started;
            AppCore.measureEventRouter.MeasFinishedEvent += finished;
            using (MainForm window = new MainForm())
            {
                window.Show();
                // The test objects the program finds next to itself are those next to the tests.
                MeasurementObject.LoadTestObjects(Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TestObjects"), "*.xml"));
                Pump(() => false, 1);
                Assert.True(window.Visible);

                // A file with a DFR sweep of a transformer down to 10 Hz.
                BelrilioFile file = new BelrilioFile { FileName = Path.Combine(dir, "T1.belrilio") };
                ISweepCreator creator = SweepFactory.GetCreator(MeasurementType.DFR);
                Sweep sweep = creator.CreateSweepInstance();
                sweep.ObjectTypeId = "972a5ab9-3124-45d7-988b-5ff6ceae0695";
                sweep.Settings.TestModeId = "c4f55942-57ec-4653-ba51-177dbeeec358";
                sweep.MeasureSettings.Config = MeasureSettings.Configuration.UST1;
                sweep.MeasureData.DataProcessor.SettingsChanged();
                creator.GenerateSweep(ref sweep, file.TestObject.Sequence);
                ((DFRSettings)sweep.Settings).StopFrequency = 10;
                file.TestObject.Sequence.SweepList.Add(sweep);
                file.Write();
                Assert.True(AppCore.file.Open(file.FileName));

                AppCore.application.ConnectionHandler.Connect(window);
                Assert.True(AppCore.application.ConnectionHandler.IsConnected);

                Action<string> click = name => typeof(MainForm).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(window, new object[] { null, EventArgs.Empty });
                try
                {
                    click("btnStartStartable_Click");
                    Pump(() => events.Contains("finished"), 60);
                    // Remake adds a copy of the measured sweep after it; Start measures the copy.
                    click("btnStartRemake_Click");
                    click("btnStartStartable_Click");
                    Pump(() => events.Count(e => e == "finished") == 2, 60);
                }
                finally
                {
                    AppCore.measureEventRouter.MeasStartedEvent -= started;
                    AppCore.measureEventRouter.MeasFinishedEvent -= finished;
                }
                Stack<Control> controls = new Stack<Control>(new[] { window });
                while (controls.Count > 0)
                {
                    Control control = controls.Pop();
                    windowParts.Add(control);
                    foreach (Control inner in control.Controls)
                        controls.Push(inner);
                }
                window.Close();
            }

            Assert.True(events.SequenceEqual(new[] { "started", "finished", "started", "finished" }), string.Join(", ", events) + " / boxes: " + string.Join(", ", answered));
            List<Sweep> sweeps = BelrilioFile.Read(Path.Combine(dir, "T1.belrilio")).TestObject.Sequence.SweepList;
            DFRSweepChild child = (DFRSweepChild)sweeps[0].MeasureData.Children[0];
            Assert.Equal(new[] { 1000.0, 470, 220, 110, 70, 40, 20, 10 }, child.Points.Select(p => p.Frequency));
            Assert.Equal(1e-9, Belrilio.Math.Formulas.CalculateCFromZ(child.Points[3].Frequency, child.Points[3].Z), 11);
            // The normal finish ran the match.
            Assert.NotEqual(0, ((MatchSettings)child.GetGeneric("MODS")).C0);
            DFRSweepChild copy = (DFRSweepChild)sweeps[1].MeasureData.Children[0];
            Assert.Equal(8, copy.Points.Count);
            Assert.NotEqual(child.Name, copy.Name);

        }
    }
}
