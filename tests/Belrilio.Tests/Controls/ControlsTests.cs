/*
 * Tests the WinForms controls. FineCourseEdit stepping, limits, typed text and cancellable step
 * events get the most checks. MultiPanel page visibility, the UIThread extension, Ellipsis.Compact
 * and BelrilioButton toggling are also covered. Most tests build controls directly; those that
 * need handles or visibility show them in a Form first.
 */
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using Belrilio.Controls;
using Xunit;

namespace Belrilio.Tests.Controls
{
    public class ControlsTests
    {
        /// <summary>
        /// Limits are set before SetValue. SetValue does not clamp unless NeverAllowOverflow is
        /// set: the first test keeps 150 with a maximum of 100.
        /// </summary>
        private static FineCourseEdit Edit(double min, double max, double value)
        {
            FineCourseEdit edit = new FineCourseEdit { MinValue = min, MaxValue = max };
            edit.SetValue(value);
            return edit;
        }

        [Fact]
        public void FineCourseEditStepsLinearlyOrLogarithmicallyAndStopsAtTheLimits()
        {
            using (FineCourseEdit x = Edit(0, 100, 25))
            {
                List<double> updates = new List<double>();
                x.TextUpdate += (s, v) => updates.Add(v);
                x.SetFine(FineCourseEdit.StepMode.Linear, 1);
                x.SetCourse(FineCourseEdit.StepMode.Linear, 10);

                // Trace: 25 plus the fine step of 1 gives 26, then minus the coarse step of 10
                // gives 16. TextUpdate fires once per step with each new value.
                x.FineUp();
                x.CoarseDown();
                Assert.Equal(16, x.Value);
                Assert.Equal(new List<double> { 26, 16 }, updates);

                // 16 − 10 = 6, then 6 − 10 would give −4, which stops at MinValue 0.
                x.CoarseDown();
                x.CoarseDown();
                Assert.Equal(0, x.Value);
                x.SetValue(150);
                Assert.Equal(150, x.Value);
                // The stored 150 is over the maximum, so the next step lands on MaxValue 100
                // rather than 151.
                x.FineUp();
                Assert.Equal(100, x.Value);
            }

            using (FineCourseEdit cond = Edit(1e-15, 1e-9, 1e-12))
            {
                // Logarithmic steps multiply or divide: 1e-12 × 2 = 2e-12, then 2e-12 / 1.1 ≈
                // 1.818e-12. Values are scaled by 1e12 so that 9 decimals are meaningful.
                cond.SetFine(FineCourseEdit.StepMode.Logarithmic, 1.1);
                cond.SetCourse(FineCourseEdit.StepMode.Logarithmic, 2);
                cond.CoarseUp();
                Assert.Equal(2, cond.Value * 1e12, 9);
                cond.FineDown();
                Assert.Equal(2 / 1.1, cond.Value * 1e12, 9);

                // With this flag, SetValue clamps too, so 1 becomes MaxValue 1e-9.
                cond.NeverAllowOverflow = true;
                cond.SetValue(1);
                Assert.Equal(1e-9, cond.Value);
            }
        }

        [Fact]
        public void TypedTextRaisesTextUpdateOnceItIsANumber()
        {
            using (FineCourseEdit x = Edit(0, 100, 20))
            {
                List<double> updates = new List<double>();
                x.TextUpdate += (s, v) => updates.Add(v);
                // An empty text and a lone "-" are not numbers, so only "25" raises TextUpdate and
                // changes Value.
                x.Text = "";
                x.Text = "-";
                x.Text = "25";
                Assert.Equal(new List<double> { 25 }, updates);
                Assert.Equal(25, x.Value);
            }
        }

