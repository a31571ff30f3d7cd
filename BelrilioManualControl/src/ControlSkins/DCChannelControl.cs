/*
 * Shows one DC sweep child's results in read-only text boxes: capacitance and DF or PF at the net
 * frequency, plus IR, DAR and PI taken from polarisation points. The constructor subscribes to the
 * static settings events for the DF/PF selection and the net frequency, and both handlers call
 * Recalculate, which rewrites the labels and values. ExportReport copies whatever text is
 * currently shown into a report generator. Dispose removes the two event subscriptions.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Belrilio.Controls;
using Belrilio.Math;
using Belrilio.ManualControl.Settings;
using Belrilio300.DataTypes;
using ReportGenerator;

namespace Belrilio.ManualControl.ControlSkins
{
    public class DCChannelControl : UserControl
    {
        /// <summary>
        /// While this is null, Recalculate returns at once and leaves every box and label as it
        /// was.
        /// </summary>
        private DCSweepChild sweepChild;

        private System.ComponentModel.IContainer components = null;
        private BelrilioLabel labelDFPF;
        private TextBox textDFPF;
        private TextBox textCap;
        private BelrilioLabel labelCap;
        private TextBox textIR;
        private BelrilioLabel labelIR;
        private TextBox textDAR;
        private BelrilioLabel labelDAR;
        private TextBox textPI;
        private BelrilioLabel labelPI;

        public DCSweepChild SweepChild
        {
            get { return sweepChild; }
            // Assigning a child does not refresh the display; Recalculate has to be called
            // afterwards.
            set { sweepChild = value; }
        }

        /// <summary>
        /// Index of this child in its sweep's Children, matched by reference; -1 when no child is
        /// set or none matches.
        /// </summary>
        public int Channel
        {
            get
            {
                if (SweepChild == null)
                    return -1;
                // Reads SweepData.Children, so SweepData must be non-null once a child is set; the
                // first reference match wins.
                for (int i = 0; i < SweepChild.SweepData.Children.Count; ++i)
                    if (SweepChild.SweepData.Children[i] == SweepChild)
                        return i;
                return -1;
            }
        }

        public DCChannelControl()
        {
            InitializeComponent();

            // These are static events, so they keep a reference to this control until Dispose
            // unsubscribes.
            Settings.Settings.TanDPFChanged += OnTanDPFChanged;
            Settings.Settings.NetFreqChanged += OnNetFreqChanged;
        }

        /// <summary>
        /// The event argument is ignored; Recalculate reads the current frequency from Settings
        /// itself.
        /// </summary>
        void OnNetFreqChanged(object sender, DoubleEventArgs e)
        {
            Recalculate();
        }

        /// <summary>
        /// The new selection in the argument is ignored; Recalculate switches on
        /// Settings.TanDPFSel.
        /// </summary>
        void OnTanDPFChanged(object sender, StringEventArgs e)
        {
            Recalculate();
        }

        internal void Recalculate()
        {
            if (sweepChild == null)
                return;
            // The cast result is dereferenced straight away, so SweepData must be a DCSweepData.
            DCSweepData data = sweepChild.SweepData as DCSweepData;
            // Without both net-frequency points, labels fall back to the configured line frequency
            // instead of the measured one.
            if ((data.NetFreqPoint == null) || (data.NetFreqPoint.Point1 == null) || (data.NetFreqPoint.Point2 == null))
            {
                // This branch also blanks IR, DAR and PI and returns before the polarisation
                // points are checked, so they show --- even when those points exist.
                textCap.Text = "---";
                textDFPF.Text = "---";

                textIR.Text = "---";

                textDAR.Text = "---";
                textPI.Text = "---";

                labelCap.Text = Translate.T("Capacitance @ {0}Hz", Belrilio.ManualControl.Settings.Settings.NetFreq);
                labelDFPF.Text = Translate.T("{0} @ {1}Hz", Belrilio.ManualControl.Settings.Settings.TanDPFSel, Belrilio.ManualControl.Settings.Settings.NetFreq);
                return;
            }

            labelCap.Text = Translate.T("Capacitance @ {0}Hz", data.NetFreqPoint.Frequency);
            labelDFPF.Text = Translate.T("{0} @ {1}Hz", Belrilio.ManualControl.Settings.Settings.TanDPFSel, data.NetFreqPoint.Frequency);
            // Calculate takes a 1-based channel; an unfound Channel (-1) passes 0.
            PFSweepChild.PFPoint netFreq = data.NetFreqPoint.Calculate(Channel + 1);
            // A null result blanks both capacitance and DF/PF, but the labels keep the measured
            // frequency set above.
            if (netFreq != null)
            {
                textCap.Text = Number.ToString(netFreq.Capacitance, 4, true, Translate.T("F"));
                // %DF and %TD both show DF; any other selection shows ---. Fractions become
                // percent, e.g. 0.0012 shows 0.12.
                switch (Belrilio.ManualControl.Settings.Settings.TanDPFSel)
                {
                    case "%DF":
                    case "%TD":
                        textDFPF.Text = Number.ToString(netFreq.DF * 100, 3);
                        break;
                    case "%PF":
                        textDFPF.Text = Number.ToString(netFreq.PF * 100, 3);
                        break;
                    default:
                        textDFPF.Text = "---";
                        break;
                }
            }
            else
            {
                textCap.Text = "---";
                textDFPF.Text = "---";
            }

            DCChannelPoint p1, p2;
            // Materialised once so the 30 s, 60 s and 600 s lookups all search the same array.
            DCChannelPoint[] points = sweepChild.GetPolarisationPoints().ToArray();

            // Points at 30 s and 60 s; if either is missing, IR, DAR and PI all show ---.
            p1 = DCSweepChild.GetPoint(points, 30);
            p2 = DCSweepChild.GetPoint(points, 60);
            if ((p1 == null) || (p2 == null))
            {
                textIR.Text = "---";
                textDAR.Text = "---";
                textPI.Text = "---";
            }
            else
            {
                // IR from the 60 s point, e.g. 5000 V / 2 nA = 2.5 TΩ.
                textIR.Text = Number.ToString(p2.Voltage / p2.Current, 4, true, "Ω");
                // DAR is I30 / I60, e.g. 3 nA / 2 nA = 1.5.
                textDAR.Text = Number.ToString(p1.Current / p2.Current, 4);
                

                // PI is I60 / I600, e.g. 2 nA / 0.5 nA = 4; a missing 600 s point blanks only PI.
                DCChannelPoint p3 = DCSweepChild.GetPoint(points, 600);
                if (p3 == null)
                    textPI.Text = "---";
                else
                    textPI.Text = Number.ToString(p2.Current / p3.Current, 4);
            }
        }

        /// <summary>
        /// Exports the displayed text, so it carries the last Recalculate result, including ---
        /// placeholders.
        /// </summary>
        public void ExportReport(Generator generator)
        {
            // Report keys are fixed names under SelectedSweep.DC, one for each value box.
            generator.AddParameter("SelectedSweep.DC.Cap", textCap.Text);
            generator.AddParameter("SelectedSweep.DC.DFPF", textDFPF.Text);
            generator.AddParameter("SelectedSweep.DC.IR", textIR.Text);
            generator.AddParameter("SelectedSweep.DC.DAR", textDAR.Text);
            generator.AddParameter("SelectedSweep.DC.PI", textPI.Text);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Runs only on the disposing path. Without it, a later settings change would call
                // Recalculate on a control whose child controls were already disposed, and the
                // static events would keep it alive.
                Settings.Settings.TanDPFChanged -= OnTanDPFChanged;
                Settings.Settings.NetFreqChanged -= OnNetFreqChanged;
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-style layout with labels at x=3 and value boxes at x=371, in rows at y=3, 34,
        /// 62, 91 and 120. Until Recalculate runs, the boxes show --- and the labels show the 50Hz
        /// design-time text. labelCap is docked left rather than placed at a fixed position.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelDFPF = new BelrilioLabel();
            this.textDFPF = new TextBox();
            this.textCap = new TextBox();
            this.labelCap = new BelrilioLabel();
            this.textIR = new TextBox();
            this.labelIR = new BelrilioLabel();
            this.textDAR = new TextBox();
            this.labelDAR = new BelrilioLabel();
            this.textPI = new TextBox();
            this.labelPI = new BelrilioLabel();
            this.SuspendLayout();
            // 
            // labelDFPF
            // 
            this.labelDFPF.AutoSize = true;
            this.labelDFPF.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.labelDFPF.Location = new System.Drawing.Point(3, 34);
            this.labelDFPF.MaxFontScaleSize = 10F;
            this.labelDFPF.MinFontScaleSize = 8F;
            this.labelDFPF.Name = "labelDFPF";
            this.labelDFPF.OptimalFontSize = 10F;
            this.labelDFPF.Size = new System.Drawing.Size(91, 17);
            this.labelDFPF.TabIndex = 52;
            this.labelDFPF.Text = "%DF @ 50Hz";
            this.labelDFPF.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // textDFPF
            // 
            this.textDFPF.BorderStyle = BorderStyle.FixedSingle;
            this.textDFPF.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textDFPF.Location = new System.Drawing.Point(371, 34);
            this.textDFPF.Name = "textDFPF";
            this.textDFPF.ReadOnly = true;
            this.textDFPF.Size = new System.Drawing.Size(111, 23);
            this.textDFPF.TabIndex = 53;
            this.textDFPF.Text = "---";
            // 
            // textCap
            // 
            this.textCap.BorderStyle = BorderStyle.FixedSingle;
            this.textCap.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textCap.Location = new System.Drawing.Point(371, 3);
            this.textCap.Name = "textCap";
            this.textCap.ReadOnly = true;
            this.textCap.Size = new System.Drawing.Size(111, 23);
            this.textCap.TabIndex = 55;
            this.textCap.Text = "---";
            // 
            // labelCap
            // 
            this.labelCap.AutoSize = true;
            this.labelCap.Dock = DockStyle.Left;
            this.labelCap.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.labelCap.Location = new System.Drawing.Point(0, 0);
            this.labelCap.MaxFontScaleSize = 10F;
            this.labelCap.MinFontScaleSize = 8F;
            this.labelCap.Name = "labelCap";
            this.labelCap.OptimalFontSize = 10F;
            this.labelCap.Size = new System.Drawing.Size(139, 17);
            this.labelCap.TabIndex = 54;
            this.labelCap.Text = "Capacitance @ 50Hz";
            this.labelCap.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // textIR
            // 
            this.textIR.BorderStyle = BorderStyle.FixedSingle;
            this.textIR.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textIR.Location = new System.Drawing.Point(371, 62);
            this.textIR.Name = "textIR";
            this.textIR.ReadOnly = true;
            this.textIR.Size = new System.Drawing.Size(111, 23);
            this.textIR.TabIndex = 57;
            this.textIR.Text = "---";
            // 
            // labelIR
            // 
            this.labelIR.AutoSize = true;
            this.labelIR.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.labelIR.Location = new System.Drawing.Point(3, 62);
            this.labelIR.MaxFontScaleSize = 10F;
            this.labelIR.MinFontScaleSize = 8F;
            this.labelIR.Name = "labelIR";
            this.labelIR.OptimalFontSize = 10F;
            this.labelIR.Size = new System.Drawing.Size(177, 17);
            this.labelIR.TabIndex = 56;
            this.labelIR.Text = "Insulation Resistance (60s)";
            this.labelIR.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // textDAR
            // 
            this.textDAR.BorderStyle = BorderStyle.FixedSingle;
            this.textDAR.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textDAR.Location = new System.Drawing.Point(371, 91);
            this.textDAR.Name = "textDAR";
            this.textDAR.ReadOnly = true;
            this.textDAR.Size = new System.Drawing.Size(111, 23);
            this.textDAR.TabIndex = 61;
            this.textDAR.Text = "---";
            // 
            // labelDAR
            // 
            this.labelDAR.AutoSize = true;
            this.labelDAR.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.labelDAR.Location = new System.Drawing.Point(3, 91);
            this.labelDAR.MaxFontScaleSize = 10F;
            this.labelDAR.MinFontScaleSize = 8F;
            this.labelDAR.Name = "labelDAR";
            this.labelDAR.OptimalFontSize = 10F;
            this.labelDAR.Size = new System.Drawing.Size(217, 17);
            this.labelDAR.TabIndex = 60;
            this.labelDAR.Text = "Dielectric Absorption Ratio (DAR) ";
            this.labelDAR.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // textPI
            // 
            this.textPI.BorderStyle = BorderStyle.FixedSingle;
            this.textPI.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textPI.Location = new System.Drawing.Point(371, 120);
            this.textPI.Name = "textPI";
            this.textPI.ReadOnly = true;
            this.textPI.Size = new System.Drawing.Size(111, 23);
            this.textPI.TabIndex = 63;
            this.textPI.Text = "---";
            // 
            // labelPI
            // 
            this.labelPI.AutoSize = true;
            this.labelPI.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.labelPI.Location = new System.Drawing.Point(3, 120);
            this.labelPI.MaxFontScaleSize = 10F;
            this.labelPI.MinFontScaleSize = 8F;
            this.labelPI.Name = "labelPI";
            this.labelPI.OptimalFontSize = 10F;
            this.labelPI.Size = new System.Drawing.Size(146, 17);
            this.labelPI.TabIndex = 62;
            this.labelPI.Text = "Polarisation Index (PI)";
            this.labelPI.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // DCChannelControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.textPI);
            this.Controls.Add(this.labelPI);
            this.Controls.Add(this.textDAR);
            this.Controls.Add(this.labelDAR);
            this.Controls.Add(this.textIR);
            this.Controls.Add(this.labelIR);
            this.Controls.Add(this.textCap);
            this.Controls.Add(this.labelCap);
            this.Controls.Add(this.textDFPF);
            this.Controls.Add(this.labelDFPF);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.Name = "DCChannelControl";
            this.Size = new System.Drawing.Size(510, 196);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
