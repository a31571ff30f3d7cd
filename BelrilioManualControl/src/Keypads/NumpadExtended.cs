/*
 * A touch keypad that turns button clicks into strings: the constructor maps each button to its
 * string in mKeyMap and wires all of them to OnButtonClick. That handler looks up the clicked
 * button and raises HandleStrCmd with its string. The decimal-point key takes its text and value
 * from the current culture once, at construction.
 */
#region Using directives

using Gettext.Cs;
using Belrilio.Controls;
using Belrilio.Popup;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Windows.Forms;

#endregion

namespace Belrilio.ManualControl.Keypads
{
    public class NumpadExtended : System.Windows.Forms.UserControl, IKeyPopupControl
    {
        private IContainer components;
        private BelrilioButton btn1;
        private BelrilioButton btn0;
        private BelrilioButton btn2;
        private BelrilioButton btnOK;
        private BelrilioButton btn3;
        private BelrilioButton btnBack;
        private ImageList imageList;
        private BelrilioButton btn4;
        private BelrilioButton btnC;
        private BelrilioButton btn5;
        private BelrilioButton btnPoint;
        private Panel panel;
        private BelrilioButton btn6;
        private BelrilioButton btn9;
        private BelrilioButton btn7;
        private BelrilioButton btn8;
        private BelrilioButton btnE;
        private BelrilioButton btnMinus;

        /// <summary>
        /// Each button's string to send; its keys are also exactly the buttons wired to
        /// OnButtonClick.
        /// </summary>
        Dictionary<BelrilioButton, string> mKeyMap = new Dictionary<BelrilioButton, string>();
        public event KeyPressAction HandleStrCmd;

