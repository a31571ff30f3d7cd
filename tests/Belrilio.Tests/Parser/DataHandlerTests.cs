/*
 * Tests that FileParser, driven with a DataHandler, turns the older text format into calls on an
 * IMeasurement. Header entries become properties of the data element, sweep statements create
 * sweeps, property statements attach to a named sweep, and point statements add points. Recorder
 * implements IMeasurement and logs every call, so the tests can check what arrived and in what
 * order. The constructor puts the thread on the invariant culture so results do not depend on the
 * machine's culture settings.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using Belrilio.Parser;
using Belrilio.Parser.Data;
using Xunit;

namespace Belrilio.Tests.Parser
{
    public class DataHandlerTests
    {
        private class Recorder : IMeasurement
        {
            public List<MeasureData> Data = new List<MeasureData>();
            public List<MeasureSweep> Sweeps = new List<MeasureSweep>();
            public List<string> Properties = new List<string>();
            public int Points;

            public void OnAddData(MeasureData data) { Data.Add(data); }
            public void OnAddSweep(MeasureSweep sweep) { Sweeps.Add(sweep); }
            public void OnAddProperty(MeasureBase element, MeasureProperty property)
            {
                // Each property is logged as element/section/name=value, for example
                // "s1/sweeplabel/label=Curve A".
                Properties.Add(element.Name + "/" + property.Section + "/" + property.Name + "=" + property.Value);
            }
            public void OnAddPoint(MeasureSweep sweep, MeasurePoint point) { Points++; }
        }

        public DataHandlerTests()
        {
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
        }

        /// <summary>
        /// One line holds two header entries separated by ';'. The bracketed value contains a
        /// doubled quote, which reads back as a single quote. The '%' and '$' lines produce no
        /// property. Each point gives the sweep, x, the real part and the imaginary part.
        /// </summary>
        private const string OldFile =
            "% converted test\n" +
            "$ instrument 'DISCO3'\n" +
            "[header]\n" +
            "date = '2010-05-01'\n" +
            "time = '12:30:00'; operator = [It''s me]\n" +
            "[data]\n" +
            "sweep(s1)\n" +
            "property(s1 'sweeplabel' label 'Curve A')\n" +
            "point(s1 1000 1.5e-9 -2e-12)\n" +
            "point(s1 0.1 1.8e-9 -9e-11)\n";

        [Fact]
        public void OldTextFillsMeasurementWithHeaderAndOneSweep()
        {
            Recorder rec = new Recorder();
            Assert.True(new FileParser().ParseList(OldFile, new DataHandler(rec)));

            // The whole file produces a single data element.
            Assert.Single(rec.Data);
            Assert.Equal(new[] { "data/header/date=2010-05-01", "data/header/time=12:30:00", "data/header/operator=It's me", "s1/sweeplabel/label=Curve A" }, rec.Properties);
            MeasureSweep sweep = Assert.Single(rec.Sweeps);
            Assert.Equal("Curve A", sweep.Label);
            Assert.Equal(2, rec.Points);
            // Points keep the order they have in the file (1000 before 0.1) and are not sorted.
            Assert.Equal(new[] { 1000, 0.1 }, new[] { sweep.Points[0].XValue, sweep.Points[1].XValue });
            Assert.Equal(1.8e-9, sweep.Points[1].YValue.Real, 15);
            Assert.Equal(-9e-11, sweep.Points[1].YValue.Imag, 15);
        }

        [Fact]
        public void DataStatementsCheckTheirArguments()
        {
            FileParser parser = new FileParser();
            // This point lacks its imaginary part, so the argument check fails.
            Exception e = Assert.Throws<Exception>(() => parser.ParseList("[data]\nsweep(s1)\npoint(s1 10 1)\n", new DataHandler(new Recorder())));
            Assert.Equal("IDS_ERR_WRONG_ARG", e.Message);
            // Sweep s9 was never declared, so the property has nothing to attach to.
            e = Assert.Throws<Exception>(() => parser.ParseList("[data]\nproperty(s9 'a' b 'c')\n", new DataHandler(new Recorder())));
            Assert.Equal("IDS_ERR_WRONG_ARG", e.Message);
        }
    }
}
