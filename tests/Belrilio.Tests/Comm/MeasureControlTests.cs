/*
 * Drives MeasureControl against the simulated instrument from the base class and checks the events
 * a run raises. The constructor subscribes handlers that record started, failed and finished
 * events as short strings in events, data points in points and init points in initPoints. The
 * finish handler also sets finished, so each test waits on it before asserting. Each run begins
 * through Start, which resets the predictor and requires StartMeasurement to accept the settings.
 * Measured values are checked against the base class's C and R within 0.1%.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Belrilio.Math;
using Belrilio300.DataTypes;
using SoltaVia;
using Xunit;

namespace Belrilio.Tests.Comm
{
    /// <summary>
    /// xUnit runs tests of one collection one after another, so two instances never build an
    /// instrument on the same port at once.
    /// </summary>
    [Collection("Instrument")]
    public class MeasureControlTests : SimulatedInstrument
    {
        private readonly MeasureControl control;
        private readonly List<string> events = new List<string>();
        private readonly List<MeasPoint> points = new List<MeasPoint>();
        private readonly List<MeasInitPointData> initPoints = new List<MeasInitPointData>();
        /// <summary>
        /// A manual-reset event stays set once a run finishes, so a test that starts a second run
        /// must Reset it first.
        /// </summary>
        private readonly ManualResetEvent finished = new ManualResetEvent(false);

        public MeasureControlTests()
        {
            control = new MeasureControl(connection);
            control.MeasStartedEvent += (s, e) => events.Add("started " + e.MeasurePart);
            // The test thread polls points while a run is going, and the list is filled under a
            // lock on itself.
            control.MeasDataEvent += (s, e) => { lock (points) points.AddRange(e.MeasPoint); };
            control.MeasInitPointEvent += (s, e) => initPoints.AddRange(e.points);
            // Trim drops the trailing space left when ErrorInfo is empty, giving for example
            // "failed 50 AbortedByUser".
            control.MeasFailedEvent += (s, e) => events.Add(string.Format("failed {0} {1} {2}", e.ErrorNumber, e.ErrorName, e.ErrorInfo).Trim());
            control.MeasFinishedEvent += (s, e) => { events.Add(e.Disconnected ? "finished disconnected" : "finished"); finished.Set(); };
        }

        /// <summary>
        /// The parts run in the order given, under a UST1 configuration, the v10 source and a 50 Hz
        /// line.
        /// </summary>
        private static MeasureSettings Settings(params MeasureSettings.MeasurePart[] parts)
        {
            return new MeasureSettings
            {
                Config = MeasureSettings.Configuration.UST1,
                Source = MeasureSettings.VoltageSource.v10,
                TestLeads = new TestLead(),
                FrequencyLine = 50,
                Measurements = parts
            };
        }

        /// <summary>
        /// Frequencies are a space-separated list, each measured once at amplitude 10.
        /// </summary>
        private static MeasureSettings.MeasurePart Sweep(string frequencies)
        {
            return new MeasureSettings.MeasurePart { Method = MeasureSettings.MeasureMethod.ZMsGe, Amplitude = 10, FrequencyList = frequencies, Repeat = 1 };
        }

        private void Start(MeasureSettings settings)
        {
            control.ResetPredictor();
            Assert.True(control.StartMeasurement(settings));
        }

        [Fact]
        public void FrequencySweepGivesEachPointWithTheCapacitanceAndLossOfTheTestObject()
        {
            Start(Settings(Sweep("1000 100 10")));
            Assert.True(finished.WaitOne(10000));

            // A single part reports only "started 0" before the finish.
            Assert.Equal(new[] { "started 0", "finished" }, events);
            FDSMeasPoint[] fds = points.Cast<FDSMeasPoint>().ToArray();
            Assert.Equal(new[] { 1000.0, 100.0, 10.0 }, fds.Select(p => p.Frequency));
            foreach (FDSMeasPoint p in fds)
            {
                Assert.Equal(MeasureSettings.Configuration.UST1, p.Config);
                Assert.InRange(Formulas.CalculateCFromZ(p.Frequency, p.Z1) / C, 0.999, 1.001);
                // For C in parallel with R, tan delta is 1/(2 pi f R C); with R C = 22 s this
                // gives about 7.23e-6 at 1000 Hz and 7.23e-4 at 10 Hz.
                double tanDelta = 1 / (2 * System.Math.PI * p.Frequency * R * C);
                Assert.InRange(Formulas.CalculateTanDeltaFromZ(p.Frequency, p.Z1) / tanDelta, 0.999, 1.001);
            }
            // Points arrive in the order of the frequency list, with increasing times.
            Assert.True(fds[0].Time < fds[1].Time && fds[1].Time < fds[2].Time);
            Assert.Equal(MeasureControl.MeasureState.Stopped, control.State);
        }

        [Fact]
        public void InitialMeasurementPartIsFollowedByTheSweepPart()
        {
            // An init part at 930 Hz comes before a one-point sweep at 100 Hz, so two parts start.
            Start(Settings(MeasureSettings.MeasurePart.CreateInitMeasureZPart(930.0, 10), Sweep("100")));
            Assert.True(finished.WaitOne(10000));

            Assert.Equal(new[] { "started 0", "started 1", "finished" }, events);
            // One point for each configuration the init data holds.
            Assert.Equal(new[] { "UST1", "UST2", "UST12", "GST", "GSTg1", "GSTg2", "GSTg12" }, initPoints.Select(p => MeasureSettings.ConfigToString(p.config)));
            // Index 4 is GSTg1 in the order asserted above.
            MeasInitPointData init = initPoints[4];
            Assert.Equal(930.0, init.point.Frequency);
            // For a capacitance the imaginary part of Y is 2 pi f C, so dividing it by 2 pi times
            // 930 Hz gives back C.
            Assert.InRange(Complex.Parse(init.point.Y).Imag / (2 * System.Math.PI * 930.0) / C, 0.999, 1.001);
            // The init part raises no data points, so the only point is the sweep's.
            Assert.Equal(100.0, Assert.IsType<FDSMeasPoint>(Assert.Single(points)).Frequency);
        }

        [Fact]
        public void StopDuringARunFailsWithUserAbortThenFinishes()
        {
            // The second frequency, 0.001 Hz, has a 1000 s period, so the run is still going once
            // the 1000 Hz point arrives.
            Start(Settings(Sweep("1000 0.001")));
            // Waits up to 100 times 50 ms, that is 5 s, for the first point.
            for (int i = 0; i < 100 && points.Count == 0; i++)
                Thread.Sleep(50);
            Assert.Single(points);

            control.StopMeasurement();
            Assert.True(finished.WaitOne(5000));
            Assert.Equal(new[] { "started 0", "failed 50 AbortedByUser", "finished" }, events);
            Assert.Single(points);
            // The instrument is asked for its status directly, which checks that the instrument
            // has also stopped.
            Assert.Equal(new[] { "measurement: ZMsGe stopped" }, connection.SendQuestion("#fds.status"));
        }

        [Fact]
        public void AStartDuringARunIsRefusedWithoutEndingItAndTheNextStartMeasuresAgain()
        {
            Start(Settings(Sweep("1000 100")));
            // The refused start returns false, and the events below show the first run goes on to
            // its normal end.
            Assert.False(control.StartMeasurement(Settings(Sweep("10"))));
            Assert.True(finished.WaitOne(10000));
            Assert.Equal(new[] { "started 0", "finished" }, events);

            // The worker clears itself a moment after the run's end is reported.
            finished.Reset();
            control.ResetPredictor();
            // Retries for up to 5 s until the control accepts a new start.
            for (int i = 0; i < 100 && !control.StartMeasurement(Settings(Sweep("10"))); i++)
                Thread.Sleep(50);
            Assert.True(finished.WaitOne(10000));
            Assert.Equal(new[] { "started 0", "finished", "started 0", "finished" }, events);
            // The points list holds both runs: 1000 and 100 from the first, then 10 from the
            // second.
            Assert.Equal(new[] { 1000.0, 100.0, 10.0 }, points.Cast<FDSMeasPoint>().Select(p => p.Frequency));
        }

        [Fact]
        public void ALostConnectionFinishesTheRunAsDisconnected()
        {
            Start(Settings(Sweep("1000 0.001")));
            for (int i = 0; i < 100 && points.Count == 0; i++)
                Thread.Sleep(50);

            // This run ends with a disconnected finish and no failed event.
            control.KillFunction();
            Assert.True(finished.WaitOne(5000));
            Assert.Equal(new[] { "started 0", "finished disconnected" }, events);
        }

        [Fact]
        public void StartTheInstrumentRefusesFailsWithItsErrorThenFinishes()
        {
            // A raw command starts a measurement on the instrument, so the control's start finds
            // it busy. StartMeasurement still returns true, and the refusal only shows as a failed
            // event, with no started event before it.
            connection.SendQuestion("#fds.measure=m:ZMsGe,a:10,f:0.001,r:1");
            Start(Settings(Sweep("1000")));
            Assert.True(finished.WaitOne(5000));
            Assert.Equal(new[] { "failed 13 Busy a measurement is running", "finished" }, events);
        }
    }
}
