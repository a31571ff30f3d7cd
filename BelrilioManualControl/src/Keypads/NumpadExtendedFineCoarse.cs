/*
 * A touch keypad popup turns button presses into text commands and sends them through the
 * HandleStrCmd event. Digit, sign, exponent, decimal-point, backspace, clear and OK buttons are
 * looked up in a button-to-string map that the constructor fills. Four arrow buttons skip that
 * event and step the FineCourseEdit given to the constructor, coarsely or finely.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using Belrilio.Controls;
using Belrilio.Popup;
using System.Globalization;

namespace Belrilio.ManualControl.Keypads
{
    public class NumpadExtendedFineCoarse : UserControl, IKeyPopupControl
    {
        /// <summary>
        /// Edit control that the four step buttons act on directly; it is never null-checked.
        /// </summary>
        private FineCourseEdit _tb;        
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
        private BelrilioButton belrilioButtonCoarseUp;
        private BelrilioButton belrilioButtonCoarseDown;
        private BelrilioButton belrilioButtonFineUp;
        private BelrilioButton belrilioButtonFineDown;

        /// <summary>
        /// Maps each typing button to the exact string it sends; the step buttons are left out, so
        /// they raise no HandleStrCmd.
        /// </summary>
        private Dictionary<BelrilioButton, string> mKeyMap = new Dictionary<BelrilioButton, string>();

        public NumpadExtendedFineCoarse(FineCourseEdit tb)
        {
            _tb = tb;
            // Must run before the map is filled, because the button fields are null until it
            // creates them.
            InitializeComponent();
            Translate.TranslateControls(this);

            // Replaces the designer's "." with the culture's separator, for example "," under a
            // comma-decimal culture, so the label matches what is sent.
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
            mKeyMap.Add(btnPoint, CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
            mKeyMap.Add(btnE, "e");
            mKeyMap.Add(btnMinus, "-");
            mKeyMap.Add(btnBack, "\b");
            // Clear sends a single control character made from one byte rather than a printable
            // key.
            mKeyMap.Add(btnC, Encoding.ASCII.GetString(new byte[] { 0x18 }));
            mKeyMap.Add(btnOK, "\n");

            // Only buttons in the map get this handler, so the lookup in OnButtonClick always
            // finds its key.
            foreach (KeyValuePair<BelrilioButton, string> b in mKeyMap)
                b.Key.Click += OnButtonClick;
        }


        private void OnButtonClick(Object sender, EventArgs e)
        {
            BelrilioButton button = (BelrilioButton)sender;
            String c = mKeyMap[button];;

            // With no subscriber the press is silently dropped.
            if (HandleStrCmd != null)
                HandleStrCmd(c);
        }
        #region IKeyPopupControl Members

        public event KeyPressAction HandleStrCmd;

        #endregion

        /// <summary>
        /// The sender is compared by reference, so each of the four wired buttons triggers exactly
        /// one step call.
        /// </summary>
        private void CoarseFine_Click(Object sender, EventArgs e)
        {
            
            if (sender == belrilioButtonCoarseUp)
            {
                _tb.CoarseUp(); 
                return;
            }
            if (sender == belrilioButtonCoarseDown)
            {
                _tb.CoarseDown(); 
                return;
            }
            if (sender == belrilioButtonFineUp)
            {
                _tb.FineUp(); 
                return;
            }
            if (sender == belrilioButtonFineDown)
            {
                _tb.FineDown(); 
                return;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The container owns the image list created in InitializeComponent.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NumpadExtendedFineCoarse));
            this.btn1 = new Belrilio.Controls.BelrilioButton();
            this.btn0 = new Belrilio.Controls.BelrilioButton();
            this.btn2 = new Belrilio.Controls.BelrilioButton();
            this.btnOK = new Belrilio.Controls.BelrilioButton();
            this.btn3 = new Belrilio.Controls.BelrilioButton();
            this.btnBack = new Belrilio.Controls.BelrilioButton();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.btn4 = new Belrilio.Controls.BelrilioButton();
            this.btnC = new Belrilio.Controls.BelrilioButton();
            this.btn5 = new Belrilio.Controls.BelrilioButton();
            this.btnPoint = new Belrilio.Controls.BelrilioButton();
            this.panel = new System.Windows.Forms.Panel();
            this.belrilioButtonCoarseUp = new Belrilio.Controls.BelrilioButton();
            this.belrilioButtonCoarseDown = new Belrilio.Controls.BelrilioButton();
            this.belrilioButtonFineUp = new Belrilio.Controls.BelrilioButton();
            this.belrilioButtonFineDown = new Belrilio.Controls.BelrilioButton();
            this.btnE = new Belrilio.Controls.BelrilioButton();
            this.btnMinus = new Belrilio.Controls.BelrilioButton();
            this.btn6 = new Belrilio.Controls.BelrilioButton();
            this.btn9 = new Belrilio.Controls.BelrilioButton();
            this.btn7 = new Belrilio.Controls.BelrilioButton();
            this.btn8 = new Belrilio.Controls.BelrilioButton();
            this.panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn1
            // 
            this.btn1.AdjustColor = false;
            this.btn1.BorderColor = System.Drawing.Color.Gray;
            this.btn1.BorderFlashColor = System.Drawing.Color.Empty;
            this.btn1.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn1.Font2 = null;
            this.btn1.Location = new System.Drawing.Point(3, 3);
            this.btn1.Name = "btn1";
            this.btn1.RoundCorners = ((Belrilio.Controls.Corners)((((Belrilio.Controls.Corners.TopLeft | Belrilio.Controls.Corners.TopRight)
                        | Belrilio.Controls.Corners.BottomLeft)
                        | Belrilio.Controls.Corners.BottomRight)));
            this.btn1.Size = new System.Drawing.Size(47, 40);
            this.btn1.Split = false;
            this.btn1.SplitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btn1.SplitSize = 30;
            this.btn1.SplitText = null;
            this.btn1.TabIndex = 0;
            this.btn1.TabStop = false;
            this.btn1.Text = "1";
            this.btn1.Text2 = null;
            this.btn1.TextFlashColor = System.Drawing.Color.Empty;
            // 
            // btn0
            // 
            this.btn0.AdjustColor = false;
            this.btn0.BorderColor = System.Drawing.Color.Gray;
            this.btn0.BorderFlashColor = System.Drawing.Color.Empty;
            this.btn0.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn0.Font2 = null;
            this.btn0.Location = new System.Drawing.Point(3, 141);
            this.btn0.Name = "btn0";
            this.btn0.RoundCorners = ((Belrilio.Controls.Corners)((((Belrilio.Controls.Corners.TopLeft | Belrilio.Controls.Corners.TopRight)
                        | Belrilio.Controls.Corners.BottomLeft)
                        | Belrilio.Controls.Corners.BottomRight)));
            this.btn0.Size = new System.Drawing.Size(100, 40);
            this.btn0.Split = false;
            this.btn0.SplitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btn0.SplitSize = 30;
            this.btn0.SplitText = null;
            this.btn0.TabIndex = 13;
            this.btn0.TabStop = false;
            this.btn0.Text = "0";
            this.btn0.Text2 = null;
            this.btn0.TextFlashColor = System.Drawing.Color.Empty;
            // 
            // btn2
            // 
            this.btn2.AdjustColor = false;
            this.btn2.BorderColor = System.Drawing.Color.Gray;
            this.btn2.BorderFlashColor = System.Drawing.Color.Empty;
            this.btn2.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn2.Font2 = null;
            this.btn2.Location = new System.Drawing.Point(56, 3);
            this.btn2.Name = "btn2";
            this.btn2.RoundCorners = ((Belrilio.Controls.Corners)((((Belrilio.Controls.Corners.TopLeft | Belrilio.Controls.Corners.TopRight)
                        | Belrilio.Controls.Corners.BottomLeft)
                        | Belrilio.Controls.Corners.BottomRight)));
            this.btn2.Size = new System.Drawing.Size(47, 40);
            this.btn2.Split = false;
            this.btn2.SplitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btn2.SplitSize = 30;
            this.btn2.SplitText = null;
            this.btn2.TabIndex = 1;
            this.btn2.TabStop = false;
            this.btn2.Text = "2";
            this.btn2.Text2 = null;
            this.btn2.TextFlashColor = System.Drawing.Color.Empty;
            // 
            // btnOK
            // 
            this.btnOK.AdjustColor = false;
            this.btnOK.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(216)))), ((int)(((byte)(182)))));
            this.btnOK.BorderColor = System.Drawing.Color.Gray;
            this.btnOK.BorderFlashColor = System.Drawing.Color.Empty;
            this.btnOK.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOK.Font2 = null;
            this.btnOK.Location = new System.Drawing.Point(3, 233);
            this.btnOK.Name = "btnOK";
            this.btnOK.RoundCorners = ((Belrilio.Controls.Corners)((((Belrilio.Controls.Corners.TopLeft | Belrilio.Controls.Corners.TopRight)
                        | Belrilio.Controls.Corners.BottomLeft)
                        | Belrilio.Controls.Corners.BottomRight)));
            this.btnOK.Size = new System.Drawing.Size(73, 40);
            this.btnOK.Split = false;
            this.btnOK.SplitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btnOK.SplitSize = 30;
            this.btnOK.SplitText = null;
            this.btnOK.TabIndex = 12;
            this.btnOK.Text = "OK";
            this.btnOK.Text2 = null;
            this.btnOK.TextFlashColor = System.Drawing.Color.Empty;
            // 
            // btn3
            // 
            this.btn3.AdjustColor = false;
            this.btn3.BorderColor = System.Drawing.Color.Gray;
            this.btn3.BorderFlashColor = System.Drawing.Color.Empty;
            this.btn3.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn3.Font2 = null;
            this.btn3.Location = new System.Drawing.Point(109, 3);
            this.btn3.Name = "btn3";
            this.btn3.RoundCorners = ((Belrilio.Controls.Corners)((((Belrilio.Controls.Corners.TopLeft | Belrilio.Controls.Corners.TopRight)
                        | Belrilio.Controls.Corners.BottomLeft)
                        | Belrilio.Controls.Corners.BottomRight)));
            this.btn3.Size = new System.Drawing.Size(47, 40);
            this.btn3.Split = false;
            this.btn3.SplitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btn3.SplitSize = 30;
            this.btn3.SplitText = null;
            this.btn3.TabIndex = 2;
            this.btn3.TabStop = false;
            this.btn3.Text = "3";
            this.btn3.Text2 = null;
            this.btn3.TextFlashColor = System.Drawing.Color.Empty;
            // 
            // btnBack
            // 
            this.btnBack.AdjustColor = false;
            this.btnBack.BackColor = System.Drawing.Color.DarkGray;
            this.btnBack.BorderColor = System.Drawing.Color.Gray;
            this.btnBack.BorderFlashColor = System.Drawing.Color.Empty;
            this.btnBack.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBack.Font2 = null;
            this.btnBack.ImageIndex = 0;
            this.btnBack.ImageList = this.imageList;
            this.btnBack.Location = new System.Drawing.Point(3, 187);
            this.btnBack.Name = "btnBack";
            this.btnBack.RoundCorners = ((Belrilio.Controls.Corners)((((Belrilio.Controls.Corners.TopLeft | Belrilio.Controls.Corners.TopRight)
                        | Belrilio.Controls.Corners.BottomLeft)
                        | Belrilio.Controls.Corners.BottomRight)));
            this.btnBack.Size = new System.Drawing.Size(47, 40);
            this.btnBack.Split = false;
            this.btnBack.SplitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btnBack.SplitSize = 30;
            this.btnBack.SplitText = null;
            this.btnBack.TabIndex = 11;
            this.btnBack.TabStop = false;
            this.btnBack.Text2 = null;
            this.btnBack.TextFlashColor = System.Drawing.Color.Empty;
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "Back.png");
            this.imageList.Images.SetKeyName(1, "CorseUp.png");
            this.imageList.Images.SetKeyName(2, "FineUp.png");
            this.imageList.Images.SetKeyName(3, "FineDown.png");
            this.imageList.Images.SetKeyName(4, "CorseDown.png");
            // 
            // btn4
            // 
            this.btn4.AdjustColor = false;
            this.btn4.BorderColor = System.Drawing.Color.Gray;
            this.btn4.BorderFlashColor = System.Drawing.Color.Empty;
            this.btn4.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn4.Font2 = null;
            this.btn4.Location = new System.Drawing.Point(3, 49);
            this.btn4.Name = "btn4";
            this.btn4.RoundCorners = ((Belrilio.Controls.Corners)((((Belrilio.Controls.Corners.TopLeft | Belrilio.Controls.Corners.TopRight)
                        | Belrilio.Controls.Corners.BottomLeft)
                        | Belrilio.Controls.Corners.BottomRight)));
            this.btn4.Size = new System.Drawing.Size(47, 40);
            this.btn4.Split = false;
            this.btn4.SplitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btn4.SplitSize = 30;
            this.btn4.SplitText = null;
            this.btn4.TabIndex = 3;
            this.btn4.TabStop = false;
            this.btn4.Text = "4";
            this.btn4.Text2 = null;
            this.btn4.TextFlashColor = System.Drawing.Color.Empty;
            // 
            // btnC
            // 
            this.btnC.AdjustColor = false;
            this.btnC.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(185)))), ((int)(((byte)(175)))));
            this.btnC.BorderColor = System.Drawing.Color.Gray;
            this.btnC.BorderFlashColor = System.Drawing.Color.Empty;
            this.btnC.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnC.Font2 = null;
            this.btnC.Location = new System.Drawing.Point(83, 233);
            this.btnC.Name = "btnC";
            this.btnC.RoundCorners = ((Belrilio.Controls.Corners)((((Belrilio.Controls.Corners.TopLeft | Belrilio.Controls.Corners.TopRight)
                        | Belrilio.Controls.Corners.BottomLeft)
                        | Belrilio.Controls.Corners.BottomRight)));
            this.btnC.Size = new System.Drawing.Size(73, 40);
            this.btnC.Split = false;
            this.btnC.SplitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btnC.SplitSize = 30;
            this.btnC.SplitText = null;
            this.btnC.TabIndex = 10;
            this.btnC.TabStop = false;
            this.btnC.Text = "C";
            this.btnC.Text2 = null;
            this.btnC.TextFlashColor = System.Drawing.Color.Empty;
            // 
            // btn5
            // 
            this.btn5.AdjustColor = false;
            this.btn5.BorderColor = System.Drawing.Color.Gray;
            this.btn5.BorderFlashColor = System.Drawing.Color.Empty;
            this.btn5.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn5.Font2 = null;
            this.btn5.Location = new System.Drawing.Point(56, 49);
            this.btn5.Name = "btn5";
            this.btn5.RoundCorners = ((Belrilio.Controls.Corners)((((Belrilio.Controls.Corners.TopLeft | Belrilio.Controls.Corners.TopRight)
                        | Belrilio.Controls.Corners.BottomLeft)
                        | Belrilio.Controls.Corners.BottomRight)));
            this.btn5.Size = new System.Drawing.Size(47, 40);
            this.btn5.Split = false;
            this.btn5.SplitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btn5.SplitSize = 30;
            this.btn5.SplitText = null;
            this.btn5.TabIndex = 4;
            this.btn5.TabStop = false;
            this.btn5.Text = "5";
            this.btn5.Text2 = null;
            this.btn5.TextFlashColor = System.Drawing.Color.Empty;
            // 
            // btnPoint
            // 
            this.btnPoint.AdjustColor = false;
            this.btnPoint.BorderColor = System.Drawing.Color.Gray;
            this.btnPoint.BorderFlashColor = System.Drawing.Color.Empty;
            this.btnPoint.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPoint.Font2 = null;
            this.btnPoint.Location = new System.Drawing.Point(109, 141);
            this.btnPoint.Name = "btnPoint";
            this.btnPoint.RoundCorners = ((Belrilio.Controls.Corners)((((Belrilio.Controls.Corners.TopLeft | Belrilio.Controls.Corners.TopRight)
                        | Belrilio.Controls.Corners.BottomLeft)
                        | Belrilio.Controls.Corners.BottomRight)));
            this.btnPoint.Size = new System.Drawing.Size(47, 40);
            this.btnPoint.Split = false;
            this.btnPoint.SplitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btnPoint.SplitSize = 30;
            this.btnPoint.SplitText = null;
            this.btnPoint.TabIndex = 9;
            this.btnPoint.TabStop = false;
            this.btnPoint.Text = ".";
            this.btnPoint.Text2 = null;
            this.btnPoint.TextFlashColor = System.Drawing.Color.Empty;
            // 
            // panel
            // 
            this.panel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel.BackColor = System.Drawing.Color.LightGray;
            this.panel.Controls.Add(this.belrilioButtonCoarseUp);
            this.panel.Controls.Add(this.belrilioButtonCoarseDown);
            this.panel.Controls.Add(this.belrilioButtonFineUp);
            this.panel.Controls.Add(this.belrilioButtonFineDown);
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
            this.panel.Location = new System.Drawing.Point(2, 2);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(213, 276);
            this.panel.TabIndex = 15;
            // 
            // belrilioButtonCoarseUp
            // 
            this.belrilioButtonCoarseUp.AdjustColor = false;
            this.belrilioButtonCoarseUp.BorderColor = System.Drawing.Color.Gray;
            this.belrilioButtonCoarseUp.BorderFlashColor = System.Drawing.Color.Empty;
            this.belrilioButtonCoarseUp.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.belrilioButtonCoarseUp.Font2 = null;
            this.belrilioButtonCoarseUp.ImageIndex = 1;
            this.belrilioButtonCoarseUp.ImageList = this.imageList;
            this.belrilioButtonCoarseUp.Location = new System.Drawing.Point(162, 3);
            this.belrilioButtonCoarseUp.Name = "belrilioButtonCoarseUp";
            this.belrilioButtonCoarseUp.RoundCorners = ((Belrilio.Controls.Corners)((((Belrilio.Controls.Corners.TopLeft | Belrilio.Controls.Corners.TopRight)
                        | Belrilio.Controls.Corners.BottomLeft)
                        | Belrilio.Controls.Corners.BottomRight)));
            this.belrilioButtonCoarseUp.Size = new System.Drawing.Size(47, 40);
            this.belrilioButtonCoarseUp.Split = false;
            this.belrilioButtonCoarseUp.SplitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.belrilioButtonCoarseUp.SplitSize = 30;
            this.belrilioButtonCoarseUp.SplitText = null;
            this.belrilioButtonCoarseUp.TabIndex = 16;
            this.belrilioButtonCoarseUp.TabStop = false;
            this.belrilioButtonCoarseUp.Text2 = null;
            this.belrilioButtonCoarseUp.TextFlashColor = System.Drawing.Color.Empty;
            this.belrilioButtonCoarseUp.Click += new System.EventHandler(this.CoarseFine_Click);
            // 
            // belrilioButtonCoarseDown
            // 
            this.belrilioButtonCoarseDown.AdjustColor = false;
            this.belrilioButtonCoarseDown.BorderColor = System.Drawing.Color.Gray;
            this.belrilioButtonCoarseDown.BorderFlashColor = System.Drawing.Color.Empty;
            this.belrilioButtonCoarseDown.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.belrilioButtonCoarseDown.Font2 = null;
            this.belrilioButtonCoarseDown.ImageIndex = 4;
            this.belrilioButtonCoarseDown.ImageList = this.imageList;
            this.belrilioButtonCoarseDown.Location = new System.Drawing.Point(162, 141);
            this.belrilioButtonCoarseDown.Name = "belrilioButtonCoarseDown";
            this.belrilioButtonCoarseDown.RoundCorners = ((Belrilio.Controls.Corners)((((Belrilio.Controls.Corners.TopLeft | Belrilio.Controls.Corners.TopRight)
                        | Belrilio.Controls.Corners.BottomLeft)
                        | Belrilio.Controls.Corners.BottomRight)));
            this.belrilioButtonCoarseDown.Size = new System.Drawing.Size(47, 40);
            this.belrilioButtonCoarseDown.Split = false;
            this.belrilioButtonCoarseDown.SplitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.belrilioButtonCoarseDown.SplitSize = 30;
            this.belrilioButtonCoarseDown.SplitText = null;
            this.belrilioButtonCoarseDown.TabIndex = 19;
            this.belrilioButtonCoarseDown.TabStop = false;
            this.belrilioButtonCoarseDown.Text2 = null;
            this.belrilioButtonCoarseDown.TextFlashColor = System.Drawing.Color.Empty;
            this.belrilioButtonCoarseDown.Click += new System.EventHandler(this.CoarseFine_Click);
            // 
            // belrilioButtonFineUp
            // 
            this.belrilioButtonFineUp.AdjustColor = false;
            this.belrilioButtonFineUp.BorderColor = System.Drawing.Color.Gray;
            this.belrilioButtonFineUp.BorderFlashColor = System.Drawing.Color.Empty;
            this.belrilioButtonFineUp.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.belrilioButtonFineUp.Font2 = null;
            this.belrilioButtonFineUp.ImageIndex = 2;
            this.belrilioButtonFineUp.ImageList = this.imageList;
            this.belrilioButtonFineUp.Location = new System.Drawing.Point(162, 49);
            this.belrilioButtonFineUp.Name = "belrilioButtonFineUp";
            this.belrilioButtonFineUp.RoundCorners = ((Belrilio.Controls.Corners)((((Belrilio.Controls.Corners.TopLeft | Belrilio.Controls.Corners.TopRight)
                        | Belrilio.Controls.Corners.BottomLeft)
                        | Belrilio.Controls.Corners.BottomRight)));
            this.belrilioButtonFineUp.Size = new System.Drawing.Size(47, 40);
            this.belrilioButtonFineUp.Split = false;
            this.belrilioButtonFineUp.SplitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.belrilioButtonFineUp.SplitSize = 30;
            this.belrilioButtonFineUp.SplitText = null;
            this.belrilioButtonFineUp.TabIndex = 17;
            this.belrilioButtonFineUp.TabStop = false;
            this.belrilioButtonFineUp.Text2 = null;
            this.belrilioButtonFineUp.TextFlashColor = System.Drawing.Color.Empty;
            this.belrilioButtonFineUp.Click += new System.EventHandler(this.CoarseFine_Click);
            // 
            // belrilioButtonFineDown
            // 
            this.belrilioButtonFineDown.AdjustColor = false;
            this.belrilioButtonFineDown.BorderColor = System.Drawing.Color.Gray;
            this.belrilioButtonFineDown.BorderFlashColor = System.Drawing.Color.Empty;
            this.belrilioButtonFineDown.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.belrilioButtonFineDown.Font2 = null;
            this.belrilioButtonFineDown.ImageIndex = 3;
            this.belrilioButtonFineDown.ImageList = this.imageList;
            this.belrilioButtonFineDown.Location = new System.Drawing.Point(162, 95);
            this.belrilioButtonFineDown.Name = "belrilioButtonFineDown";
            this.belrilioButtonFineDown.RoundCorners = ((Belrilio.Controls.Corners)((((Belrilio.Controls.Corners.TopLeft | Belrilio.Controls.Corners.TopRight)
                        | Belrilio.Controls.Corners.BottomLeft)
                        | Belrilio.Controls.Corners.BottomRight)));
            this.belrilioButtonFineDown.Size = new System.Drawing.Size(47, 40);
            this.belrilioButtonFineDown.Split = false;
            this.belrilioButtonFineDown.SplitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.belrilioButtonFineDown.SplitSize = 30;
            this.belrilioButtonFineDown.SplitText = null;
            this.belrilioButtonFineDown.TabIndex = 18;
            this.belrilioButtonFineDown.TabStop = false;
            this.belrilioButtonFineDown.Text2 = null;
            this.belrilioButtonFineDown.TextFlashColor = System.Drawing.Color.Empty;
            this.belrilioButtonFineDown.Click += new System.EventHandler(this.CoarseFine_Click);
            // 
            // btnE
            // 
            this.btnE.AdjustColor = false;
            this.btnE.BackColor = System.Drawing.Color.DarkGray;
            this.btnE.BorderColor = System.Drawing.Color.Gray;
            this.btnE.BorderFlashColor = System.Drawing.Color.Empty;
            this.btnE.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnE.Font2 = null;
            this.btnE.Location = new System.Drawing.Point(56, 187);
            this.btnE.Name = "btnE";
            this.btnE.RoundCorners = ((Belrilio.Controls.Corners)((((Belrilio.Controls.Corners.TopLeft | Belrilio.Controls.Corners.TopRight)
                        | Belrilio.Controls.Corners.BottomLeft)
                        | Belrilio.Controls.Corners.BottomRight)));
            this.btnE.Size = new System.Drawing.Size(47, 40);
            this.btnE.Split = false;
            this.btnE.SplitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btnE.SplitSize = 30;
            this.btnE.SplitText = null;
            this.btnE.TabIndex = 15;
            this.btnE.TabStop = false;
            this.btnE.Text = "e";
            this.btnE.Text2 = null;
            this.btnE.TextFlashColor = System.Drawing.Color.Empty;
            // 
            // btnMinus
            // 
            this.btnMinus.AdjustColor = false;
            this.btnMinus.BackColor = System.Drawing.Color.DarkGray;
            this.btnMinus.BorderColor = System.Drawing.Color.Gray;
            this.btnMinus.BorderFlashColor = System.Drawing.Color.Empty;
            this.btnMinus.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMinus.Font2 = null;
            this.btnMinus.Location = new System.Drawing.Point(109, 187);
            this.btnMinus.Name = "btnMinus";
            this.btnMinus.RoundCorners = ((Belrilio.Controls.Corners)((((Belrilio.Controls.Corners.TopLeft | Belrilio.Controls.Corners.TopRight)
                        | Belrilio.Controls.Corners.BottomLeft)
                        | Belrilio.Controls.Corners.BottomRight)));
            this.btnMinus.Size = new System.Drawing.Size(47, 40);
            this.btnMinus.Split = false;
            this.btnMinus.SplitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btnMinus.SplitSize = 30;
            this.btnMinus.SplitText = null;
            this.btnMinus.TabIndex = 14;
            this.btnMinus.TabStop = false;
            this.btnMinus.Text = "-";
            this.btnMinus.Text2 = null;
            this.btnMinus.TextFlashColor = System.Drawing.Color.Empty;
            // 
            // btn6
            // 
            this.btn6.AdjustColor = false;
            this.btn6.BorderColor = System.Drawing.Color.Gray;
            this.btn6.BorderFlashColor = System.Drawing.Color.Empty;
            this.btn6.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn6.Font2 = null;
            this.btn6.Location = new System.Drawing.Point(109, 49);
            this.btn6.Name = "btn6";
            this.btn6.RoundCorners = ((Belrilio.Controls.Corners)((((Belrilio.Controls.Corners.TopLeft | Belrilio.Controls.Corners.TopRight)
                        | Belrilio.Controls.Corners.BottomLeft)
                        | Belrilio.Controls.Corners.BottomRight)));
            this.btn6.Size = new System.Drawing.Size(47, 40);
            this.btn6.Split = false;
            this.btn6.SplitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btn6.SplitSize = 30;
            this.btn6.SplitText = null;
            this.btn6.TabIndex = 5;
            this.btn6.TabStop = false;
            this.btn6.Text = "6";
            this.btn6.Text2 = null;
            this.btn6.TextFlashColor = System.Drawing.Color.Empty;
            // 
            // btn9
            // 
            this.btn9.AdjustColor = false;
            this.btn9.BorderColor = System.Drawing.Color.Gray;
            this.btn9.BorderFlashColor = System.Drawing.Color.Empty;
            this.btn9.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn9.Font2 = null;
            this.btn9.Location = new System.Drawing.Point(109, 95);
            this.btn9.Name = "btn9";
            this.btn9.RoundCorners = ((Belrilio.Controls.Corners)((((Belrilio.Controls.Corners.TopLeft | Belrilio.Controls.Corners.TopRight)
                        | Belrilio.Controls.Corners.BottomLeft)
                        | Belrilio.Controls.Corners.BottomRight)));
            this.btn9.Size = new System.Drawing.Size(47, 40);
            this.btn9.Split = false;
            this.btn9.SplitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btn9.SplitSize = 30;
            this.btn9.SplitText = null;
            this.btn9.TabIndex = 8;
            this.btn9.TabStop = false;
            this.btn9.Text = "9";
            this.btn9.Text2 = null;
            this.btn9.TextFlashColor = System.Drawing.Color.Empty;
            // 
            // btn7
            // 
            this.btn7.AdjustColor = false;
            this.btn7.BorderColor = System.Drawing.Color.Gray;
            this.btn7.BorderFlashColor = System.Drawing.Color.Empty;
            this.btn7.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn7.Font2 = null;
            this.btn7.Location = new System.Drawing.Point(3, 95);
            this.btn7.Name = "btn7";
            this.btn7.RoundCorners = ((Belrilio.Controls.Corners)((((Belrilio.Controls.Corners.TopLeft | Belrilio.Controls.Corners.TopRight)
                        | Belrilio.Controls.Corners.BottomLeft)
                        | Belrilio.Controls.Corners.BottomRight)));
            this.btn7.Size = new System.Drawing.Size(47, 40);
            this.btn7.Split = false;
            this.btn7.SplitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btn7.SplitSize = 30;
            this.btn7.SplitText = null;
            this.btn7.TabIndex = 6;
            this.btn7.TabStop = false;
            this.btn7.Text = "7";
            this.btn7.Text2 = null;
            this.btn7.TextFlashColor = System.Drawing.Color.Empty;
            // 
            // btn8
            // 
            this.btn8.AdjustColor = false;
            this.btn8.BorderColor = System.Drawing.Color.Gray;
            this.btn8.BorderFlashColor = System.Drawing.Color.Empty;
            this.btn8.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn8.Font2 = null;
            this.btn8.Location = new System.Drawing.Point(56, 95);
            this.btn8.Name = "btn8";
            this.btn8.RoundCorners = ((Belrilio.Controls.Corners)((((Belrilio.Controls.Corners.TopLeft | Belrilio.Controls.Corners.TopRight)
                        | Belrilio.Controls.Corners.BottomLeft)
                        | Belrilio.Controls.Corners.BottomRight)));
            this.btn8.Size = new System.Drawing.Size(47, 40);
            this.btn8.Split = false;
            this.btn8.SplitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btn8.SplitSize = 30;
            this.btn8.SplitText = null;
            this.btn8.TabIndex = 7;
            this.btn8.TabStop = false;
            this.btn8.Text = "8";
            this.btn8.Text2 = null;
            this.btn8.TextFlashColor = System.Drawing.Color.Empty;
            // 
            // NumpadExtendedFineCoarse
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.Controls.Add(this.panel);
            this.Name = "NumpadExtendedFineCoarse";
            this.Size = new System.Drawing.Size(217, 280);
            this.panel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
