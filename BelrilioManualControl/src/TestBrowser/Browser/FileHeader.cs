/*
 * A header strip that shows a file name beside a close button; clicking the name opens a popup
 * menu of file actions at the mouse pointer. Menu clicks close the popup and are raised again as
 * this control's OpenFolderClick and SendEMailClick events, with the header as sender. The close
 * button raises CloseClick. Height follows the label: layout passes and label resizes both call
 * Arrange, which sizes the inner square and then the control to the taller child plus padding.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Belrilio.Popup;
using Jalrera.Settings;

namespace Belrilio.ManualControl.TestBrowser.Browser {
	/// <summary>
	/// Browser file header info
	/// </summary>
	internal class FileHeader : System.Windows.Forms.UserControl {
        private System.ComponentModel.IContainer components;
        private Belrilio.Controls.BelrilioButton btnClose;
        private Belrilio.Controls.BelrilioGrowLabel labelFileName;
        private Belrilio.Controls.BelrilioSquare belrilioSquare1;
        private System.Windows.Forms.ImageList imageSmall;

        /// <summary>
        /// One popup form is reused for every click; only its Contents is replaced with a new menu
        /// each time.
        /// </summary>
        private PopupForm actionPopup = new PopupForm();

        /// <summary>
        /// Raised by the close button with this header as sender and empty event args.
        /// </summary>
        [Browsable(true)]
        public event EventHandler CloseClick;
        /// <summary>
        /// Raised after the popup has been closed; the event args come from the menu button's
        /// click.
        /// </summary>
        [Browsable(true)]
        public event EventHandler OpenFolderClick;
        [Browsable(true)]
        public event EventHandler SendEMailClick;

        /// <summary>
        /// Reads and writes the file name label, so the host sets the shown name through Text.
        /// </summary>
        [Browsable(true)]
        public override string Text {
            get { return labelFileName.Text; }
            set { labelFileName.Text = value; }
        }
 

        public FileHeader() {
            InitializeComponent();
            // Silver is used when the setting is absent, matching the designer value; any other
            // stored color name replaces it.
            belrilioSquare1.BackColor = Color.FromName(SettingsManager.UserSettings.Get("TestBrowser", "BackColor", Color.Silver.Name));
        }

        public void Arrange() {
            // Height fits the taller of label and close button plus vertical padding: label 40,
            // button 30 and padding 3 give 40 + 6 = 46.
            belrilioSquare1.Height = System.Math.Max(labelFileName.Height, btnClose.Height) + belrilioSquare1.Padding.Vertical;
            // The square docks Fill, so the control's own height must be set to match, or the
            // computed square height would not take effect.
            this.Height = belrilioSquare1.Height;
        }

        private void labelFileName_TextChanged(object sender, EventArgs e) {
            this.PerformLayout();
        }

        /// <summary>
        /// Wired to this control's Layout event, so each layout pass reapplies the height rule.
        /// </summary>
        private void FileHeader_Layout(object sender, LayoutEventArgs e) {
            Arrange();
        }

        private void btnClose_Click(object sender, EventArgs e) {
            // With no subscribers, a close click does nothing.
            if (CloseClick != null) {
                CloseClick(this, EventArgs.Empty);
            }
        }

        private void labelFileName_Click(object sender, EventArgs e) {
            // A fresh menu is built on each click, so the three handlers are attached once to new
            // buttons and are not added again to earlier ones.
            FileActionMenuPopup menu = new FileActionMenuPopup();
            menu.btnOpenFolder.Click += new EventHandler(OnOpenFolderClick);
            menu.btnSendEmail.Click += new EventHandler(OnSendEmailClick);
            menu.btnCancel.Click += new EventHandler(OnCancelClick);
            // Cursor.Position is in screen coordinates, so the menu opens at the pointer.
            actionPopup.Location = Cursor.Position;
            // Replacing Contents before Show means the popup displays only the latest menu.
            actionPopup.Contents = menu;
            actionPopup.Show();
        }

        private void OnSendEmailClick(object sender, EventArgs e) {
            // The menu is closed before the host handles the action.
            actionPopup.Cancel();
            if (SendEMailClick != null) {
                // Sender is this header, not the menu button; the button's event args are passed
                // on.
                SendEMailClick(this, e);
            }
        }

        private void OnCancelClick(object sender, EventArgs e) {
            // Closes the popup and raises no event, so the host never learns of a cancel.
            actionPopup.Cancel();
        }

        private void OnOpenFolderClick(object sender, EventArgs e) {
            actionPopup.Cancel();
            if (OpenFolderClick != null) {
                OpenFolderClick(this, e);
            }
        }

        /// <summary>
        /// Any change in label height changes the header height through Arrange.
        /// </summary>
        private void labelFileName_Resize(object sender, EventArgs e) {
            Arrange();
        }

        protected override void Dispose(bool disposing) {
            // The container holds the image list and the square, so both are released here on
            // explicit disposal.
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FileHeader));
            this.labelFileName = new Belrilio.Controls.BelrilioGrowLabel();
            this.btnClose = new Belrilio.Controls.BelrilioButton();
            this.imageSmall = new System.Windows.Forms.ImageList(this.components);
            this.belrilioSquare1 = new Belrilio.Controls.BelrilioSquare(this.components);
            this.belrilioSquare1.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelFileName
            // labelFileName
            // 
            this.labelFileName.AutoEllipsis = true;
            this.labelFileName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelFileName.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.labelFileName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.labelFileName.Location = new System.Drawing.Point(3, 3);
            this.labelFileName.Name = "labelFileName";
            this.labelFileName.Size = new System.Drawing.Size(114, 40);
            this.labelFileName.TabIndex = 9;
            this.labelFileName.Text = "";
            this.labelFileName.Click += new System.EventHandler(this.labelFileName_Click);
            this.labelFileName.Resize += new System.EventHandler(this.labelFileName_Resize);
            // 
            // btnClose
            // btnClose
            // 
            this.btnClose.AdjustColor = false;
            this.btnClose.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.btnClose.BorderColor = System.Drawing.Color.Empty;
            this.btnClose.BorderFlashColor = System.Drawing.Color.Empty;
            this.btnClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClose.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnClose.Font = new System.Drawing.Font("Verdana", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.Font2 = null;
            this.btnClose.ForeColor = System.Drawing.Color.White;
            this.btnClose.ImageIndex = 0;
            this.btnClose.ImageList = this.imageSmall;
            this.btnClose.Location = new System.Drawing.Point(117, 3);
            this.btnClose.MaximumSize = new System.Drawing.Size(30, 30);
            this.btnClose.MinimumSize = new System.Drawing.Size(30, 30);
            this.btnClose.Name = "btnClose";
            this.btnClose.RoundCorners = ((Belrilio.Controls.Corners)((Belrilio.Controls.Corners.TopLeft | Belrilio.Controls.Corners.BottomRight)
                        | Belrilio.Controls.Corners.BottomLeft));
            this.btnClose.Size = new System.Drawing.Size(30, 30);
            this.btnClose.Split = false;
            this.btnClose.SplitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btnClose.SplitSize = 30;
            this.btnClose.SplitText = null;
            this.btnClose.TabIndex = 7;
            this.btnClose.Text2 = null;
            this.btnClose.TextFlashColor = System.Drawing.Color.Empty;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // imageSmall
            // imageSmall
            // 
            this.imageSmall.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageSmall.ImageStream")));
            this.imageSmall.TransparentColor = System.Drawing.Color.Transparent;
            this.imageSmall.Images.SetKeyName(0, "Delete.png");
            // 
            // belrilioSquare1
            // belrilioSquare1
            // 
            this.belrilioSquare1.BackColor = System.Drawing.Color.Silver;
            this.belrilioSquare1.BorderColor = System.Drawing.Color.LightSlateGray;
            this.belrilioSquare1.Controls.Add(this.labelFileName);
            this.belrilioSquare1.Controls.Add(this.btnClose);
            this.belrilioSquare1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.belrilioSquare1.Location = new System.Drawing.Point(0, 0);
            this.belrilioSquare1.Margin = new System.Windows.Forms.Padding(0);
            this.belrilioSquare1.Name = "belrilioSquare1";
            this.belrilioSquare1.Padding = new System.Windows.Forms.Padding(3);
            this.belrilioSquare1.RoundCorners = Belrilio.Controls.Corners.BottomLeft;
            this.belrilioSquare1.Size = new System.Drawing.Size(150, 55);
            this.belrilioSquare1.TabIndex = 10;
            // 
            // FileHeader
            // FileHeader
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.belrilioSquare1);
            this.Name = "FileHeader";
            this.Size = new System.Drawing.Size(150, 55);
            this.Layout += new System.Windows.Forms.LayoutEventHandler(this.FileHeader_Layout);
            this.belrilioSquare1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
	}
}
