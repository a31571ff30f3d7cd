/*
 * Static helpers for tests that make files and sweeps. Start sets up the shared AppCore state:
 * invariant culture, settings, the data tables from BelrilioManualControl/data, known types, one
 * sweep creator per measurement type, nameplate skins, sweep extensions and the test objects.
 * Start should run before any test that builds a sweep or offers an object. Dir finds this test
 * folder by climbing from the program's base directory. Find, All and WithDialog let tests reach
 * nested controls and answer modal dialogs from inside their own message loops.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Belrilio.ManualControl.Nameplate.Dirana;
using Belrilio.ManualControl.Nameplate.Extenstions;
using Belrilio.ManualControl.Nameplate.SubNameplateSkins;
using Belrilio.ManualControl.NewSweep.Factory;
using Belrilio.ManualControl.NewSweep.Factory.Creators;
using Belrilio300.DataTypes;

namespace Belrilio.Tests.App.NewFile
{
    /// <summary>
    /// What MainForm's constructor sets up for making files and sweeps: known types, sweep
    /// creators, nameplate skins and extensions, and the test objects (here one transformer
    /// definition of the tests).
    /// </summary>
    static class NewFileSetup
    {
        public static void Start()
        {
            // Only the calling thread's culture is set, so other threads keep the machine culture
            // for formatting and parsing.
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            Belrilio.ManualControl.Settings.Settings.Load();
            // Dir is root/tests/Belrilio.Tests/App/NewFile. The four ".." steps go up to App, then
            // Belrilio.Tests, then tests, then root, which gives root/BelrilioManualControl/data.
            string data = Path.Combine(Dir, "..", "..", "..", "..", "BelrilioManualControl", "data");
            TestLeads.LoadTestLeads(Path.Combine(data, "TestLeads.xml"));
            Coolants.LoadCoolants(Path.Combine(data, "Coolants.xml"));
            MoistureTables.LoadMoistureTables(Path.Combine(data, "MoistureTables.xml"));
            MaterialRouter.LoadMaterials(Path.Combine(data, "Materials.xml"));
            // The Contains check lets Start run several times without adding a type twice.
            foreach (Type t in new[] { typeof(SweepChildren), typeof(MatchSettings), typeof(Belrilio.Math.Complex), typeof(Bushings),
                typeof(GeneralSpecimen), typeof(RotatingMachine), typeof(TwoWindingTransformer), typeof(DiranaSubNameplate) })
                if (!KnownTypes.Types.Contains(t))
                    KnownTypes.Types.Add(t);

            SweepFactory.AddCreator(MeasurementType.DFR, new DFRSweepCreator());
            SweepFactory.AddCreator(MeasurementType.Moisture, new MoistureSweepCreator());
            SweepFactory.AddCreator(MeasurementType.ITC1, new ITC1SweepCreator());
            SweepFactory.AddCreator(MeasurementType.DFPF, new DFPFSweepCreator());
            SweepFactory.AddCreator(MeasurementType.DC, new DCSweepCreator());
            SweepFactory.AddCreator(MeasurementType.Monitor, new MonitorSweepCreator());
            SweepFactory.AddCreator(MeasurementType.DCMoisture, new DCMoistureSweepCreator());
            SweepFactory.AddCreator(MeasurementType.DCITC1, new DCITC1SweepCreator());

            AppCore.application.RegisterSubNameplateSkin("TwoWindingTransformer", typeof(TransformerSkin));
            AppCore.application.RegisterSubNameplateSkin("DiranaSubNameplate", typeof(DiranaImportSkin));
            AppCore.application.RegisterSweepExtention("General", typeof(GeneralExtention));
            AppCore.application.RegisterSweepExtention("TestConditions", typeof(TestConditionsExtention));
            AppCore.application.RegisterSweepExtention("TwoWindingTransformer", typeof(TransformerExtention));

            // The test folder's Transformer.xml is loaded together with the shipped
            // TwoWindingTransformer definition.
            MeasurementObject.LoadTestObjects(new[] { Path.Combine(Dir, "Transformer.xml"), Path.Combine(data, "TestObjects", "TwoWindingTransformer.xml") });
        }

        public static string Dir
        {
            get
            {
                var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
                // Each pass climbs one parent. If the folder is never found, Parent becomes null
                // at the root and the next pass throws a NullReferenceException.
                while (!Directory.Exists(Path.Combine(dir.FullName, "tests", "Belrilio.Tests")))
                    dir = dir.Parent;
                return Path.Combine(dir.FullName, "tests", "Belrilio.Tests", "App", "NewFile");
            }
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            Control[] found = parent.Controls.Find(name, true);
            // The search covers all descendants and keeps the first match. It gives null when
            // nothing matches, and the cast throws when the match is a different control type.
            return found.Length == 0 ? null : (T)found[0];
        }

        /// <summary>
        /// Runs the action, which shows a modal dialog; the dialog is handed to onDialog from
        /// inside its own message loop.
        /// </summary>
        public static void WithDialog(Action<Form> onDialog, Action action)
        {
            // The forms open before the action are recorded so the timer can tell which form is
            // the new dialog.
            var before = new List<Form>();
            foreach (Form f in Application.OpenForms)
                before.Add(f);
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            // The Windows Forms timer ticks on the UI thread, also during the dialog's modal loop.
            // The first new visible form stops the timer, so onDialog runs once, and then goes to
            // onDialog while the dialog is still shown.
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms)
                    if (!before.Contains(f) && f.Visible)
                    {
                        timer.Stop();
                        onDialog(f);
                        return;
                    }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                // The timer is disposed, which stops it, even when the action throws or no dialog
                // ever appeared.
                timer.Dispose();
            }
        }

        /// <summary>
        /// All yields lazily in depth-first pre-order: each control comes before its descendants,
        /// then its next sibling follows.
        /// </summary>
        public static IEnumerable<Control> All(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control d in All(c))
                    yield return d;
            }
        }
    }
}
