using System;
using System.Globalization;
using System.Windows.Forms;

namespace Belrilio.Controls
{
    /// <summary>
    /// A number box stepped up and down in a fine and a coarse step, each linear (added) or
    /// logarithmic (multiplied). Steps stop at MinValue and MaxValue; values set from code or
    /// typed in stay as given unless NeverAllowOverflow is set, which holds them to the limits
    /// too. Each step raises its *Change event first, and a handler that sets Cancel stops it.
    /// A typed value is taken on Enter (EnterPressed) or when the box is left (LeaveUpdate),
    /// unless a handler cancels. TextUpdate is raised whenever the value changes, and whenever
    /// the typed text changes to a number.
    /// </summary>
    public class FineCourseEdit : NumberBox
    {
        public enum StepMode
        {
            Linear,
            Logarithmic
        }

        private StepMode mFineMode = StepMode.Linear;
        private double mFineStep = 1;
        private StepMode mCoarseMode = StepMode.Linear;
        private double mCoarseStep = 10;
        private ToolTip mMinMaxTip;

        public event TextUpdate TextUpdate;
        public event Cancelable FineUpChange;
        public event Cancelable FineDownChange;
        public event Cancelable CoarseUpChange;
        public event Cancelable CoarseDownChange;
        public event Cancelable EnterPressed;
        public event Cancelable LeaveUpdate;

        public bool NeverAllowOverflow { get; set; }

        /// <summary>Shows MinValue and MaxValue in a tool tip over the box.</summary>
        public bool ShowMinMax { get; set; }

        public override double Value
        {
            get { return base.Value; }
            set { SetValue(value); }
        }

        public void SetValue(double value)
        {
            if (NeverAllowOverflow)
                value = Limit(value);
            bool changed = !value.Equals(Stored);
            Show(value);
            if (changed && TextUpdate != null)
                TextUpdate(this, value);
        }

        public void SetFine(StepMode mode, double step)
        {
            mFineMode = mode;
            mFineStep = step;
        }

        public void SetCourse(StepMode mode, double step)
        {
            mCoarseMode = mode;
            mCoarseStep = step;
        }

        public void FineUp()
        {
            Step(FineUpChange, mFineMode, mFineStep, true);
        }

        public void FineDown()
        {
            Step(FineDownChange, mFineMode, mFineStep, false);
        }

        public void CoarseUp()
        {
            Step(CoarseUpChange, mCoarseMode, mCoarseStep, true);
        }

        public void CoarseDown()
        {
            Step(CoarseDownChange, mCoarseMode, mCoarseStep, false);
        }

        /// <summary>Raises TextUpdate with the current value, changed or not.</summary>
        public void ForceValueChangeEvent()
        {
            if (TextUpdate != null)
                TextUpdate(this, Value);
        }

        private void Step(Cancelable before, StepMode mode, double step, bool up)
        {
            if (!Raise(before))
                return;
            double v = Value;
            if (mode == StepMode.Linear)
                v = up ? v + step : v - step;
            else
                v = up ? v * step : v / step;
            SetValue(Limit(v));
        }

        private double Limit(double value)
        {
            return System.Math.Max(MinValue, System.Math.Min(MaxValue, value));
        }

        /// <summary>Raises a Cancelable event; true when nobody cancelled.</summary>
        private bool Raise(Cancelable handler)
        {
            CancelableEventArgs args = new CancelableEventArgs();
            if (handler != null)
                handler(this, args);
            return !args.Cancel;
        }

        /// <summary>Takes a typed number as the value; text that is no number is left as it is.</summary>
        private void Commit()
        {
            if (!Edited)
                return;
            double v = Parse(Text);
            if (!double.IsNaN(v))
                SetValue(v);
        }

        /// <summary>With AcceptsReturn, Enter comes to the box instead of the form's accept button.</summary>
        protected override bool IsInputKey(Keys keyData)
        {
            return (keyData == Keys.Enter && AcceptsReturn) || base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.SuppressKeyPress = true;
                if (Raise(EnterPressed))
                    Commit();
            }
            base.OnKeyDown(e);
        }

        protected override void OnLeave(EventArgs e)
        {
            if (Raise(LeaveUpdate))
                Commit();
            base.OnLeave(e);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            double v = Edited ? Parse(Text) : double.NaN;
            if (!double.IsNaN(v) && TextUpdate != null)
                TextUpdate(this, v);
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            if (!ShowMinMax)
                return;
            if (mMinMaxTip == null)
                mMinMaxTip = new ToolTip();
            mMinMaxTip.SetToolTip(this, string.Format("{0} … {1}",
                MinValue.ToString(Format, CultureInfo.CurrentCulture), MaxValue.ToString(Format, CultureInfo.CurrentCulture)));
        }
    }
}
