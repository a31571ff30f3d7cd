using System;
using System.Drawing;
using System.Windows.Forms;

namespace Belrilio.ManualControl.ControlSkins
{
    /// <summary>
    /// Shows the colour of a sweep child; a click lets the user pick another one.
    /// </summary>
    public class SweepColorControl : UserControl
    {
        public event EventHandler ColorChanged;

        public SweepColorControl()
        {
            Cursor = Cursors.Hand;
        }

        public Color Color
        {
            get { return BackColor; }
            set { BackColor = value; }
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            Color color = AppCore.application.BrowseForColor(Color);
            if (color == Color)
                return;
            Color = color;
            ColorChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
