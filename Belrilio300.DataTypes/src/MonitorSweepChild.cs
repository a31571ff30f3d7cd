using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using Belrilio.Math;

namespace Belrilio300.DataTypes
{
    /// <summary>
    /// A temperature reading; Time in milliseconds from the start of the monitoring.
    /// </summary>
    public class MonitorTemperature
    {
        [XmlAttribute("t")]
        public double Time { get; set; }
        [XmlAttribute("temp")]
        public double Temperature { get; set; }
    }

    public class MonitorTemperatures : List<MonitorTemperature>
    {
        /// <summary>
        /// Adds a reading at time (ms), kept in time order.
        /// </summary>
        public void Add(double time, double temperature)
        {
            Insert(FindLastIndex(t => t.Time <= time) + 1, new MonitorTemperature { Time = time, Temperature = temperature });
        }

        /// <summary>
        /// The temperature at time (ms), interpolated between the readings around it; before the
        /// first or after the last reading that reading holds.
        /// </summary>
        public MonitorTemperature Calc(double time)
        {
            MonitorTemperature before = this.LastOrDefault(t => t.Time <= time);
            MonitorTemperature after = this.FirstOrDefault(t => t.Time >= time);
            if (before == null) return new MonitorTemperature { Time = time, Temperature = after.Temperature };
            if (after == null || after.Time == before.Time) return new MonitorTemperature { Time = time, Temperature = before.Temperature };
            double w = (time - before.Time) / (after.Time - before.Time);
            return new MonitorTemperature { Time = time, Temperature = before.Temperature + w * (after.Temperature - before.Temperature) };
        }
    }

    /// <summary>
    /// One measured frequency of a monitoring pass; Time in milliseconds from the start.
    /// </summary>
    public class MonitorMeasPoint
    {
        [XmlAttribute("f")]
        public double Frequency { get; set; }
        [XmlAttribute("t")]
        public double Time { get; set; }
        [XmlElement]
        public Complex Z { get; set; }
    }

    /// <summary>
    /// The dielectric values at one frequency: C' and C'' in farad, tan delta and power factor.
    /// </summary>
    public class MonitorFreqPoint
    {
        public double C { get; set; }
        public double Cbis { get; set; }
        public double TanDelta { get; set; }
        public double PowerFactor { get; set; }
    }

    /// <summary>
    /// One pass over the frequency list of a monitoring sweep.
    /// </summary>
    public class MonitorMeasurement
    {
        private const double BoltzmannEv = 8.617333262e-5;

        [XmlElement("Point")]
        public List<MonitorMeasPoint> Points { get; set; }

        public MonitorMeasurement()
        {
            Points = new List<MonitorMeasPoint>();
        }

        /// <summary>
        /// The values at freq, interpolated between the measured frequencies around it on a
        /// logarithmic scale; null when freq lies outside them.
        /// </summary>
        public MonitorFreqPoint CalcPoint(double freq)
        {
            MonitorMeasPoint low = Points.Where(p => p.Frequency <= freq).OrderBy(p => p.Frequency).LastOrDefault();
            MonitorMeasPoint high = Points.Where(p => p.Frequency >= freq).OrderBy(p => p.Frequency).FirstOrDefault();
            if (low == null || high == null)
                return null;
            double w = high.Frequency == low.Frequency ? 0
                : (System.Math.Log(freq) - System.Math.Log(low.Frequency)) / (System.Math.Log(high.Frequency) - System.Math.Log(low.Frequency));
            MonitorFreqPoint a = Calc(low), b = Calc(high);
            double c = a.C + w * (b.C - a.C);
            double cbis = a.Cbis + w * (b.Cbis - a.Cbis);
            return new MonitorFreqPoint
            {
                C = c,
                Cbis = cbis,
                TanDelta = cbis / c,
                PowerFactor = cbis / System.Math.Sqrt(c * c + cbis * cbis),
            };
        }

        /// <summary>
        /// The values at freq as at the reference temperature refTemp (°C), for a pass measured
        /// at temp (°C): the frequency is shifted by the Arrhenius law with actEnergy in eV.
        /// </summary>
        public MonitorFreqPoint CalcPoint(double freq, double temp, double refTemp, double actEnergy)
        {
            double shift = System.Math.Exp(actEnergy / BoltzmannEv * (1 / (refTemp + 273.15) - 1 / (temp + 273.15)));
            return CalcPoint(freq * shift);
        }

        private static MonitorFreqPoint Calc(MonitorMeasPoint p)
        {
            Complex y = p.Z.Inverse;
            double omega = 2 * System.Math.PI * p.Frequency;
            return new MonitorFreqPoint { C = y.Imag / omega, Cbis = y.Real / omega };
        }
    }

    /// <summary>
    /// One channel of a monitoring sweep: a pass over the frequency list repeated over time, and
    /// the temperatures read meanwhile.
    /// </summary>
    public class MonitorSweepChild : SweepChild
    {
        [XmlElement]
        public DateTime StartTime { get; set; }

        [XmlArray("Temperatures"), XmlArrayItem("Temperature")]
        public MonitorTemperatures Temperatures { get; set; }

        [XmlArray("Measurements"), XmlArrayItem("Measurement")]
        public List<MonitorMeasurement> Measurements { get; set; }

        public MonitorSweepChild()
        {
            Temperatures = new MonitorTemperatures();
            Measurements = new List<MonitorMeasurement>();
        }

        public override SweepChild Reset(SweepChild source)
        {
            return base.Reset(source ?? new MonitorSweepChild());
        }
    }
}
