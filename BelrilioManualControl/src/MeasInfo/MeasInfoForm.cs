/*
 * Shows live measurement readings in a window with a scope pane on top and a grid of labels below,
 * divided by a horizontal splitter. UpdateInfo reads the controller's nullable values and writes
 * the title and every label, each wrapped in its own UIThread call; the constructor runs it once.
 * The three mouse handlers take over splitter dragging: MouseDown pins the splitter, MouseMove
 * moves it while the left button is held, and MouseUp releases it.
 */
using Belrilio.Controls;
using Belrilio.Math;
using Belrilio.Oscilloscope;
using System;
using System.Windows.Forms;

namespace Belrilio.ManualControl.MeasInfo
{
    public partial class MeasInfoForm : Form
    {
        private MeasInfoController Controller { get; set; }

        public MeasInfoForm(MeasInfoController controller)
        {
            // Controller must be set before UpdateInfo runs, because every label text is read from
            // it.
            Controller = controller;

            // Must come before UpdateInfo, which writes to labels created here.
            InitializeComponent();
            Text = Translate.T("Measurement info");

            UpdateInfo();

            Translate.TranslateControls(this);

            // String explicitly stored to database
            Translate.T("Configuration");
            Translate.T("Amplitude");
            Translate.T("Frequency");
            Translate.T("U0");
            Translate.T("U2");
            Translate.T("I1");
            Translate.T("I3");
            Translate.T("EM1 Gain");
            Translate.T("EM2 Gain");
        }

        internal void UpdateInfo()
        {
            this.UIThread(new MethodInvoker(() =>
            {
                // Dividing by √2 turns the peak amplitude into RMS, e.g. 10 → 7.071 Vrms; assumes
                // Amplitude has a value whenever Frequency does.
                Text = Controller.Frequency.HasValue ? Translate.T("Measurement info: {2} - {0}Hz, {1}Vrms", Controller.Frequency, (Controller.Amplitude.Value / System.Math.Sqrt(2)).ToString(3), Controller.Config) : Translate.T("Measurement info");
            }));

            labelRemain.UIThread(new MethodInvoker(() =>
            {
                // Samples divided by 100000 give seconds, cut to a whole number: 250000 samples →
                // 2 s → "00:00:02". Shows "---" while Frequency is null, even if a count exists.
                labelRemain.Text = Translate.T("Remaining: {0}", Controller.Frequency == null ? "---" : TimeSpan.FromSeconds((int)(Controller.RemainSamples / 100000.0)).ToString());
            }));
            
            labelTotal.UIThread(new MethodInvoker(() =>
            {
                labelTotal.Text = Translate.T("Total: {0}", Controller.Frequency == null ? "---" : TimeSpan.FromSeconds((int)(Controller.TotalSamples / 100000.0)).ToString());
            }));
            
            labelU0.UIThread(new MethodInvoker(() =>
            {
                // Peak values below 0.01 (including negative ones) show as "0"; otherwise peak/√2,
                // e.g. 1.0 → 0.707.
                labelU0.Text = Translate.T("U0: {0}Vrms", (Controller.U0 == null ? "---" : (Controller.U0 < 0.01 ? "0" : (Controller.U0 / System.Math.Sqrt(2)).Value.ToString(3))));
            }));
            
            labelU2.UIThread(new MethodInvoker(() =>
            {
                labelU2.Text = Translate.T("U2: {0}Vrms", (Controller.U2 == null ? "---" : (Controller.U2 < 0.01 ? "0" : (Controller.U2 / System.Math.Sqrt(2)).Value.ToString(3))));
            }));
            
            labelI1.UIThread(new MethodInvoker(() =>
            {
                // Currents have no zero threshold and keep six digits, so small values still show.
                labelI1.Text = Translate.T("I1: {0}A", Controller.I1 == null ? "---" : (Controller.I1 / System.Math.Sqrt(2)).Value.ToString(6));
            }));
            
            labelI3.UIThread(new MethodInvoker(() =>
            {
                labelI3.Text = Translate.T("I3: {0}A", Controller.I3 == null ? "---" : (Controller.I3 / System.Math.Sqrt(2)).Value.ToString(6));
            }));
            
            labelFB1.UIThread(new MethodInvoker(() =>
            {
                // The gain is shown as is, with no formatting.
                labelFB1.Text = Translate.T("EM1 Gain: {0}", Controller.EM1Gain == null ? "---" : Controller.EM1Gain);
            }));

            labelFB2.UIThread(new MethodInvoker(() =>
            {
                labelFB2.Text = Translate.T("EM2 Gain: {0}", Controller.EM2Gain == null ? "---" : Controller.EM2Gain);
            }));
        }

        #region Handler methods

        /// <summary>
        /// IsSplitterFixed stops the control's own dragging and also marks a drag in progress for
        /// MouseMove.
        /// </summary>
        private void splitter_MouseDown(object sender, MouseEventArgs e)
        {
            ((SplitContainer)sender).IsSplitterFixed = true;
        }

        private void splitter_MouseMove(object sender, MouseEventArgs e)
        {
            if (((SplitContainer)sender).IsSplitterFixed)
            {
                // If a move arrives without the left button, the button was released elsewhere, so
                // the drag is ended.
                if (e.Button.Equals(MouseButtons.Left))
                {
                    if (((SplitContainer)sender).Orientation.Equals(Orientation.Vertical))
                    {
                        if (e.X > 0 && e.X < ((SplitContainer)sender).Width)
                        {
                            ((SplitContainer)sender).SplitterDistance = e.X;
                        }
                    }
                    else
                    {
                        // This form's splitter is horizontal, so this branch runs. Positions at or
                        // beyond the edges are ignored, e.g. Height 360: Y=200 sets 200, Y=360
                        // does nothing.
                        if (e.Y > 0 && e.Y < ((SplitContainer)sender).Height)
                        {
                            ((SplitContainer)sender).SplitterDistance = e.Y;
                        }
                    }

                    ((SplitContainer)sender).Refresh();
                }
                else
                {
                    ((SplitContainer)sender).IsSplitterFixed = false;
                }
            }
        }

        private void splitter_MouseUp(object sender, MouseEventArgs e)
        {
            ((SplitContainer)sender).IsSplitterFixed = false;
        }

        #endregion
    }
}
