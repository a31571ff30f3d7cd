using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Belrilio.Controls
{
    /// <summary>
    /// A container panel drawn as a box with a border and rounded corners. While BorderFlashing
    /// is set, the border blinks between BorderColor and BorderFlashColor.
    /// </summary>
    public class BelrilioSquare : Panel
    {
        private readonly Blinker mBlinker;

        public BelrilioSquare()
        {
            mBlinker = new Blinker(this);
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            BorderColor = Color.Black;
            BorderWidth = 1;
            CornerRadius = 8;
            RoundCorners = Corners.All;
            BorderFlashColor = Color.Empty;
        }

        public BelrilioSquare(IContainer container) : this()
        {
            container.Add(this);
        }

        // Set up before the square is shown; a later change shows at the next redraw (the
        // flashing, which callers switch along with them, redraws at once).
        public Color BorderColor { get; set; }
        public int BorderWidth { get; set; }
        public int CornerRadius { get; set; }
        public Corners RoundCorners { get; set; }

        public Color BorderFlashColor { get; set; }

        public bool BorderFlashing
        {
            get { return mBlinker.Enabled; }
            set { mBlinker.Enabled = value; }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            Color border = mBlinker.On ? BorderFlashColor : BorderColor;
            RoundedRectangle.Paint(e.Graphics, Parent != null ? Parent.BackColor : SystemColors.Control, ClientRectangle,
                BackColor, border, BorderWidth, CornerRadius, RoundCorners);
        }
    }
}