        [Fact]
        public void ACancelledStepLeavesTheValueAndCanStepAnotherBox()
        {
            using (FineCourseEdit cond = Edit(0, 100, 10))
            using (FineCourseEdit display = Edit(0, 100, 50))
            {
                // A logarithmic fine factor of 2 makes one FineUp take cond from 10 to 20.
                cond.SetFine(FineCourseEdit.StepMode.Logarithmic, 2);
                bool displayUpdated = false;
                display.TextUpdate += (s, v) => displayUpdated = true;
                // Setting Cancel leaves display at 50 with no TextUpdate. The handler steps cond
                // instead, so one control's buttons can drive another.
                display.FineUpChange += (s, args) => { args.Cancel = true; cond.FineUp(); };

                display.FineUp();

                Assert.Equal(50, display.Value);
                Assert.False(displayUpdated);
                Assert.Equal(20, cond.Value);
            }
        }

        [Fact]
        public void MultiPanelShowsOnlyTheSelectedPage()
        {
            using (Form form = new Form())
            {
                MultiPanel panel = new MultiPanel { Dock = DockStyle.Fill };
                MultiPanelPage graph = new MultiPanelPage { Dock = DockStyle.Fill };
                MultiPanelPage table = new MultiPanelPage { Dock = DockStyle.Fill };
                panel.Controls.Add(graph);
                panel.Controls.Add(table);
                // The page is chosen before the form is shown, and only that page is visible once
                // shown.
                panel.SelectedPage = graph;
                form.Controls.Add(panel);
                form.Show();

                Assert.True(graph.Visible);
                Assert.False(table.Visible);

                // Selecting another page hides the previous one.
                panel.SelectedPage = table;
                Assert.Same(table, panel.SelectedPage);
                Assert.False(graph.Visible);
                Assert.True(table.Visible);
            }
        }

        [Fact]
        public void UIThreadRunsAWorkerCallOnTheControlsThread()
        {
            using (Form form = new Form())
            {
                form.Show();
                int uiThread = Thread.CurrentThread.ManagedThreadId;
                int ranOn = -1;
                // UIThread is called from a non-UI thread, so the delegate must be marshalled to
                // the form's thread.
                Thread worker = new Thread(() => form.UIThread(delegate { ranOn = Thread.CurrentThread.ManagedThreadId; }));
                worker.Start();
                // Pumping messages while the worker lives lets the marshalled call run. A plain
                // Join would block the very thread the delegate has to run on.
                while (worker.IsAlive)
                {
                    Application.DoEvents();
                    Thread.Sleep(5);
                }

                Assert.Equal(uiThread, ranOn);
            }
        }

        [Fact]
        public void EllipsisCompactShortensATextToFitTheControlsWidth()
        {
            using (Label label = new Label { Width = 80 })
            {
                string name = "Transformer T1 high voltage bushing measurement.belrilio";
                // The name is wider than 80 px, so EndEllipsis keeps a prefix of it, adds "...",
                // and must fit the label width.
                string shown = Ellipsis.Compact(name, label, EllipsisFormat.EndEllipsis);

                Assert.EndsWith("...", shown);
                Assert.StartsWith(shown.Substring(0, shown.Length - 3), name);
                Assert.True(TextRenderer.MeasureText(shown, label.Font, label.ClientSize, TextFormatFlags.NoPadding).Width <= 80);
                // Text that already fits is returned unchanged.
                Assert.Equal("T1", Ellipsis.Compact("T1", label, EllipsisFormat.End));
            }
        }

        [Fact]
        public void AToggleButtonFlipsPushedBeforeItsClickHandlerRuns()
        {
            using (Form form = new Form())
            {
                BelrilioButton toggle = new BelrilioButton { Toggle = true };
                BelrilioButton plain = new BelrilioButton();
                bool seen = false;
                // The handler reads Pushed during Click, so seen shows the flip happened before
                // handlers ran.
                toggle.Click += (s, e) => seen = toggle.Pushed;
                form.Controls.Add(toggle);
                form.Controls.Add(plain);
                form.Show();

                toggle.PerformClick();
                Assert.True(toggle.Pushed);
                Assert.True(seen);
                toggle.PerformClick();
                Assert.False(toggle.Pushed);

                // A button without Toggle never stays pushed.
                plain.PerformClick();
                Assert.False(plain.Pushed);
            }
        }
    }
}
