using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;

namespace Belrilio.Controls
{
    /// <summary>
    /// A text box holding a number. Value gives the number last written through Value, or the
    /// number typed in since then (NaN when the text is no number). Values are shown with Format.
    /// </summary>
    public class NumberBox : TextBox
    {
        private double mValue;
        private string mShown = "";

        public NumberBox()
        {
            MinValue = double.MinValue;
            MaxValue = double.MaxValue;
            Format = "";
        }

        public NumberBox(IContainer container) : this()
        {
            container.Add(this);
        }

        public double MinValue { get; set; }

        public double MaxValue { get; set; }

        /// <summary>The numeric format string used to show the value (e.g. "0.0", "e3", "g3").</summary>
        public string Format { get; set; }

        public virtual double Value
        {
            get { return Edited ? Parse(Text) : mValue; }
            set { Show(value); }
        }

        /// <summary>The value last written, whatever was typed since.</summary>
        protected double Stored
        {
            get { return mValue; }
        }

        /// <summary>True when the text is not the one this box last wrote.</summary>
        protected bool Edited
        {
            get { return Text != mShown; }
        }

        /// <summary>Stores the value and writes it into the text.</summary>
        protected void Show(double value)
        {
            mValue = value;
            mShown = value.ToString(Format, CultureInfo.CurrentCulture);
            Text = mShown;
        }

        protected static double Parse(string text)
        {
            double d;
            if (double.TryParse(text, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.CurrentCulture, out d)
                || double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out d))
                return d;
            return double.NaN;
        }
    }
}
