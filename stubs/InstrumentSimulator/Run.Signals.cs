// Stand-in for the measuring instrument (a device that is not here): what a run shows besides its
// points. The electrometer gains of the measinfo line and the oscilloscope trace follow the
// currents through the RC test object at the applied amplitude and the frequency being measured.
using System;

namespace InstrumentSimulator
{
    partial class Run
    {
        /// <summary>The configurations the init data holds (InitMeasureData).</summary>
        static readonly string[] InitConfigs = { "UST1", "UST2", "UST12", "GST", "GSTg1", "GSTg2", "GSTg12" };

        /// <summary>Samples of the 100 kHz converter in a time, as the measinfo line counts those of a point.</summary>
        static long Samples(double seconds)
        {
            return (long)System.Math.Round(System.Math.Max(0, seconds) * 100000);
        }

        /// <summary>
        /// The gain "r{0}c{1}" of an electrometer: the decades below 1 A of the resistive and of the
        /// capacitive current at frequency f.
        /// </summary>
        string Gain(double f)
        {
            return "r" + Decades(amplitude / r) + "c" + Decades(amplitude * 2 * System.Math.PI * f * c);
        }

        static int Decades(double current)
        {
            return (int)System.Math.Min(12, System.Math.Max(0, System.Math.Ceiling(-System.Math.Log10(current))));
        }

        /// <summary>
        /// The reply to "#dsp.osctraceb64e?": base64 of a header (mode 0, sample rate, status 0,
        /// position 0; big-endian int16) and 256 frames of two periods, each a big-endian uint32
        /// packing three 10-bit samples: the voltage and the currents of both electrometers, each
        /// autoscaled to the decade above its peak.
        /// </summary>
        public string ScopeTrace()
        {
            double f = freqs.Length > 0 ? freqs[Ready % freqs.Length] : 0;
            double g = 1 / r, b = 2 * System.Math.PI * f * c;
            double current = amplitude * System.Math.Sqrt(g * g + b * b), phase = System.Math.Atan2(b, g);
            double start = 2 * System.Math.PI * f * clock.Elapsed.TotalSeconds;
            byte[] frame = new byte[1032];
            Put(frame, 2, (long)System.Math.Min(short.MaxValue, System.Math.Round(128 * f)), 2);
            for (int n = 0; n < 256; n++)
            {
                double angle = f > 0 ? start + System.Math.PI * n / 64 : 0;
                long i = Sample(current, angle + phase);
                Put(frame, 8 + 4 * n, Sample(amplitude, angle) | i << 10 | i << 20, 4);
            }
            return Convert.ToBase64String(frame);
        }

        /// <summary>peak * cos(angle) as a 10-bit two's complement sample of the decade above peak.</summary>
        static long Sample(double peak, double angle)
        {
            double range = System.Math.Pow(10, System.Math.Ceiling(System.Math.Log10(peak)));
            return (long)System.Math.Round(511 * peak / range * System.Math.Cos(angle)) & 0x3FF;
        }

        static void Put(byte[] to, int at, long value, int bytes)
        {
            for (int k = 0; k < bytes; k++)
                to[at + k] = (byte)(value >> 8 * (bytes - 1 - k));
        }
    }
}
