/*
 * Lets the user pick one test mode of a MeasurementObject and shows that mode's hookup picture. On
 * Load it creates one toggle button per mode, copying its style from one of two hidden template
 * buttons. Dual-channel modes go in the top row and all other modes in the lower row, each laid
 * out left to right. Clicking a button pushes it alone, stores its mode in TestMode and shows the
 * mode's picture. TestObject, and TestMode if a preselection is wanted, must be set before Load;
 * after the rows are built, the picture frame is moved up to sit just below them.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using Belrilio300.DataTypes;
using Belrilio.Popup;
using Belrilio.Controls;

namespace Belrilio.ManualControl
{
    public class ConfigControl : UserControl, IKeyPopupControl
    {
        /// <summary>
        /// Must be assigned before Load runs; if it is null the control shows no mode buttons.
        /// </summary>
        internal MeasurementObject TestObject = null;
        /// <summary>
        /// On Load this is the preselected mode, matched against each entry of Modes with ==. Each
        /// click overwrites it, so the caller reads the user's choice from here.
        /// </summary>
        internal MeasurementObject.TestMode TestMode;
        private IContainer components;
        private BelrilioSquare belrilioSquare1;
        private PictureBox pictureHookup;
        private Label label36;
        private BelrilioButton modeTemplateLow;
        private BelrilioButton modeTemplateTop;
        private BelrilioLayoutPanel belrilioLayoutPanel1;
        private Panel panelDualChannel;
        private Panel panelSingleChannel;
        /// <summary>
        /// Holds the buttons of both rows so that a click can release the buttons in either row;
        /// the hidden templates are never added to it.
        /// </summary>
        List<BelrilioButton> modeButtons = new List<BelrilioButton>();
        ToolTipEx tooltip = new ToolTipEx();

        public ConfigControl()
        {
            InitializeComponent();
            tooltip.EnableAutoClose = false;
            tooltip.CenteredText = true;
        }

        /// <summary>
        /// Pushes the sender and releases every other button, resetting their colour. The cast of
        /// Tag relies on Load having stored a mode in each button's Tag.
        /// </summary>
        private void modeBtn_Click(object sender, EventArgs e)
        {
            BelrilioButton btn = sender as BelrilioButton;
            foreach (BelrilioButton button in modeButtons)
            {
                button.Pushed = button == btn;
                button.BackColor = button.Pushed ? System.Drawing.SystemColors.AppWorkspace : System.Drawing.SystemColors.Control;
                if (button.Pushed)
                {
                    TestMode = (MeasurementObject.TestMode)button.Tag;
                    pictureHookup.Image = TestMode.picture;
                }
            }
        }

        private void ConfigControl_Load(object sender, EventArgs e)
        {
            // With no test object the panels keep their designer height of 57 and show only the
            // hidden templates.
            if (TestObject == null) return;

            // Both rows start collapsed, so a row with no modes takes no space; adding a button
            // sets its row's height to the button height.
            panelSingleChannel.Height = 0;
            panelDualChannel.Height = 0;

            // Each row keeps its own x offset. A button's Left is offset plus left margin, then
            // the offset grows by width plus right margin. With the top template (width 179,
            // margins 4): the first button is at 4 and the offset becomes 187; the second is at
            // 191.
            int runningLeftPosTop = 0;
            int runningLeftPosLow = 0;

            foreach (var tMode in TestObject.Modes)
            {
                // create buttons and add to panels
                var btn = new BelrilioButton();

                // Only a config that yields exactly two channels goes to the top row; any other
                // count goes to the lower row.
                if (MeasureSettings.GetChannels(tMode.config) == 2)
                {
                    // dual channel buttons
                    btn.Top = modeTemplateTop.Top;
                    btn.Anchor = modeTemplateTop.Anchor;
                    btn.TextAlign = modeTemplateTop.TextAlign;
                    btn.TextAlign2 = modeTemplateTop.TextAlign2;
                    btn.BorderColor = modeTemplateTop.BorderColor;
                    btn.RoundCorners = modeTemplateTop.RoundCorners;
                    btn.Font = modeTemplateTop.Font;
                    btn.Font2 = modeTemplateTop.Font2;
                    btn.Margin = modeTemplateTop.Margin;
                    btn.Height = modeTemplateTop.Height;
                    btn.Width = modeTemplateTop.Width;
                    btn.Toggle = true;
                    btn.Left = runningLeftPosTop + btn.Margin.Left;
                    btn.Tag = tMode;
                    // Ampersands are doubled only for the button text; the tooltip title and body
                    // get the unescaped strings.
                    btn.Text = tMode.name.Replace("&", "&&");
                    btn.Text2 = MeasureSettings.ConfigToNiceString(tMode.config).Replace("&", "&&");
                    tooltip.SetToolTipTitle(btn, tMode.name);
                    tooltip.SetToolTip(btn, MeasureSettings.ConfigToNiceString(tMode.config));
                    btn.Click += modeBtn_Click;

                    // is this the currently selected mode?
                    if (tMode == TestMode)
                    {
                        btn.Pushed = true;
                        btn.BackColor = System.Drawing.SystemColors.AppWorkspace;
                        pictureHookup.Image = tMode.picture;
                    }

                    runningLeftPosTop += btn.Width + btn.Margin.Right;

                    panelDualChannel.Controls.Add(btn);
                    panelDualChannel.Height = btn.Height;
                }
                else
                {
                    // single channel buttons
                    btn.Top = modeTemplateLow.Top;
                    btn.Anchor = modeTemplateLow.Anchor;
                    btn.TextAlign = modeTemplateLow.TextAlign;
                    btn.TextAlign2 = modeTemplateLow.TextAlign2;
                    btn.BorderColor = modeTemplateLow.BorderColor;
                    btn.RoundCorners = modeTemplateLow.RoundCorners;
                    btn.Font = modeTemplateLow.Font;
                    btn.Font2 = modeTemplateLow.Font2;
                    btn.Margin = modeTemplateLow.Margin;
                    btn.Height = modeTemplateLow.Height;
                    btn.Width = modeTemplateLow.Width;
                    btn.Toggle = true;
                    btn.Left = runningLeftPosLow + btn.Margin.Left;
                    btn.Tag = tMode;
                    btn.Text = tMode.name.Replace("&", "&&");
                    btn.Text2 = MeasureSettings.ConfigToNiceString(tMode.config).Replace("&", "&&");
                    tooltip.SetToolTipTitle(btn, tMode.name);
                    tooltip.SetToolTip(btn, MeasureSettings.ConfigToNiceString(tMode.config));
                    btn.Click += modeBtn_Click;
                    
                    // is this the currently selected mode?
                    if (tMode == TestMode)
                    {
                        btn.Pushed = true;
                        btn.BackColor = System.Drawing.SystemColors.AppWorkspace;
                        pictureHookup.Image = tMode.picture;
                    }

                    runningLeftPosLow += btn.Width + btn.Margin.Right;

                    panelSingleChannel.Controls.Add(btn);
                    panelSingleChannel.Height = btn.Height;
                }

                modeButtons.Add(btn);
            }

            // recalc dockings
            int bottomMargin = belrilioLayoutPanel1.Bottom + belrilioLayoutPanel1.Margin.Bottom + belrilioSquare1.Margin.Top;
            belrilioSquare1.Height += (belrilioSquare1.Top - bottomMargin);
            belrilioSquare1.Top = bottomMargin;
        }


        #region IKeyPopupControl

        public event KeyPressAction HandleStrCmd;

        #endregion

        private void label36_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The components container owns belrilioSquare1, which was created with it, so disposing
        /// the container disposes it too.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The two template buttons are created hidden inside the row panels and serve only as
        /// style sources for the buttons built in Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.belrilioSquare1 = new BelrilioSquare(this.components);
            this.pictureHookup = new PictureBox();
            this.label36 = new Label();
            this.modeTemplateTop = new BelrilioButton();
            this.modeTemplateLow = new BelrilioButton();
            this.belrilioLayoutPanel1 = new BelrilioLayoutPanel();
            this.panelDualChannel = new Panel();
            this.panelSingleChannel = new Panel();
            this.belrilioSquare1.SuspendLayout();
            ((ISupportInitialize)(this.pictureHookup)).BeginInit();
            this.belrilioLayoutPanel1.SuspendLayout();
            this.panelDualChannel.SuspendLayout();
            this.panelSingleChannel.SuspendLayout();
            this.SuspendLayout();
            // 
            // belrilioSquare1
            // 
            this.belrilioSquare1.BorderColor = Color.Black;
            this.belrilioSquare1.Controls.Add(this.pictureHookup);
            this.belrilioSquare1.Dock = DockStyle.Fill;
            this.belrilioSquare1.Location = new Point(0, 151);
            this.belrilioSquare1.Margin = new Padding(4, 4, 4, 4);
            this.belrilioSquare1.Name = "belrilioSquare1";
            this.belrilioSquare1.RoundCorners = Corners.All;
            this.belrilioSquare1.Size = new Size(872, 431);
            this.belrilioSquare1.TabIndex = 22;
            // 
            // pictureHookup
            // 
            this.pictureHookup.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.pictureHookup.Cursor = Cursors.Arrow;
            this.pictureHookup.Location = new Point(4, 4);
            this.pictureHookup.Margin = new Padding(4, 4, 4, 4);
            this.pictureHookup.Name = "pictureHookup";
            this.pictureHookup.Size = new Size(864, 424);
            this.pictureHookup.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureHookup.TabIndex = 16;
            this.pictureHookup.TabStop = false;
            // 
            // label36
            // 
            this.label36.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.label36.Font = new Font("Microsoft Sans Serif", 12F);
            this.label36.Location = new Point(0, 0);
            this.label36.Margin = new Padding(0);
            this.label36.Name = "label36";
            this.label36.Size = new Size(872, 25);
            this.label36.TabIndex = 9;
            this.label36.Text = "Click on the mode below";
            this.label36.Click += new EventHandler(this.label36_Click);
            // 
            // modeTemplateTop
            // 
            this.modeTemplateTop.AdjustColor = false;
            this.modeTemplateTop.BorderColor = Color.Black;
            this.modeTemplateTop.BorderFlashColor = Color.Empty;
            this.modeTemplateTop.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold);
            this.modeTemplateTop.Font2 = new Font("Microsoft Sans Serif", 8.25F);
            this.modeTemplateTop.Location = new Point(0, 0);
            this.modeTemplateTop.Margin = new Padding(4, 0, 4, 0);
            this.modeTemplateTop.Name = "modeTemplateTop";
            this.modeTemplateTop.RoundCorners = Corners.All;
            this.modeTemplateTop.Size = new Size(179, 57);
            this.modeTemplateTop.Split = false;
            this.modeTemplateTop.SplitFont = new Font("Microsoft Sans Serif", 8.25F);
            this.modeTemplateTop.SplitSize = 30;
            this.modeTemplateTop.SplitText = null;
            this.modeTemplateTop.TabIndex = 10;
            this.modeTemplateTop.Text = "CHL";
            this.modeTemplateTop.Text2 = "UST-R";
            this.modeTemplateTop.TextAlign = ContentAlignment.TopCenter;
            this.modeTemplateTop.TextFlashColor = Color.Empty;
            this.modeTemplateTop.Visible = false;
            // 
            // modeTemplateLow
            // 
            this.modeTemplateLow.AdjustColor = false;
            this.modeTemplateLow.BorderColor = Color.Black;
            this.modeTemplateLow.BorderFlashColor = Color.Empty;
            this.modeTemplateLow.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold);
            this.modeTemplateLow.Font2 = new Font("Microsoft Sans Serif", 8.25F);
            this.modeTemplateLow.Location = new Point(0, 0);
            this.modeTemplateLow.Margin = new Padding(4, 0, 4, 0);
            this.modeTemplateLow.Name = "modeTemplateLow";
            this.modeTemplateLow.RoundCorners = Corners.All;
            this.modeTemplateLow.Size = new Size(100, 57);
            this.modeTemplateLow.Split = false;
            this.modeTemplateLow.SplitFont = new Font("Microsoft Sans Serif", 8.25F);
            this.modeTemplateLow.SplitSize = 30;
            this.modeTemplateLow.SplitText = null;
            this.modeTemplateLow.TabIndex = 0;
            this.modeTemplateLow.Text = "CHL";
            this.modeTemplateLow.Text2 = "UST-R";
            this.modeTemplateLow.TextAlign = ContentAlignment.TopCenter;
            this.modeTemplateLow.TextFlashColor = Color.Empty;
            this.modeTemplateLow.Visible = false;
            // 
            // belrilioLayoutPanel1
            // 
            this.belrilioLayoutPanel1.Controls.Add(this.label36);
            this.belrilioLayoutPanel1.Controls.Add(this.panelDualChannel);
            this.belrilioLayoutPanel1.Controls.Add(this.panelSingleChannel);
            this.belrilioLayoutPanel1.Dock = DockStyle.Top;
            this.belrilioLayoutPanel1.Location = new Point(0, 0);
            this.belrilioLayoutPanel1.Margin = new Padding(4, 4, 4, 4);
            this.belrilioLayoutPanel1.Name = "belrilioLayoutPanel1";
            this.belrilioLayoutPanel1.Padding = new Padding(0, 0, 0, 4);
            this.belrilioLayoutPanel1.Scrollable = false;
            this.belrilioLayoutPanel1.Size = new Size(872, 151);
            this.belrilioLayoutPanel1.TabIndex = 11;
            // 
            // panelDualChannel
            // 
            this.panelDualChannel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.panelDualChannel.Controls.Add(this.modeTemplateTop);
            this.panelDualChannel.Location = new Point(0, 29);
            this.panelDualChannel.Margin = new Padding(0, 4, 0, 4);
            this.panelDualChannel.Name = "panelDualChannel";
            this.panelDualChannel.Size = new Size(872, 57);
            this.panelDualChannel.TabIndex = 10;
            // 
            // panelSingleChannel
            // 
            this.panelSingleChannel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.panelSingleChannel.Controls.Add(this.modeTemplateLow);
            this.panelSingleChannel.Location = new Point(0, 90);
            this.panelSingleChannel.Margin = new Padding(0);
            this.panelSingleChannel.Name = "panelSingleChannel";
            this.panelSingleChannel.Size = new Size(872, 57);
            this.panelSingleChannel.TabIndex = 11;
            // 
            // ConfigControl
            // 
            this.AutoScaleDimensions = new SizeF(8F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.belrilioSquare1);
            this.Controls.Add(this.belrilioLayoutPanel1);
            this.Margin = new Padding(4, 4, 4, 4);
            this.Name = "ConfigControl";
            this.Size = new Size(872, 582);
            this.Load += new EventHandler(this.ConfigControl_Load);
            this.belrilioSquare1.ResumeLayout(false);
            ((ISupportInitialize)(this.pictureHookup)).EndInit();
            this.belrilioLayoutPanel1.ResumeLayout(false);
            this.panelDualChannel.ResumeLayout(false);
            this.panelSingleChannel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
