/*
 * Shows the AC and DC insulation results for one channel of a DC sweep. Recalculate first resets
 * every value box to the placeholder. It then reads capacitance and DF or PF from the
 * net-frequency point, and resistance, DAR and PI from the polarisation points at 30, 60 and 600
 * s. It repeats the DC part with those times and the 60 s resistance scaled by a temperature
 * factor. Settings events call Recalculate. Setting SweepChild does not, so callers must call
 * Recalculate to refresh. ExportReport copies whatever text the boxes hold at that moment.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Gettext;
using Belrilio.ManualControl.Settings;
using Belrilio.Math;
using Belrilio300.DataTypes;

namespace Belrilio.ManualControl.ControlSkins
{
    public partial class DCITC1ChannelControl : UserControl
    {
        /// <summary>
        /// Placeholder for any value that cannot be computed; the designer also uses it as the
        /// initial text of every value box.
        /// </summary>
        private const string noValue = "---";

        DCSweepChild sweepChild;

        public DCSweepChild SweepChild
        {
            get
            {
                return sweepChild;
            }

            set
            {
                sweepChild = value;
            }
        }

        /// <summary>
        /// Zero-based position of this child in its parent's Children list, found by reference
        /// comparison; -1 when no child is set or it is not in the list.
        /// </summary>
        public int Channel
        {
            get
            {
                if (SweepChild == null)
                {
                    return -1;
                }

                for (int i = 0; i < SweepChild.SweepData.Children.Count; i++)
                {
                    if (SweepChild.SweepData.Children[i] == SweepChild)
                    {
                        return i;
                    }
                }

                return -1;
            }
        }

        public DCITC1ChannelControl()
        {
            InitializeComponent();
            // Any change to the DF/PF selection or the net frequency redraws the values with the
            // new setting.
            Belrilio.ManualControl.Settings.Settings.TanDPFChanged += OnTanDPFChanged;
            Belrilio.ManualControl.Settings.Settings.NetFreqChanged += OnNetFreqChanged;
        }

        void OnNetFreqChanged(object sender, DoubleEventArgs e)
        {
            Recalculate();
        }

        void OnTanDPFChanged(object sender, StringEventArgs e)
        {
            Recalculate();
        }

        /// <summary>
        /// Falls back to a default MatchSettings when the "MODS" entry is missing or of another
        /// type, so Temperature can always be read.
        /// </summary>
        Belrilio300.DataTypes.MatchSettings getMatchSettings(DCSweepChild child)
        {
            var settings = child.GetGeneric("MODS") as MatchSettings;
            if (settings == null)
                settings = new MatchSettings();
            return settings;
        }

        /// <summary>
        /// Resistance as V / (I × factor): 500 V at 1e-9 A with factor 1 gives 5e11 Ω; a null point
        /// gives NaN.
        /// </summary>
        private double GetPointRes(DCChannelPoint point, double temperatureFactor = 1.0)
        {
            if (point == null)
            {
                return double.NaN;
            }

            try
            {
                return point.Voltage / (point.Current * temperatureFactor);
            }
            catch (Exception)
            {
                return double.NaN;
            }
        }

        /// <summary>
        /// Rebuilds every displayed value from the current sweep child and settings; each value
        /// stays "---" unless its inputs are present.
        /// </summary>
        internal void Recalculate()
        {
            textCap.Text = noValue;
            textDFPF.Text = noValue;
            textIR.Text = noValue;
            textDAR.Text = noValue;
            textPI.Text = noValue;
            textCorrectedIR.Text = noValue;
            textCorrectedDAR.Text = noValue;
            textCorrectedPI.Text = noValue;

            if (sweepChild == null)
            {
                return;
            }

            var data = sweepChild.SweepData as DCSweepData;

            // Without a complete net-frequency point only the header labels are updated, using the
            // configured net frequency; the return also skips the DC results, even if polarisation
            // points exist.
            if (data.NetFreqPoint == null || data.NetFreqPoint.Point1 == null || data.NetFreqPoint.Point2 == null)
            {
                labelMeasDFPF.Text = Translate.T(Belrilio.ManualControl.Settings.Settings.TanDPFSel);
                var temperature = getMatchSettings(sweepChild).Temperature;
                labelMeasFreqTemp.Text = Translate.T("@ {0}Hz. {1}°C", Belrilio.ManualControl.Settings.Settings.NetFreq, temperature);
                labeDCResultTemp.Text = Translate.T("@ {0}°C", temperature);
                return;
            }

            labelMeasDFPF.Text = Translate.T(Belrilio.ManualControl.Settings.Settings.TanDPFSel);
            var temp = getMatchSettings(sweepChild).Temperature;
            labelMeasFreqTemp.Text = Translate.T("@ {0}Hz. {1}°C", data.NetFreqPoint.Frequency, temp);
            labeDCResultTemp.Text = Translate.T("@ {0}°C", temp);

            // Calculate takes a one-based channel number, hence the +1.
            var netPoint = data.NetFreqPoint.Calculate(Channel + 1);
            if (netPoint != null)
            {
                textCap.Text = Number.ToString(netPoint.Capacitance, 4, true, Translate.T("F"));

                // %DF and %TD both show DF as a percentage (0.0123 → 1.23); any other selection
                // leaves "---".
                switch (Belrilio.ManualControl.Settings.Settings.TanDPFSel)
                {
                    case "%DF":
                    case "%TD":
                        textDFPF.Text = Number.ToString(netPoint.DF * 100.0, 3);
                        break;
                    case "%PF":
                        textDFPF.Text = Number.ToString(netPoint.PF * 100.0, 3);
                        break;
                    default:
                        textDFPF.Text = noValue;
                        break;
                }
            }

            // DC Results
            var points = sweepChild.GetPolarisationPoints().ToArray();

            var pointAt30 = DCSweepChild.GetPoint(points, 30.0);
            var pointAt60 = DCSweepChild.GetPoint(points, 60.0);
            var pointAt600 = DCSweepChild.GetPoint(points, 600.0);

            if (pointAt60 != null)
            {
                textIR.Text = Number.ToString(GetPointRes(pointAt60), 4, true, Translate.T("Ω"));
            }
            // DAR is R(60 s)/R(30 s) and PI is R(600 s)/R(60 s); the later point is passed first.
            textDAR.Text = DoResDivision(pointAt60, pointAt30);
            textPI.Text = DoResDivision(pointAt600, pointAt60);

            // Analysis DC Results

            var pointAt30corrected = DCSweepChild.GetPoint(points, GetTimeDependingOnTemperature(30, sweepChild));
            // Lookup times are scaled by the temperature factor; with a factor of 1.5 the points
            // at 45, 90 and 900 s are used.
            var pointAt60corrected = DCSweepChild.GetPoint(points, GetTimeDependingOnTemperature(60, sweepChild));
            var pointAt600corrected = DCSweepChild.GetPoint(points, GetTimeDependingOnTemperature(600, sweepChild));

            if (pointAt60corrected != null)
            {
                // The corrected IR divides the current by the same factor that shifted the lookup
                // times.
                var factor = ITC1DiagramControl.GetTemperatureCompensationFactor(getMatchSettings(sweepChild).Temperature);

                textCorrectedIR.Text = Number.ToString(GetPointRes(pointAt60corrected,factor), 4, true, Translate.T("Ω"));
            }

            textCorrectedDAR.Text = DoResDivision(pointAt60corrected, pointAt30corrected);
            textCorrectedPI.Text = DoResDivision(pointAt600corrected, pointAt60corrected);
        }

        /// <summary>
        /// Ratio of the two resistances, (Va/Ia)/(Vb/Ib), rearranged to one division: A = 500 V, 1
        /// nA and B = 500 V, 2 nA give 2. A missing point gives "---".
        /// </summary>
        private string DoResDivision(DCChannelPoint pointA, DCChannelPoint pointB)
        {
            if (pointA == null || pointB == null)
            {
                return noValue;
            }

            try
            {
                return Number.ToString(((pointA.Voltage * pointB.Current) / (pointA.Current * pointB.Voltage)), 4);
            }
            catch (Exception)
            {
                return noValue;
            }
        }

        /// <summary>
        /// Converts a nominal test time in seconds to the time used for the temperature-corrected
        /// lookup.
        /// </summary>
        private double GetTimeDependingOnTemperature(double time, DCSweepChild sweepChild)
        {
            double tempCf = ITC1DiagramControl.GetTemperatureCompensationFactor(getMatchSettings(sweepChild).Temperature);
            return time * tempCf;
        }

        /// <summary>
        /// Copies the displayed strings, "---" included, so the report matches the last
        /// Recalculate.
        /// </summary>
        public void ExportReport(ReportGenerator.Generator generator)
        {
            generator.AddParameter("SelectedSweep.DCITC1.Cap", textCap.Text);
            generator.AddParameter("SelectedSweep.DCITC1.DFPF", textDFPF.Text);
            generator.AddParameter("SelectedSweep.DCITC1.IR", textIR.Text);
            generator.AddParameter("SelectedSweep.DCITC1.DAR", textDAR.Text);
            generator.AddParameter("SelectedSweep.DCITC1.PI", textPI.Text);
            generator.AddParameter("SelectedSweep.DCITC1.IRcorr", textCorrectedIR.Text);
            generator.AddParameter("SelectedSweep.DCITC1.DARcorr", textCorrectedDAR.Text);
            generator.AddParameter("SelectedSweep.DCITC1.PIcorr", textCorrectedPI.Text);
        }
    }
}
