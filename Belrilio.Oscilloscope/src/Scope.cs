/*
 * Draws three channels of 256 sample frames as colored traces over a dotted 10 by 10 grid, and
 * does so for every live Scope instance at once. UpdateScopes decodes a base64 packet into one
 * shared, interleaved sample array and invalidates each registered instance. Each instance's
 * OnPaint then reads that array under a lock and turns it into line paths. ClearScopes swaps in an
 * all-zero array the same way. Instances join the shared list when constructed and leave it on
 * Dispose, so every constructed, undisposed Scope keeps getting repainted.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Belrilio.Oscilloscope
{
    public class Scope : System.Windows.Forms.Control
    {
        /// <summary>
        /// One decoded packet: four header values and the samples, stored as 256 frames of three
        /// interleaved channel values (channel 0, 1, 2), hence 768 entries.
        /// </summary>
        public class ScopeData
        {
            public short mode;
            public short samplerate;
            public short status;
            public short position;
            public short[] data = new short[768] ;
        };
        /// <summary>
        /// Shared by all instances and guarded by locking the list itself whenever it is changed or
        /// walked.
        /// </summary>
        static List <Scope> mScopes = new List <Scope> () ; 
        /// <summary>
        /// The one frame every instance draws; it stays null until the first update or clear, and
        /// is then replaced by a new array rather than edited in place.
        /// </summary>
        static short[] mScopeData = null ; 
        private bool mShowZero;
        private System.ComponentModel.IContainer components;
        private Brush mBackground = new SolidBrush(Color.FromArgb(0, 0, 0));
		private Pen mDottedPen = new Pen(Color.FromArgb(0, 255, 255), 1);
		private Pen mZeroPen = new Pen(Color.FromArgb(0, 255, 255), 1);
		private Pen mCH0Pen = new Pen(Color.FromArgb(255, 0, 0), 1);
		private Pen mCH1Pen = new Pen(Color.FromArgb(255, 255, 255), 1);
		private Pen mCH2Pen = new Pen (Color.FromArgb (0, 255, 0), 1) ; 
        /// <summary>
        /// Per-trace multipliers applied to each sample before it is mapped to a pixel row; a
        /// negative gain flips the trace upside down.
        /// </summary>
        private double mTrace0gain = 1.0 ; 
        private double mTrace1gain = 1.0 ;
        private double mTrace2gain = 1.0 ; 

        [System.ComponentModel.Category("Oscilloscope")]
        [System.ComponentModel.DefaultValue(false)]
        public bool ShowZero
        {
            get { return mShowZero; }
            set { mShowZero = value; this.Invalidate(); }
        }

        /// <summary>
        /// Changing a gain invalidates the control, so the traces are redrawn at the new scale.
        /// </summary>
        [System.ComponentModel.Category("Oscilloscope")]
        [System.ComponentModel.DefaultValue("1")]
        [System.ComponentModel.Description("Gain for trace 0.")]
        public double Trace0Gain
        {
            get { return mTrace0gain ; }
            set { mTrace0gain = value ; this.Invalidate () ; }
        }

        [System.ComponentModel.Category("Oscilloscope")]
        [System.ComponentModel.DefaultValue("1")]
        [System.ComponentModel.Description("Gain for trace 1.")]
        public double Trace1Gain
        {
            get { return mTrace1gain; }
            set { mTrace1gain = value; this.Invalidate(); }
        }

        [System.ComponentModel.Category("Oscilloscope")]
        [System.ComponentModel.DefaultValue("1")]
        [System.ComponentModel.Description("Gain for trace 2.")]
        public double Trace2Gain
        {
            get { return mTrace2gain; }
            set { mTrace2gain = value; this.Invalidate(); }
        }

        private void Initialize()
        {
            InitializeComponent();

            // OK, this is a theory - theory as in \'hey, it seems to help'.
            DoubleBuffered = true;

			// One unit drawn, then four left blank; with a pen width of 1 this gives the sparse
			// dotted grid.
			float[] movep = { 1, 4 };

			mDottedPen.DashPattern = movep;
			mDottedPen.DashStyle = DashStyle.Custom;

			// Every instance registers itself so the static UpdateScopes can repaint it. Instances
			// are removed again when they are disposed.
			lock (mScopes) {
				mScopes.Add (this);
			}
        }

		public Scope()
		{
			Initialize();
		}

		/// <summary>
		/// Adding to the container first lets the container's disposal dispose this instance, which
		/// also unregisters it.
		/// </summary>
		public Scope(IContainer container)
		{
			container.Add(this);
			Initialize();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g = e.Graphics;

            // Until data arrives, the designer decodes the built-in sample packet so traces show
            // at design time. At run time, or if that decoding fails, a zero array is used, so the
            // loop below always has 768 values to read.
            if (mScopeData == null)
            {
                if ( DesignMode )
                {
                    UpdateScopes("AIIA9T/9+Cg//fBTP/34ez/+EJ8//ji+P/5s1z/+rOo//vz1P/9Q+D//qPQ/8AToP/Bc1D/wuLo/8QiaP/FQdT/xkE0/8cQiP/Hr9j/x/8o/8gOgP/HzeT/x11Y/8a84P/FzIT/xLxE/8OMIP/CLBz/wMw4//9ccP/97Mj//J04//tdwP/6Tlj/+V78//ivrP/4IFz/9/EI//fxsP/4Mkj/+MLM//mDPP/6c5D/+5PI//zT4P/+M9z//6O0/8ETdP/CgxT/w9Kc/8UCEP/GEXT/xvDI/8eQGP/H/2j/yC68/8gOHP/HrYj/xx0M/8ZMpP/FTFj/xDwo/8LsGP/BnCj/wCxY//7MpP/9bQj//B2I//ruHP/57rz/+R9o//iAGP/4MMj/+DFw//hyEP/48pz/+bMU//qTcP/7o7T//OPc//5D4P//o8j/wROQ/8KTPP/D8sz/xUJI/8ZRsP/HQQz/yBBc/8ifrP/IzwD/yL5Y/8h9wP/H/Tj/xzzI/8Y8cP/FHDj/w9wc/8KcIP/BLET//7yE//5s4P/9HVT/++3g//rufP/6DyT/+W/U//jwhP/4sTD/+NHU//kiaP/5suj/+oNQ//uDoP/8w9D//hPg//+D1P/A86j/wmNg/8PC+P/FAnz/xiHs/8cRTP/H4KD/yH/w/8jPQP/I3pj/yL34/8hNbP/HnPD/xryQ/8W8TP/EjCT/wywc/8G8MP/ATGj//uy4//1tJP/8Laj/+x5A//o+5P/5f5D/+PBA//iw8P/4kZj/+KIw//kCuP/5oyz/+oOE//ujwP/84+D//jPc//+TvP/BA4D/wmMk/8PCsP/E8iT/xgGM/8bg5P/HkDT/yA+E/8g+2P/ILjT/x92g/8dNHP/GjLD/xYxg/8RcMP/DHBj/wbwk/8BMUP/+3Jj//Xz4//wtdP/6/gT/+f6k//kvUP/4gAD/+CCw//gBWP/4Ifj/+JKI//kjBP/6A2T/+wOs//xD2P/9k+D//vPM/8BjmP/B00j/wzLg/8RyXP/Fkcj/xoEk/8dAeP/Hz8j/yB8Y/8gecP/H7dT/x21M/8as2P/FzHz/xKxA/8NsHP/CDBz/wIw8//8ceP/9nND//D1E//rtzP/5vmT/+N8M//gfvP/3oGz/93EY//eBvP/34lT/+GLU//kzRP/6M5T/+1PM//yT4P/949j//zOw/8CTbP/B8wz/wzKQ/8RiBP/FYWT/xkC8/8bwDP/HX1z/x36w/8duEP/HDXz/xm0A/8V8nP/EbFT/wzwo/8HcGP/AbCz//vxc//2MrP/8LRT/+t2U//m+KP/4rsz/9+94//gQNP/30OD/98GI//fyJP/4crD/+SMk//oTfP/7I7z//GPd=");
                }

                // if there's no scope data then put 
                // dummy data

                if (mScopeData == null)
                {
                    mScopeData = new short[256 * 3];
                }
            }

			g.FillRectangle(mBackground, ClientRectangle);

			// Grid spacing is a tenth of each dimension, and the loops draw 11 lines so that both
			// edges are included.
			double heightlabellines = (double)ClientRectangle.Height / 10;
			double widthlabellines = (double)ClientRectangle.Width / 10;

			for (int count = 0; count <= 10; count++) {
				//label y line
				g.DrawLine (mDottedPen, new Point (0, ((int)(count * heightlabellines))), new Point (Width, ((int)(count * heightlabellines)))); 
			}

			for (int count = 0; count <= 10; count++) {
				//label x line
				g.DrawLine (mDottedPen, new Point (((int)(count * widthlabellines)), 0), new Point (((int)(count * widthlabellines)), Height));
			}

			// Half height is where a zero sample lands with the mapping below.
			if (mShowZero) {
				//y axis
				g.DrawLine (mZeroPen, new Point (0, ClientRectangle.Height/2), new Point (Width, ClientRectangle.Height/2));
			}

            // A sample s with gain g maps to row (-s*g - minSigned) * scale, so 0 lands at mid
            // height and positive values go up. Example: height 300 gives scale 300/63938, and s =
            // 0 gives row 31969*300/63938 = 150.
            int leftoffset = 4;
            int minSigned = -31969;
            int maxSigned = 31969;
            double scale = (double)ClientRectangle.Height / (maxSigned - minSigned);
            double x;
            GraphicsPath trace0;
            GraphicsPath trace1;
            GraphicsPath trace2;

            trace0 = new GraphicsPath();
            trace1 = new GraphicsPath();
            trace2 = new GraphicsPath ();

            lock (mScopeData)
            {
                double deltaX;

                // Spreads 252 steps over the width, so the last leftoffset frames are not drawn.
                // Example: width 504 gives deltaX 2.
                deltaX = ClientRectangle.Width / ((double)(256 - leftoffset));
                x = deltaX;

                // Starts at the second frame, so each pass joins the previous frame (i-3 to i-1)
                // to the current one (i to i+2). Because i stops before 756, frames 1 to 251 end
                // segments and the last point sits at x = 251*deltaX.
                for (int i = 3; i < 256 * 3 - leftoffset * 3; i += 3)
                {
                    double pch0y1;
                    double pch1y1;
                    double pch2y1;
                    double ch0y1;
                    double ch1y1;
                    double ch2y1;

                    pch0y1 = -mScopeData[i - 3] * mTrace0gain ; 
                    pch1y1 = -mScopeData[i - 2] * mTrace1gain ; 
                    pch2y1 = -mScopeData[i - 1] * mTrace2gain ; 

                    ch0y1 = -mScopeData[i + 0] * mTrace0gain ; 
                    ch1y1 = -mScopeData[i + 1] * mTrace1gain ; 
                    ch2y1 = -mScopeData[i + 2] * mTrace2gain ; 

                    trace2.AddLine(new Point((int)(x - deltaX), (int)((pch2y1 - minSigned) * scale)), new Point((int)x, (int)((ch2y1 - minSigned) * scale)));
                    trace1.AddLine(new Point((int)(x - deltaX), (int)((pch1y1 - minSigned) * scale)), new Point((int)x, (int)((ch1y1 - minSigned) * scale)));
                    trace0.AddLine(new Point((int)(x - deltaX), (int)((pch0y1 - minSigned) * scale)), new Point((int)x, (int)((ch0y1 - minSigned) * scale)));

                    x += deltaX;
                }
            }

            // Trace 2 is drawn first and trace 0 last, so trace 0 lies on top where they overlap.
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            g.DrawPath(mCH2Pen, trace2);
            g.DrawPath(mCH1Pen, trace1);
            g.DrawPath(mCH0Pen, trace0);

            base.OnPaint(e);
		}

        /// <summary>
        /// The grid and the vertical scale depend on the client size, so a resize repaints at once.
        /// </summary>
        private void Scope_Resize(object sender, EventArgs e)
        {
			Refresh ();
        }

        /// <summary>
        /// Swaps the two bytes of a 16-bit value; for example, 0x1234 becomes 0x3412.
        /// </summary>
        private static short SwapShort(short x)
        {
            return (short)(((x & 0xff00) >> 8) | ((x & 0x00ff) << 8));
        }

        /// <summary>
        /// Reverses the four bytes; for example, 0x11223344 becomes 0x44332211.
        /// </summary>
        private static uint SwapUINT(uint x)
        {
            return ((x & 0xFF000000) >> 24) |
                ((x & 0x00FF0000) >> 8) |
                ((x & 0x0000FF00) << 8) |
                ((x & 0x000000FF) << 24);
        }

        /// <summary>
        /// Every sample becomes zero, so all traces fall to mid height on the next paint.
        /// </summary>
        public static void ClearScopes()
        {
			mScopeData = new ScopeData().data;

			lock (mScopes) {
				foreach (Scope s in mScopes) {
					s.Invalidate ();
				}
			}
        }

        /// <summary>
        /// Any exception, such as invalid base64, is swallowed and the previous frame stays on
        /// screen. A packet that is not exactly 1032 bytes (8 header bytes plus 256 four-byte
        /// words) is ignored the same way.
        /// </summary>
        public static void UpdateScopes(string data)
		{
            try
            {
                ScopeData scopeData = new ScopeData();
                byte[] inflated;

                inflated = Convert.FromBase64String(data);

                if (inflated.Length != 1032)
                {
                    return;
                }

                // Each header value is read with BitConverter and then byte-swapped, so the packet
                // uses the reverse of the byte order BitConverter assumes.
                scopeData.mode = SwapShort(BitConverter.ToInt16(inflated, 0));
                scopeData.samplerate = SwapShort(BitConverter.ToInt16(inflated, 2));
                scopeData.status = SwapShort(BitConverter.ToInt16(inflated, 4));
                scopeData.position = SwapShort(BitConverter.ToInt16(inflated, 6));

                int basejj;

                basejj = scopeData.position * 3;

                for (int i = 0; i < 256; ++i)
                {
                    uint par;
                    short ch0;
                    short ch1;
                    short ch2;

                    // Each word packs three 10-bit values: bits 0-9 for channel 0, bits 10-19 for
                    // channel 1 and bits 20-29 for channel 2, while bits 30-31 are dropped.
                    // Shifting left by 6 moves the 10 bits to the top of a short, so 0x1FF becomes
                    // 32704 and 0x200 becomes -32768.
                    par = SwapUINT((uint)BitConverter.ToInt32(inflated, 8 + i * 4));
                    ch0 = (short)((par & 0x000003FF) << 6);
                    ch1 = (short)(((par >> 10) & 0x000003FF) << 6);
                    ch2 = (short)(((par >> 20) & 0x000003FF) << 6);

                    // In nonzero mode, word i goes to frame (position - i), and a result below
                    // zero wraps by adding 256 frames. For example, position 10 puts word 0 in
                    // frame 10 and word 11 in frame 255.
                    if (scopeData.mode != 0)
                    {
                        int jj = basejj - i * 3;
                        int idx = jj + (((jj < 0) ? 1 : 0) * 256 * 3);
                        scopeData.data[idx + 0] = ch0;
                        scopeData.data[idx + 1] = ch1;
                        scopeData.data[idx + 2] = ch2;
                    }
                    else
                    {
                        scopeData.data[i * 3 + 0] = ch0;
                        scopeData.data[i * 3 + 1] = ch1;
                        scopeData.data[i * 3 + 2] = ch2;
                    }
                }

                // Reversing the 256 frames after that placement leaves frame k holding word
                // (position + 1 + k) mod 256. With position 10, frame 0 holds word 11 and frame
                // 255 holds word 10.
                if (scopeData.mode != 0)
                {
                    int idx1;
                    int idx2;
                    for (idx1 = 0, idx2 = 256 - 1; idx1 < 128; ++idx1, --idx2)
                    {
                        short a, b, c;
                        a = scopeData.data[idx1 * 3 + 0];
                        b = scopeData.data[idx1 * 3 + 1];
                        c = scopeData.data[idx1 * 3 + 2];

                        scopeData.data[idx1 * 3 + 0] = scopeData.data[idx2 * 3 + 0];
                        scopeData.data[idx1 * 3 + 1] = scopeData.data[idx2 * 3 + 1];
                        scopeData.data[idx1 * 3 + 2] = scopeData.data[idx2 * 3 + 2];

                        scopeData.data[idx2 * 3 + 0] = a;
                        scopeData.data[idx2 * 3 + 1] = b;
                        scopeData.data[idx2 * 3 + 2] = c;
                    }
                }

                // The shared reference changes only once the new array is complete, and each
                // registered scope is then asked to repaint.
                mScopeData = scopeData.data;

                lock (mScopes)
                {
                    foreach (Scope s in mScopes)
                    {
                        s.Invalidate();
                    }
                }
            }
            catch (Exception)
            {
            }
		}

        /// <summary>
        /// Removal from the shared list stops UpdateScopes and ClearScopes from invalidating a
        /// control that has been disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                lock (mScopes)
                {
                    mScopes.Remove(this);
                }
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.Resize += new System.EventHandler(this.Scope_Resize);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
