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
        private Color mBorderColor = Color.Black;
        private int mBorderWidth = 1;
        private int mCornerRadius = 8;
        private Corners mRoundCorners = Corners.All;

        public BelrilioSquare()
        {
            mBlinker = new Blinker(this);
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            BorderFlashColor = Color.Empty;
        }

        public BelrilioSquare(IContainer container) : this()
        {
            container.Add(this);
        }

        public Color BorderColor
        {
            get { return mBorderColor; }
            set { mBorderColor = value; Invalidate(); }
        }

        public int BorderWidth
        {
            get { return mBorderWidth; }
            set { mBorderWidth = value; Invalidate(); }
        }

        public int CornerRadius
        {
            get { return mCornerRadius; }
            set { mCornerRadius = value; Invalidate(); }
        }

        public Corners RoundCorners
        {
            get { return mRoundCorners; }
            set { mRoundCorners = value; Invalidate(); }
        }

        public Color BorderFlashColor { get; set; }

        public bool BorderFlashing
        {
            get { return mBlinker.Enabled; }
            set { mBlinker.Enabled = value; }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            Color border = mBlinker.On ? BorderFlashColor : mBorderColor;
            RoundedRectangle.Paint(e.Graphics, Parent != null ? Parent.BackColor : SystemColors.Control, ClientRectangle,
                BackColor, border, mBorderWidth, mCornerRadius, mRoundCorners);
        }
    }
}
