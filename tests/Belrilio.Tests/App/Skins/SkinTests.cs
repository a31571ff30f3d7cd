/*
 * Tests the measurement skins and the diagram tab, which receive sweeps only through AppCore's
 * file and measurement events. Helpers build sweeps with an init part plus one measuring part and
 * add them to a file's sequence. Measure feeds two FDS points into a sweep's data processor. Raise
 * fires the measurement router's private events directly, so the skin's running state can be
 * tested without an instrument. Each test works on a fresh data set and a temporary folder that
 * Dispose deletes.
 */
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Belrilio.ManualControl;
using Belrilio.ManualControl.ControlSkins;
using Belrilio.Math;
using Belrilio.Tests.DataTypes;
using Belrilio300.DataTypes;
using SoltaVia;
using Xunit;

namespace Belrilio.Tests.App.Skins
{
    /// <summary>
    /// The measurement screens as MainForm joins them: the diagram tab and the skins get their
    /// sweeps through AppCore's file and measurement events.
    /// </summary>
    public class SkinTests : IDisposable
    {
        private readonly string dir = Path.Combine(Path.GetTempPath(), "belrilio-skins-" + Guid.NewGuid().ToString("N"));

        public SkinTests()
        {
            // With the invariant culture, numbers format with a point, as the DC test's string
            // comparisons ("0.000108" and chosen.ToString()) expect.
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            Directory.CreateDirectory(dir);
            DataFiles.Start();
            TestLeads.LoadTestLeads(DataFiles.Path2("TestLeads.xml"));
        }

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        private static MeasureSettings Settings(MeasureSettings.Configuration config, MeasureSettings.MeasurePart part)
        {
            // Each sweep runs an init part first and then the given part, in that order.
            return new MeasureSettings
            {
                Config = config, FrequencyLine = 50, Source = MeasureSettings.VoltageSource.v200,
                Measurements = new[] { MeasureSettings.MeasurePart.CreateInitMeasureZPart(930, 200), part }
            };
        }

        private Sweep AddSweep(BelrilioFile file, Sweep sweep)
        {
            file.TestObject.Sequence.SweepList.Add(sweep);
            return sweep;
        }

        private BelrilioFile MakeFile()
        {
            return new BelrilioFile { FileName = Path.Combine(dir, "t.belrilio") };
        }

        private static Sweep DfrSweep(MeasureSettings.Configuration config)
        {
            return new Sweep(MeasurementType.DFR, Settings(config,
                new MeasureSettings.MeasurePart { Method = MeasureSettings.MeasureMethod.ZMsGe, Amplitude = 200, FrequencyList = "1000 10" }),
                new DFRSweepData(), new DFRSettings());
        }

        private static void Measure(Sweep sweep)
        {
            // Adds one point each at 1000 Hz and 10 Hz, with Z3 twice Z1; the imaginary part
            // −1e6/f gives −1000 Ω at 1000 Hz and −1e5 Ω at 10 Hz.
            foreach (double f in new[] { 1000.0, 10.0 })
                sweep.MeasureData.DataProcessor.AddMeasurementData(new FDSMeasPoint
                {
                    Index = 1, Frequency = f, Z1 = new Complex(1e3, -1e6 / f), Z3 = new Complex(2e3, -2e6 / f)
                });
        }

        [Fact]
        public void DiagramDrawsOneCurvePerChannelOfAnUpdatedSweep()
        {
            var diagram = new DiagramControl();
            BelrilioFile file = MakeFile();
            Sweep sweep = AddSweep(file, DfrSweep(MeasureSettings.Configuration.UST12));
            Measure(sweep);

            // The diagram has no other link to the sweep; it can learn of it only through this
            // notification.
            AppCore.file.NotifyUpdatedSweep(file, sweep);

            // Workspace is private, so it is read by reflection; only curves for this sweep are
            // counted, because the events are shared with other tests.
            var workspace = (IDictionary)typeof(DiagramControl).GetField("Workspace", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(diagram);
            var curves = workspace.Values.Cast<DiagramControl.SweepCurves>().Where(c => c.sweep == sweep).ToList();
            // A UST12 sweep has two channels, so two curves with two points each are expected.
            Assert.Equal(2, curves.Count);
            Assert.All(curves, c => Assert.Equal(2, c.df.Count()));
            // Each curve must carry its channel's colour, in the children's order.
            Assert.Equal(sweep.MeasureData.Children.Cast<SweepChild>().Select(ch => ch.Color), curves.Select(c => (System.Drawing.Color)c.df.Color));
        }

        private static void Raise<T>(string name, T args)
        {
            // Reads the router's private event field of the same name and invokes it with a null
            // sender; ?. makes this a no-op when nothing is subscribed, and a misspelt name throws
            // because GetField returns null.
            var handler = (EventHandler<T>)typeof(MeasureEventRouter).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance)
                .GetValue(AppCore.measureEventRouter);
            handler?.Invoke(null, args);
        }

