/*
 * A composite row that lays out a text label, a number box and a unit label in a three-column
 * table filling the control, and passes its properties straight through to those children. The
 * text column takes whatever width is left, the number box a fixed 100 pixels and the unit label
 * its own width. Min, Max and Value read and write the number box's bounds and value, and the box
 * gets an on-screen numpad attached at construction.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Belrilio.Controls;

namespace Belrilio.ManualControl.Settings
{
    /// <summary>
    /// One labelled number with its unit: the text on the left, the number box, the unit on the
    /// right. Min and Max bound the number box.
    /// </summary>
    public class SingleEditLine : UserControl
    {
        private readonly Label labelText = new Label();
        private readonly NumberBox numberBox = new NumberBox();
        private readonly Label labelUnit = new Label();

        public SingleEditLine()
        {
            var layout = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 3, RowCount = 1 };
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100));
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            labelText.AutoSize = true;
            labelText.Anchor = AnchorStyles.Left;
            numberBox.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            labelUnit.AutoSize = true;
            labelUnit.Anchor = AnchorStyles.Left;
            layout.Controls.Add(labelText, 0, 0);
            layout.Controls.Add(numberBox, 1, 0);
            layout.Controls.Add(labelUnit, 2, 0);
            Controls.Add(layout);
            PopupInjector.InjectNumpad(numberBox);
        }

        /// <summary>
        /// Registers the control with a container so that disposing the container also disposes
        /// this control.
        /// </summary>
        public SingleEditLine(IContainer container) : this()
        {
            container.Add(this);
        }

        public string LabelText
        {
            get { return labelText.Text; }
            set { labelText.Text = value; }
        }

        public string LabelUnit
        {
            get { return labelUnit.Text; }
            set { labelUnit.Text = value; }
        }

        public double Min
        {
            get { return numberBox.MinValue; }
            set { numberBox.MinValue = value; }
        }

        public double Max
        {
            get { return numberBox.MaxValue; }
            set { numberBox.MaxValue = value; }
        }

        public double Value
        {
            get { return numberBox.Value; }
            set { numberBox.Value = value; }
        }
    }
}