        public NumpadExtended()
        {
            // Must run before the map is filled, since the buttons are null until created here.
            InitializeComponent();

            Translate.TranslateControls(this);

            // Set the decimal separator for local culture
            btnPoint.Text = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;

            mKeyMap.Add(btn0, "0");
            mKeyMap.Add(btn1, "1");
            mKeyMap.Add(btn2, "2");
            mKeyMap.Add(btn3, "3");
            mKeyMap.Add(btn4, "4");
            mKeyMap.Add(btn5, "5");
            mKeyMap.Add(btn6, "6");
            mKeyMap.Add(btn7, "7");
            mKeyMap.Add(btn8, "8");
            mKeyMap.Add(btn9, "9");
            // The same culture separator is sent, so what is shown matches what is typed.
            mKeyMap.Add(btnPoint, CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
            mKeyMap.Add(btnE, "e");
            mKeyMap.Add(btnMinus, "-");
            mKeyMap.Add(btnBack, "\b");
            // A one-character control string built from a single byte, kept apart from btnBack's
            // and btnOK's strings.
            mKeyMap.Add(btnC, Encoding.ASCII.GetString(new byte[] { 0x18 }));
            mKeyMap.Add(btnOK, "\n");

            foreach (KeyValuePair<BelrilioButton, string> b in mKeyMap)
            {
                b.Key.Click += new EventHandler(OnButtonClick);
            }
        }

        void OnButtonClick(object sender, EventArgs e)
        {
            BelrilioButton key = (BelrilioButton)sender;
            string value = mKeyMap[key];
            // With no subscriber the press is dropped.
            if (HandleStrCmd != null)
            {
                HandleStrCmd(value);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // components owns imageList, so disposing it releases the backspace image.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Buttons sit on a grid with columns at x 3, 56, 109 (47 wide plus a 6 gap) and rows every
        /// 46 from y 3; btn0 is 100 wide to span two columns.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(NumpadExtended));
            this.btn1 = new BelrilioButton();
            this.btn0 = new BelrilioButton();
            this.btn2 = new BelrilioButton();
            this.btnOK = new BelrilioButton();
            this.btn3 = new BelrilioButton();
            this.btnBack = new BelrilioButton();
            this.imageList = new ImageList(this.components);
            this.btn4 = new BelrilioButton();
            this.btnC = new BelrilioButton();
            this.btn5 = new BelrilioButton();
            this.btnPoint = new BelrilioButton();
            this.panel = new Panel();
            this.btnE = new BelrilioButton();
            this.btnMinus = new BelrilioButton();
            this.btn6 = new BelrilioButton();
            this.btn9 = new BelrilioButton();
            this.btn7 = new BelrilioButton();
            this.btn8 = new BelrilioButton();
            this.panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn1
            // 
            this.btn1.AdjustColor = false;
            this.btn1.BorderColor = Color.Gray;
            this.btn1.BorderFlashColor = Color.Empty;
            this.btn1.Font = new Font("Arial", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btn1.Font2 = null;
            this.btn1.Location = new Point(3, 3);
            this.btn1.Name = "btn1";
            this.btn1.RoundCorners = Corners.All;
            this.btn1.Size = new Size(47, 40);
            this.btn1.Split = false;
            this.btn1.SplitFont = new Font("Microsoft Sans Serif", 8.25F);
            this.btn1.SplitSize = 30;
            this.btn1.SplitText = null;
            this.btn1.TabIndex = 0;
            this.btn1.TabStop = false;
            this.btn1.Text = "1";
            this.btn1.Text2 = null;
            this.btn1.TextFlashColor = Color.Empty;
            // 
            // btn0
            // 
            this.btn0.AdjustColor = false;
            this.btn0.BorderColor = Color.Gray;
            this.btn0.BorderFlashColor = Color.Empty;
            this.btn0.Font = new Font("Arial", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btn0.Font2 = null;
            this.btn0.Location = new Point(3, 141);
            this.btn0.Name = "btn0";
            this.btn0.RoundCorners = Corners.All;
            this.btn0.Size = new Size(100, 40);
            this.btn0.Split = false;
            this.btn0.SplitFont = new Font("Microsoft Sans Serif", 8.25F);
            this.btn0.SplitSize = 30;
            this.btn0.SplitText = null;
            this.btn0.TabIndex = 13;
            this.btn0.TabStop = false;
            this.btn0.Text = "0";
            this.btn0.Text2 = null;
            this.btn0.TextFlashColor = Color.Empty;
            // 
            // btn2
            // 
            this.btn2.AdjustColor = false;
            this.btn2.BorderColor = Color.Gray;
            this.btn2.BorderFlashColor = Color.Empty;
            this.btn2.Font = new Font("Arial", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btn2.Font2 = null;
            this.btn2.Location = new Point(56, 3);
            this.btn2.Name = "btn2";
            this.btn2.RoundCorners = Corners.All;
            this.btn2.Size = new Size(47, 40);
            this.btn2.Split = false;
            this.btn2.SplitFont = new Font("Microsoft Sans Serif", 8.25F);
            this.btn2.SplitSize = 30;
            this.btn2.SplitText = null;
            this.btn2.TabIndex = 1;
            this.btn2.TabStop = false;
            this.btn2.Text = "2";
            this.btn2.Text2 = null;
            this.btn2.TextFlashColor = Color.Empty;
            // 
            // btnOK
            // 
            this.btnOK.AdjustColor = false;
            this.btnOK.BackColor = Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(216)))), ((int)(((byte)(182)))));
            this.btnOK.BorderColor = Color.Gray;
            this.btnOK.BorderFlashColor = Color.Empty;
            this.btnOK.Font = new Font("Arial", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnOK.Font2 = null;
            this.btnOK.Location = new Point(3, 233);
            this.btnOK.Name = "btnOK";
            this.btnOK.RoundCorners = Corners.All;
            this.btnOK.Size = new Size(73, 40);
            this.btnOK.Split = false;
            this.btnOK.SplitFont = new Font("Microsoft Sans Serif", 8.25F);
            this.btnOK.SplitSize = 30;
            this.btnOK.SplitText = null;
            this.btnOK.TabIndex = 12;
            this.btnOK.Text = "OK";
            this.btnOK.Text2 = null;
            this.btnOK.TextFlashColor = Color.Empty;
            // 
            // btn3
            // 
            this.btn3.AdjustColor = false;
            this.btn3.BorderColor = Color.Gray;
            this.btn3.BorderFlashColor = Color.Empty;
            this.btn3.Font = new Font("Arial", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btn3.Font2 = null;
            this.btn3.Location = new Point(109, 3);
            this.btn3.Name = "btn3";
            this.btn3.RoundCorners = Corners.All;
            this.btn3.Size = new Size(47, 40);
            this.btn3.Split = false;
            this.btn3.SplitFont = new Font("Microsoft Sans Serif", 8.25F);
            this.btn3.SplitSize = 30;
            this.btn3.SplitText = null;
            this.btn3.TabIndex = 2;
            this.btn3.TabStop = false;
            this.btn3.Text = "3";
            this.btn3.Text2 = null;
            this.btn3.TextFlashColor = Color.Empty;
            // 
            // btnBack
            // 
            this.btnBack.AdjustColor = false;
            this.btnBack.BackColor = Color.DarkGray;
            this.btnBack.BorderColor = Color.Gray;
            this.btnBack.BorderFlashColor = Color.Empty;
            this.btnBack.Font = new Font("Arial", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnBack.Font2 = null;
            this.btnBack.ImageIndex = 0;
            this.btnBack.ImageList = this.imageList;
            this.btnBack.Location = new Point(3, 187);
            this.btnBack.Name = "btnBack";
            this.btnBack.RoundCorners = Corners.All;
            this.btnBack.Size = new Size(47, 40);
            this.btnBack.Split = false;
            this.btnBack.SplitFont = new Font("Microsoft Sans Serif", 8.25F);
            this.btnBack.SplitSize = 30;
            this.btnBack.SplitText = null;
            this.btnBack.TabIndex = 11;
            this.btnBack.TabStop = false;
            this.btnBack.Text2 = null;
            this.btnBack.TextFlashColor = Color.Empty;
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = Color.Transparent;
            this.imageList.Images.SetKeyName(0, "Back.png");
            // 
            // btn4
            // 
            this.btn4.AdjustColor = false;
            this.btn4.BorderColor = Color.Gray;
            this.btn4.BorderFlashColor = Color.Empty;
            this.btn4.Font = new Font("Arial", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btn4.Font2 = null;
            this.btn4.Location = new Point(3, 49);
            this.btn4.Name = "btn4";
            this.btn4.RoundCorners = Corners.All;
            this.btn4.Size = new Size(47, 40);
            this.btn4.Split = false;
            this.btn4.SplitFont = new Font("Microsoft Sans Serif", 8.25F);
            this.btn4.SplitSize = 30;
            this.btn4.SplitText = null;
            this.btn4.TabIndex = 3;
            this.btn4.TabStop = false;
            this.btn4.Text = "4";
            this.btn4.Text2 = null;
            this.btn4.TextFlashColor = Color.Empty;
            // 
            // btnC
            // 
            this.btnC.AdjustColor = false;
            this.btnC.BackColor = Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(185)))), ((int)(((byte)(175)))));
            this.btnC.BorderColor = Color.Gray;
            this.btnC.BorderFlashColor = Color.Empty;
            this.btnC.Font = new Font("Arial", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnC.Font2 = null;
            this.btnC.Location = new Point(83, 233);
            this.btnC.Name = "btnC";
            this.btnC.RoundCorners = Corners.All;
            this.btnC.Size = new Size(73, 40);
            this.btnC.Split = false;
            this.btnC.SplitFont = new Font("Microsoft Sans Serif", 8.25F);
            this.btnC.SplitSize = 30;
            this.btnC.SplitText = null;
            this.btnC.TabIndex = 10;
            this.btnC.TabStop = false;
            this.btnC.Text = "C";
            this.btnC.Text2 = null;
            this.btnC.TextFlashColor = Color.Empty;
            // 
            // btn5
            // 
            this.btn5.AdjustColor = false;
            this.btn5.BorderColor = Color.Gray;
            this.btn5.BorderFlashColor = Color.Empty;
            this.btn5.Font = new Font("Arial", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btn5.Font2 = null;
            this.btn5.Location = new Point(56, 49);
            this.btn5.Name = "btn5";
            this.btn5.RoundCorners = Corners.All;
            this.btn5.Size = new Size(47, 40);
            this.btn5.Split = false;
            this.btn5.SplitFont = new Font("Microsoft Sans Serif", 8.25F);
            this.btn5.SplitSize = 30;
            this.btn5.SplitText = null;
            this.btn5.TabIndex = 4;
            this.btn5.TabStop = false;
            this.btn5.Text = "5";
            this.btn5.Text2 = null;
            this.btn5.TextFlashColor = Color.Empty;
            // 
            // btnPoint
            // 
            this.btnPoint.AdjustColor = false;
            this.btnPoint.BorderColor = Color.Gray;
            this.btnPoint.BorderFlashColor = Color.Empty;
            this.btnPoint.Font = new Font("Arial", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnPoint.Font2 = null;
            this.btnPoint.Location = new Point(109, 141);
            this.btnPoint.Name = "btnPoint";
            this.btnPoint.RoundCorners = Corners.All;
            this.btnPoint.Size = new Size(47, 40);
            this.btnPoint.Split = false;
            this.btnPoint.SplitFont = new Font("Microsoft Sans Serif", 8.25F);
            this.btnPoint.SplitSize = 30;
            this.btnPoint.SplitText = null;
            this.btnPoint.TabIndex = 9;
            this.btnPoint.TabStop = false;
            this.btnPoint.Text = ".";
            this.btnPoint.Text2 = null;
            this.btnPoint.TextFlashColor = Color.Empty;
            // 
            // panel
            // 
            this.panel.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.panel.BackColor = Color.LightGray;
            this.panel.Controls.Add(this.btnE);
            this.panel.Controls.Add(this.btnMinus);
            this.panel.Controls.Add(this.btn1);
            this.panel.Controls.Add(this.btn0);
            this.panel.Controls.Add(this.btn2);
            this.panel.Controls.Add(this.btnOK);
            this.panel.Controls.Add(this.btn3);
            this.panel.Controls.Add(this.btnBack);
            this.panel.Controls.Add(this.btn4);
            this.panel.Controls.Add(this.btnC);
            this.panel.Controls.Add(this.btn5);
            this.panel.Controls.Add(this.btnPoint);
            this.panel.Controls.Add(this.btn6);
            this.panel.Controls.Add(this.btn9);
            this.panel.Controls.Add(this.btn7);
            this.panel.Controls.Add(this.btn8);
            this.panel.Location = new Point(2, 2);
            this.panel.Name = "panel";
            this.panel.Size = new Size(159, 277);
            this.panel.TabIndex = 15;
            // 
            // btnE
            // 
            this.btnE.AdjustColor = false;
            this.btnE.BackColor = Color.DarkGray;
            this.btnE.BorderColor = Color.Gray;
            this.btnE.BorderFlashColor = Color.Empty;
            this.btnE.Font = new Font("Arial", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnE.Font2 = null;
            this.btnE.Location = new Point(56, 187);
            this.btnE.Name = "btnE";
            this.btnE.RoundCorners = Corners.All;
            this.btnE.Size = new Size(47, 40);
            this.btnE.Split = false;
            this.btnE.SplitFont = new Font("Microsoft Sans Serif", 8.25F);
            this.btnE.SplitSize = 30;
            this.btnE.SplitText = null;
            this.btnE.TabIndex = 15;
            this.btnE.TabStop = false;
            this.btnE.Text = "e";
            this.btnE.Text2 = null;
            this.btnE.TextFlashColor = Color.Empty;
            // 
            // btnMinus
            // 
            this.btnMinus.AdjustColor = false;
            this.btnMinus.BackColor = Color.DarkGray;
            this.btnMinus.BorderColor = Color.Gray;
            this.btnMinus.BorderFlashColor = Color.Empty;
            this.btnMinus.Font = new Font("Arial", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnMinus.Font2 = null;
            this.btnMinus.Location = new Point(109, 187);
            this.btnMinus.Name = "btnMinus";
            this.btnMinus.RoundCorners = Corners.All;
            this.btnMinus.Size = new Size(47, 40);
            this.btnMinus.Split = false;
            this.btnMinus.SplitFont = new Font("Microsoft Sans Serif", 8.25F);
            this.btnMinus.SplitSize = 30;
            this.btnMinus.SplitText = null;
            this.btnMinus.TabIndex = 14;
            this.btnMinus.TabStop = false;
            this.btnMinus.Text = "-";
            this.btnMinus.Text2 = null;
            this.btnMinus.TextFlashColor = Color.Empty;
            // 
            // btn6
            // 
            this.btn6.AdjustColor = false;
            this.btn6.BorderColor = Color.Gray;
            this.btn6.BorderFlashColor = Color.Empty;
            this.btn6.Font = new Font("Arial", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btn6.Font2 = null;
            this.btn6.Location = new Point(109, 49);
            this.btn6.Name = "btn6";
            this.btn6.RoundCorners = Corners.All;
            this.btn6.Size = new Size(47, 40);
            this.btn6.Split = false;
            this.btn6.SplitFont = new Font("Microsoft Sans Serif", 8.25F);
            this.btn6.SplitSize = 30;
            this.btn6.SplitText = null;
            this.btn6.TabIndex = 5;
            this.btn6.TabStop = false;
            this.btn6.Text = "6";
            this.btn6.Text2 = null;
            this.btn6.TextFlashColor = Color.Empty;
            // 
            // btn9
            // 
            this.btn9.AdjustColor = false;
            this.btn9.BorderColor = Color.Gray;
            this.btn9.BorderFlashColor = Color.Empty;
            this.btn9.Font = new Font("Arial", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btn9.Font2 = null;
            this.btn9.Location = new Point(109, 95);
            this.btn9.Name = "btn9";
            this.btn9.RoundCorners = Corners.All;
            this.btn9.Size = new Size(47, 40);
            this.btn9.Split = false;
            this.btn9.SplitFont = new Font("Microsoft Sans Serif", 8.25F);
            this.btn9.SplitSize = 30;
            this.btn9.SplitText = null;
            this.btn9.TabIndex = 8;
            this.btn9.TabStop = false;
            this.btn9.Text = "9";
            this.btn9.Text2 = null;
            this.btn9.TextFlashColor = Color.Empty;
            // 
            // btn7
            // 
            this.btn7.AdjustColor = false;
            this.btn7.BorderColor = Color.Gray;
            this.btn7.BorderFlashColor = Color.Empty;
            this.btn7.Font = new Font("Arial", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btn7.Font2 = null;
            this.btn7.Location = new Point(3, 95);
            this.btn7.Name = "btn7";
            this.btn7.RoundCorners = Corners.All;
            this.btn7.Size = new Size(47, 40);
            this.btn7.Split = false;
            this.btn7.SplitFont = new Font("Microsoft Sans Serif", 8.25F);
            this.btn7.SplitSize = 30;
            this.btn7.SplitText = null;
            this.btn7.TabIndex = 6;
            this.btn7.TabStop = false;
            this.btn7.Text = "7";
            this.btn7.Text2 = null;
            this.btn7.TextFlashColor = Color.Empty;
            // 
            // btn8
            // 
            this.btn8.AdjustColor = false;
            this.btn8.BorderColor = Color.Gray;
            this.btn8.BorderFlashColor = Color.Empty;
            this.btn8.Font = new Font("Arial", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btn8.Font2 = null;
            this.btn8.Location = new Point(56, 95);
            this.btn8.Name = "btn8";
            this.btn8.RoundCorners = Corners.All;
            this.btn8.Size = new Size(47, 40);
            this.btn8.Split = false;
            this.btn8.SplitFont = new Font("Microsoft Sans Serif", 8.25F);
            this.btn8.SplitSize = 30;
            this.btn8.SplitText = null;
            this.btn8.TabIndex = 7;
            this.btn8.TabStop = false;
            this.btn8.Text = "8";
            this.btn8.Text2 = null;
            this.btn8.TextFlashColor = Color.Empty;
            // 
            // NumpadExtended
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Black;
            this.Controls.Add(this.panel);
            this.Name = "NumpadExtended";
            this.Size = new Size(163, 281);
            this.panel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