        [Fact]
        public void FrequencySkinLocksItsSettingsWhileRunningAndShowsTheMeasuredSweep()
        {
            var skin = new FreqSweepControl();
            var settings = (FreqSweepSettingsControl)((IControlSkin)skin).SettingsSkin;
            BelrilioFile file = MakeFile();
            Sweep sweep = AddSweep(file, DfrSweep(MeasureSettings.Configuration.UST1));
            IControlSkin view = skin;
            view.SelectedChild = sweep.MeasureData.Children[0];
            Assert.False(view.Measured);
            Assert.True(settings.comboMode.Enabled);

            // The skin hears the router only while it is registered; unregistering in finally
            // keeps it off the shared router after the test.
            view.RegisterEvents();
            try
            {
                Raise("MeasStartedEvent", new MeasStartedEventArgs());
                Assert.False(settings.comboMode.Enabled);
                Assert.False(settings.textVoltage.Enabled);

                Measure(sweep);
                AppCore.file.NotifyUpdatedSweep(file, sweep);
                Raise("MeasFinishedEvent", new MeasFinishedEventArgs());
                // The child is selected again after the finish, so the view reads the now measured
                // child.
                view.SelectedChild = sweep.MeasureData.Children[0];
                Assert.True(view.Measured);
                // The mode combo stays locked once the sweep holds measured data, not only while
                // it is running.
                Assert.False(settings.comboMode.Enabled);
            }
            finally
            {
                view.UnregisterEvents();
            }
        }

        [Fact]
        public void DcSkinWritesStopTimeAndStopFrequencyIntoTheSweep()
        {
            var skin = new DCControl();
            var settings = (DCSettingsControl)((IControlSkin)skin).SettingsSkin;
            BelrilioFile file = MakeFile();
            Sweep sweep = AddSweep(file, new Sweep(MeasurementType.DC, Settings(MeasureSettings.Configuration.UST1,
                new MeasureSettings.MeasurePart { Method = MeasureSettings.MeasureMethod.PDC, Amplitude = 200, StopTime = 60, Standalone = true }),
                new DCSweepData(), new DCSettings { StopTime = 60, StopFrequency = double.NaN }));
            ((IControlSkin)skin).SelectedChild = sweep.MeasureData.Children[0];

            // Selects the last offered stop time, which is expected to set the sweep's StopTime to
            // 10000 and its tail frequency list to "0.000108".
            settings.comboStopTime.SelectedIndex = settings.comboStopTime.Items.Count - 1;
            Assert.Equal(10000.0, ((DCSettings)sweep.Settings).StopTime);
            Assert.Equal("0.000108", sweep.MeasureSettings.MeasureTail.FrequencyList);

            // The stop frequencies offered are those of the frequency list down to 0.1 Hz.
            Assert.True(settings.comboStopFreq.Items.Count > 1);
            settings.comboStopFreq.SelectedIndex = settings.comboStopFreq.Items.Count - 1;
            double chosen = ((DCSettings)sweep.Settings).StopFrequency;
            Assert.False(double.IsNaN(chosen));
            Assert.Equal(settings.comboStopFreq.SelectedItem.ToString(), chosen.ToString());
            // Reading the file back from disk shows that the skin wrote the new stop frequency
            // into it, not only into memory.
            Assert.Equal(chosen, ((DCSettings)BelrilioFile.Read(file.FileName).TestObject.Sequence.SweepList[0].Settings).StopFrequency);

            // A sweep whose stop time is not offered keeps it when selected.
            Sweep other = AddSweep(file, new Sweep(MeasurementType.DC, Settings(MeasureSettings.Configuration.UST1,
                new MeasureSettings.MeasurePart { Method = MeasureSettings.MeasureMethod.PDC, Amplitude = 200, StopTime = 300, Standalone = true }),
                new DCSweepData(), new DCSettings { StopTime = 300, StopFrequency = double.NaN }));
            ((IControlSkin)skin).SelectedChild = other.MeasureData.Children[0];
            // 300 is not among the offered stop times, yet selecting the sweep must not replace
            // it.
            Assert.Equal(300.0, ((DCSettings)other.Settings).StopTime);
        }
    }
}
