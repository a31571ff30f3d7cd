/*
 * A three-button menu (open containing folder, send by e-mail, cancel) stacked inside a rounded
 * square that fills the control, with its background taken from the TestBrowser BackColor user
 * setting. It raises no events of its own: FileHeader attaches handlers to the buttons' Click
 * events and closes the popup that hosts this menu.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Jalrera.Settings;

namespace Belrilio.ManualControl.TestBrowser.Browser {
    /// <summary>
    /// Popup for file actions (email, etc.)
    /// </summary>
    public class FileActionMenuPopup : System.Windows.Forms.UserControl {
        private System.ComponentModel.IContainer components;
        private Belrilio.Controls.BelrilioSquare belrilioSquare1;
        /// <summary>
        /// Buttons are internal so FileHeader can attach its own Click handlers; this control
        /// raises no events itself.
        /// </summary>
        internal Belrilio.Controls.BelrilioButton btnOpenFolder;
        internal Belrilio.Controls.BelrilioButton btnCancel;
        internal Belrilio.Controls.BelrilioButton btnSendEmail;

        public FileActionMenuPopup() {
            InitializeComponent();
            // Runs after InitializeComponent, once the buttons exist with their designer texts.
            Translate.TranslateControls(this);
            // Same setting and Silver default as FileHeader, so the popup matches the header
            // background.
            this.BackColor = Color.FromName(
                SettingsManager.UserSettings.Get("TestBrowser", "BackColor", Color.Silver.Name)
            );
        }


        protected override void Dispose(bool disposing) {
            // The container is disposed only on explicit disposal; the finalizer path runs just
            // the base cleanup.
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
            this.belrilioSquare1 = new Belrilio.Controls.BelrilioSquare(this.components);
            this.btnCancel = new Belrilio.Controls.BelrilioButton();
            this.btnSendEmail = new Belrilio.Controls.BelrilioButton();
            this.btnOpenFolder = new Belrilio.Controls.BelrilioButton();
            this.belrilioSquare1.SuspendLayout();
            this.SuspendLayout();
            // 
            // belrilioSquare1
            // belrilioSquare1
            // 
            this.belrilioSquare1.BorderColor = System.Drawing.Color.Black;
            this.belrilioSquare1.Controls.Add(this.btnCancel);
            this.belrilioSquare1.Controls.Add(this.btnSendEmail);
            this.belrilioSquare1.Controls.Add(this.btnOpenFolder);
            this.belrilioSquare1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.belrilioSquare1.Location = new System.Drawing.Point(0, 0);
            this.belrilioSquare1.Name = "belrilioSquare1";
            this.belrilioSquare1.RoundCorners = ((Belrilio.Controls.Corners)((Belrilio.Controls.Corners.TopLeft | Belrilio.Controls.Corners.BottomRight)
                        | Belrilio.Controls.Corners.BottomLeft));
            this.belrilioSquare1.Size = new System.Drawing.Size(248, 143);
            this.belrilioSquare1.TabIndex = 20;
            // 
            // btnCancel
            // 
            this.btnCancel.AdjustColor = false;
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(111)))), ((int)(((byte)(111)))));
            this.btnCancel.BorderColor = System.Drawing.Color.Black;
            this.btnCancel.BorderFlashColor = System.Drawing.Color.Empty;
            this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnCancel.Font2 = null;
            this.btnCancel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnCancel.Location = new System.Drawing.Point(3, 100);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.RoundCorners = ((Belrilio.Controls.Corners)((Belrilio.Controls.Corners.TopLeft | Belrilio.Controls.Corners.BottomRight)
                        | Belrilio.Controls.Corners.BottomLeft));
            this.btnCancel.Size = new System.Drawing.Size(242, 38);
            this.btnCancel.Split = false;
            this.btnCancel.SplitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btnCancel.SplitSize = 30;
            this.btnCancel.SplitText = null;
            this.btnCancel.TabIndex = 21;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Text2 = null;
            this.btnCancel.TextFlashColor = System.Drawing.Color.Empty;
            // 
            // btnSendEmail
            // 
            this.btnSendEmail.AdjustColor = false;
            this.btnSendEmail.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSendEmail.BackColor = System.Drawing.Color.AliceBlue;
            this.btnSendEmail.BorderColor = System.Drawing.Color.LightSlateGray;
            this.btnSendEmail.BorderFlashColor = System.Drawing.Color.Empty;
            this.btnSendEmail.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSendEmail.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnSendEmail.Font2 = null;
            this.btnSendEmail.ForeColor = System.Drawing.Color.Black;
            this.btnSendEmail.Location = new System.Drawing.Point(3, 47);
            this.btnSendEmail.Name = "btnSendEmail";
            this.btnSendEmail.RoundCorners = ((Belrilio.Controls.Corners)((Belrilio.Controls.Corners.TopLeft | Belrilio.Controls.Corners.BottomRight)
                        | Belrilio.Controls.Corners.BottomLeft));
            this.btnSendEmail.Size = new System.Drawing.Size(242, 38);
            this.btnSendEmail.Split = false;
            this.btnSendEmail.SplitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btnSendEmail.SplitSize = 30;
            this.btnSendEmail.SplitText = null;
            this.btnSendEmail.TabIndex = 20;
            this.btnSendEmail.Text = "Send using e-mail";
            this.btnSendEmail.Text2 = null;
            this.btnSendEmail.TextFlashColor = System.Drawing.Color.Empty;
            // 
            // btnOpenFolder
            // btnOpenFolder
            // 
            this.btnOpenFolder.AdjustColor = false;
            this.btnOpenFolder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOpenFolder.BackColor = System.Drawing.Color.AliceBlue;
            this.btnOpenFolder.BorderColor = System.Drawing.Color.LightSlateGray;
            this.btnOpenFolder.BorderFlashColor = System.Drawing.Color.Empty;
            this.btnOpenFolder.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOpenFolder.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnOpenFolder.Font2 = null;
            this.btnOpenFolder.ForeColor = System.Drawing.Color.Black;
            this.btnOpenFolder.Location = new System.Drawing.Point(3, 3);
            this.btnOpenFolder.Name = "btnOpenFolder";
            this.btnOpenFolder.RoundCorners = ((Belrilio.Controls.Corners)((Belrilio.Controls.Corners.TopLeft | Belrilio.Controls.Corners.BottomRight)
                        | Belrilio.Controls.Corners.BottomLeft));
            this.btnOpenFolder.Size = new System.Drawing.Size(242, 38);
            this.btnOpenFolder.Split = false;
            this.btnOpenFolder.SplitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btnOpenFolder.SplitSize = 30;
            this.btnOpenFolder.SplitText = null;
            this.btnOpenFolder.TabIndex = 19;
            this.btnOpenFolder.Text = "Open Containing Folder";
            this.btnOpenFolder.Text2 = null;
            this.btnOpenFolder.TextFlashColor = System.Drawing.Color.Empty;
            // 
            // FileActionMenuPopup
            // FileActionMenuPopup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.belrilioSquare1);
            this.Name = "FileActionMenuPopup";
            this.Size = new System.Drawing.Size(248, 143);
            this.belrilioSquare1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
