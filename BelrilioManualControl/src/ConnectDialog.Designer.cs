namespace Belrilio.ManualControl {
    partial class ConnectDialog {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.textMediaAddress = new System.Windows.Forms.TextBox();
            this.belrilioLayoutPanel1 = new Belrilio.Controls.BelrilioLayoutPanel();
            this.belrilioLabel1 = new Belrilio.Controls.BelrilioLabel();
            this.btnCancel = new Belrilio.Controls.BelrilioButton();
            this.btnOK = new Belrilio.Controls.BelrilioButton();
            this.belrilioLabel2 = new Belrilio.Controls.BelrilioLabel();
            this.belrilioSquare1 = new Belrilio.Controls.BelrilioSquare(this.components);
            this.belrilioSquare1.SuspendLayout();
            this.SuspendLayout();
            // 
            // textMediaAddress
            // 
            this.textMediaAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.textMediaAddress.Location = new System.Drawing.Point(13, 235);
            this.textMediaAddress.Name = "textMediaAddress";
            this.textMediaAddress.Size = new System.Drawing.Size(446, 26);
            this.textMediaAddress.TabIndex = 10;
            this.textMediaAddress.TextChanged += new System.EventHandler(this.textMediaAddress_TextChanged);
            // 
            // belrilioLayoutPanel1
            // 
            this.belrilioLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.belrilioLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            this.belrilioLayoutPanel1.Name = "belrilioLayoutPanel1";
            this.belrilioLayoutPanel1.Scrollable = true;
            this.belrilioLayoutPanel1.Size = new System.Drawing.Size(441, 151);
            this.belrilioLayoutPanel1.TabIndex = 16;
            // 
            // belrilioLabel1
            // 
            this.belrilioLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.91842F);
            this.belrilioLabel1.Location = new System.Drawing.Point(12, 9);
            this.belrilioLabel1.MaxFontScaleSize = 100F;
            this.belrilioLabel1.MinFontScaleSize = 0F;
            this.belrilioLabel1.Name = "belrilioLabel1";
            this.belrilioLabel1.OptimalFontSize = 15F;
            this.belrilioLabel1.Size = new System.Drawing.Size(441, 25);
            this.belrilioLabel1.TabIndex = 17;
            this.belrilioLabel1.Text = "Select the unit you want to connect to:";
            // 
            // btnCancel
            // 
            this.btnCancel.AdjustColor = false;
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(111)))), ((int)(((byte)(111)))));
            this.btnCancel.BorderColor = System.Drawing.Color.Empty;
            this.btnCancel.BorderFlashColor = System.Drawing.Color.Empty;
            this.btnCancel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnCancel.Font2 = null;
            this.btnCancel.Location = new System.Drawing.Point(384, 267);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.RoundCorners = Belrilio.Controls.Corners.TopLeft | Belrilio.Controls.Corners.TopRight | Belrilio.Controls.Corners.BottomLeft | Belrilio.Controls.Corners.BottomRight;
            this.btnCancel.Size = new System.Drawing.Size(75, 38);
            this.btnCancel.Split = false;
            this.btnCancel.SplitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btnCancel.SplitSize = 30;
            this.btnCancel.SplitText = null;
            this.btnCancel.TabIndex = 18;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Text2 = null;
            this.btnCancel.TextFlashColor = System.Drawing.Color.Empty;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.AdjustColor = false;
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(222)))), ((int)(((byte)(88)))));
            this.btnOK.BorderColor = System.Drawing.Color.Empty;
            this.btnOK.BorderFlashColor = System.Drawing.Color.Empty;
            this.btnOK.Enabled = false;
            this.btnOK.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnOK.Font2 = null;
            this.btnOK.Location = new System.Drawing.Point(303, 267);
            this.btnOK.Name = "btnOK";
            this.btnOK.RoundCorners = Belrilio.Controls.Corners.TopLeft | Belrilio.Controls.Corners.TopRight | Belrilio.Controls.Corners.BottomLeft | Belrilio.Controls.Corners.BottomRight;
            this.btnOK.Size = new System.Drawing.Size(75, 38);
            this.btnOK.Split = false;
            this.btnOK.SplitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btnOK.SplitSize = 30;
            this.btnOK.SplitText = null;
            this.btnOK.TabIndex = 19;
            this.btnOK.Text = "Connect";
            this.btnOK.Text2 = null;
            this.btnOK.TextFlashColor = System.Drawing.Color.Empty;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // belrilioLabel2
            // 
            this.belrilioLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 13.45253F);
            this.belrilioLabel2.Location = new System.Drawing.Point(9, 209);
            this.belrilioLabel2.MaxFontScaleSize = 100F;
            this.belrilioLabel2.MinFontScaleSize = 0F;
            this.belrilioLabel2.Name = "belrilioLabel2";
            this.belrilioLabel2.OptimalFontSize = 12F;
            this.belrilioLabel2.Size = new System.Drawing.Size(450, 23);
            this.belrilioLabel2.TabIndex = 20;
            this.belrilioLabel2.Text = "Enter the address/port (ex. IP: 192.168.0.99 or COM4)";
            // 
            // belrilioSquare1
            // 
            this.belrilioSquare1.BorderColor = System.Drawing.Color.Black;
            this.belrilioSquare1.Controls.Add(this.belrilioLayoutPanel1);
            this.belrilioSquare1.Location = new System.Drawing.Point(12, 37);
            this.belrilioSquare1.Name = "belrilioSquare1";
            this.belrilioSquare1.Padding = new System.Windows.Forms.Padding(3);
            this.belrilioSquare1.RoundCorners = Belrilio.Controls.Corners.TopLeft | Belrilio.Controls.Corners.TopRight | Belrilio.Controls.Corners.BottomLeft | Belrilio.Controls.Corners.BottomRight;
            this.belrilioSquare1.Size = new System.Drawing.Size(447, 157);
            this.belrilioSquare1.TabIndex = 21;
            // 
            // ConnectDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(471, 317);
            this.Controls.Add(this.belrilioSquare1);
            this.Controls.Add(this.belrilioLabel2);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.belrilioLabel1);
            this.Controls.Add(this.textMediaAddress);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConnectDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Searching for BELRILIO Instruments...";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ConnectDialog_FormClosing);
            this.belrilioSquare1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.TextBox textMediaAddress;
        private Belrilio.Controls.BelrilioLayoutPanel belrilioLayoutPanel1;
        private Belrilio.Controls.BelrilioLabel belrilioLabel1;
        private Belrilio.Controls.BelrilioButton btnCancel;
        private Belrilio.Controls.BelrilioButton btnOK;
        private Belrilio.Controls.BelrilioLabel belrilioLabel2;
        private Belrilio.Controls.BelrilioSquare belrilioSquare1;
    }
}
