// Stand-in for the measuring instrument (a device that is not here): one measurement run on the
// RC test object. Each point takes instrument time (a settling time plus two periods of its
// frequency, or one second per DC reading), so points become ready as time passes; the
// impedance of each point is computed from the capacitance C and parallel resistance R. The
// initial measurement (method InitMeasurement) reports admittance and current instead, one line
// for each configuration the init data holds.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;

namespace InstrumentSimulator
{
    partial class Run
    {
        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

        public readonly string Id;
        readonly Dictionary<string, string> param = new Dictionary<string, string>();
        readonly double[] freqs;
        readonly double[] ends;   // instrument time (s) at which each point is ready
        readonly double amplitude, c, r;
        readonly Stopwatch clock = Stopwatch.StartNew();
        double stoppedAt = -1;
        int reported;

        /// <summary>
        /// parameters is the text after "#fds.measure=", e.g. "m:fds,a:10,f:50,c:UST1,...,r:1".
        /// Without a frequency list the single f: value is swept; f:0 or a DC method gives a DC run
        /// of t: seconds.
        /// </summary>
        public Run(string parameters, List<double> freqList, double c, double r)
        {
            foreach (string p in parameters.Split(','))
            {
                int colon = p.IndexOf(':');
                if (colon > 0)
                    param[p.Substring(0, colon)] = p.Substring(colon + 1);
            }
            Id = Get("m", "0");
            amplitude = double.Parse(Get("a", "1"), Inv);
            this.c = c;
            this.r = r;
            double f = double.Parse(Get("f", "0"), Inv);
            freqs = IsDC(Id) ? new double[0] : freqList.Count > 0 ? freqList.ToArray() : f > 0 ? new[] { f } : new double[0];
            int repeat = int.Parse(Get("r", "1"), Inv);
            // A negative repeat count measures until stopped; many sweeps stand in for that.
            int count = freqs.Length > 0
                ? freqs.Length * (repeat < 0 ? 10000 : System.Math.Max(1, repeat))
                : System.Math.Max(1, (int)System.Math.Ceiling(double.Parse(Get("t", "1"), Inv)));
            ends = new double[count];
            double t = 0;
            for (int i = 0; i < count; i++)
                ends[i] = t += freqs.Length > 0 ? 0.1 + 2 / freqs[i % freqs.Length] : 1.0;
        }

        string Get(string name, string otherwise)
        {
            string value;
            return param.TryGetValue(name, out value) ? value : otherwise;
        }

        int Ready
        {
            get
            {
                double now = stoppedAt >= 0 ? stoppedAt : clock.Elapsed.TotalSeconds;
                int n = 0;
                while (n < ends.Length && ends[n] <= now)
                    n++;
                return n;
            }
        }

        public bool Running { get { return stoppedAt < 0 && Ready < ends.Length; } }

        /// <summary>The run ends with the points measured so far.</summary>
        public void Stop()
        {
            if (stoppedAt < 0)
                stoppedAt = clock.Elapsed.TotalSeconds;
        }

        public string State { get { return "measurement: " + Id + (Running ? " running" : " stopped"); } }

        /// <summary>
        /// The reply to "#fds.status": the state, the progress while running, and every point
        /// measured since the previous status (each point is sent once).
        /// </summary>
        public List<string> Status()
        {
            int ready = Ready;
            List<string> lines = new List<string> { State };
            if (Running)
            {
                double f = freqs.Length > 0 ? freqs[ready % freqs.Length] : 0;
                double i = amplitude / Magnitude(f);
                lines.Add(string.Format(Inv, "measinfo:a={0} r={1} t={2} f={3} c={4} u0={0} u2={0} i1={5} i3={5} em1={6} em2={6}",
                    amplitude, Samples(ends[ready] - clock.Elapsed.TotalSeconds), Samples(ends[ready] - (ready > 0 ? ends[ready - 1] : 0)), f, Get("c", "UST1"), i, Gain(f)));
            }
            for (; reported < ready; reported++)
                lines.Add(Point(reported));
            return lines;
        }

        /// <summary>|Z| of the test object; at 0 Hz only R conducts.</summary>
        double Magnitude(double f)
        {
            double g = 1 / r, b = 2 * System.Math.PI * f * c;
            return 1 / System.Math.Sqrt(g * g + b * b);
        }

        string Point(int k)
        {
            if (freqs.Length == 0)
                return DCPoint(k);
            // Y = 1/R + j*2*pi*f*C and Z = 1/Y
            double f = freqs[k % freqs.Length];
            double g = 1 / r, b = 2 * System.Math.PI * f * c, d = g * g + b * b;
            string z = Complex(g / d, -b / d), u = Complex(amplitude, 0);
            if (Id == "InitMeasurement")
                return string.Join("\r\n", InitConfigs.Select(config => string.Format(Inv, "initpoint:c={0} f={1} u={2} iac={3} y={4} idc=0 ihum=0",
                    config, f, u, Complex(amplitude * g, amplitude * b), Complex(g, b))));
            return string.Format(Inv, "measpoint:c={0} t={1} f={2} sweep={3} dc0=0 dc1=0 dc2=0 dc3=0 u0[0]={4} u2[0]={4} z1[0]={5} z3[0]={5}",
                Get("c", "UST1"), ends[k], f, k / freqs.Length, u, z);
        }

        /// <summary>
        /// A DC part (method IPERC, PDC or DC) applies the voltage for its t: seconds; its
        /// frequency list (1.08 / t) only serves the client's time estimate.
        /// </summary>
        static bool IsDC(string method)
        {
            return method == "IPERC" || method == "PDC" || method == "DC";
        }

        /// <summary>
        /// DC reading k: its time in ms since the voltage was applied, and the current through R
        /// (C is charged by the first reading).
        /// </summary>
        string DCPoint(int k)
        {
            return string.Format(Inv, "measpointdc:time={0} voltage0={1} current1={2} voltage2={1} current3={2}",
                ends[k] * 1000, amplitude, amplitude / r);
        }

        static string Complex(double re, double im)
        {
            return re.ToString("R", Inv) + (im >= 0 ? "+" : "") + im.ToString("R", Inv) + "i";
        }
    }
}
