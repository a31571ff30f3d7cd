namespace Belrilio.ManualControl.NewSweep
{
    partial class RemakeSweepDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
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
            this.btnOK = new Belrilio.Controls.BelrilioButton();
            this.btnCancel = new Belrilio.Controls.BelrilioButton();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabRemake = new System.Windows.Forms.TabPage();
            this.belrilioSquare1 = new Belrilio.Controls.BelrilioSquare(this.components);
            this.sweepRemake = new Belrilio.ManualControl.NewSweep.NewSweepControl();
            this.tabOther = new System.Windows.Forms.TabPage();
            this.sweepOther = new Belrilio.ManualControl.NewSweep.SweepTypeControl();
            this.tabControl.SuspendLayout();
            this.tabRemake.SuspendLayout();
            this.belrilioSquare1.SuspendLayout();
            this.tabOther.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.AdjustColor = false;
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(222)))), ((int)(((byte)(88)))));
            this.btnOK.BorderColor = System.Drawing.Color.Empty;
            this.btnOK.BorderFlashColor = System.Drawing.Color.Empty;
            this.btnOK.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOK.Font2 = null;
            this.btnOK.Location = new System.Drawing.Point(496, 452);
            this.btnOK.Name = "btnOK";
            this.btnOK.RoundCorners = Belrilio.Controls.Corners.TopLeft | Belrilio.Controls.Corners.TopRight | Belrilio.Controls.Corners.BottomLeft | Belrilio.Controls.Corners.BottomRight;
            this.btnOK.Size = new System.Drawing.Size(75, 38);
            this.btnOK.Split = false;
            this.btnOK.SplitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btnOK.SplitSize = 30;
            this.btnOK.SplitText = null;
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "Remake";
            this.btnOK.Text2 = null;
            this.btnOK.TextFlashColor = System.Drawing.Color.Empty;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AdjustColor = false;
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(111)))), ((int)(((byte)(111)))));
            this.btnCancel.BorderColor = System.Drawing.Color.Empty;
            this.btnCancel.BorderFlashColor = System.Drawing.Color.Empty;
            this.btnCancel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Font2 = null;
            this.btnCancel.Location = new System.Drawing.Point(577, 452);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.RoundCorners = Belrilio.Controls.Corners.TopLeft | Belrilio.Controls.Corners.TopRight | Belrilio.Controls.Corners.BottomLeft | Belrilio.Controls.Corners.BottomRight;
            this.btnCancel.Size = new System.Drawing.Size(75, 38);
            this.btnCancel.Split = false;
            this.btnCancel.SplitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btnCancel.SplitSize = 30;
            this.btnCancel.SplitText = null;
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Text2 = null;
            this.btnCancel.TextFlashColor = System.Drawing.Color.Empty;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // tabControl
            // 
            this.tabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl.Controls.Add(this.tabRemake);
            this.tabControl.Controls.Add(this.tabOther);
            this.tabControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.tabControl.ItemSize = new System.Drawing.Size(100, 30);
            this.tabControl.Location = new System.Drawing.Point(12, 12);
            this.tabControl.Name = "tabControl";
            this.tabControl.Padding = new System.Drawing.Point(10, 3);
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(640, 434);
            this.tabControl.TabIndex = 5;
            this.tabControl.SelectedIndexChanged += new System.EventHandler(this.tabControl_SelectedIndexChanged);
            // 
            // tabRemake
            // 
            this.tabRemake.BackColor = System.Drawing.SystemColors.Control;
            this.tabRemake.Controls.Add(this.belrilioSquare1);
            this.tabRemake.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.tabRemake.Location = new System.Drawing.Point(4, 34);
            this.tabRemake.Name = "tabRemake";
            this.tabRemake.Padding = new System.Windows.Forms.Padding(3);
            this.tabRemake.Size = new System.Drawing.Size(632, 396);
            this.tabRemake.TabIndex = 0;
            this.tabRemake.Text = "Remake";
            // 
            // belrilioSquare1
            // 
            this.belrilioSquare1.BorderColor = System.Drawing.Color.Black;
            this.belrilioSquare1.Controls.Add(this.sweepRemake);
            this.belrilioSquare1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.belrilioSquare1.Location = new System.Drawing.Point(3, 3);
            this.belrilioSquare1.Name = "belrilioSquare1";
            this.belrilioSquare1.Padding = new System.Windows.Forms.Padding(3);
            this.belrilioSquare1.RoundCorners = Belrilio.Controls.Corners.TopLeft | Belrilio.Controls.Corners.TopRight | Belrilio.Controls.Corners.BottomLeft | Belrilio.Controls.Corners.BottomRight;
            this.belrilioSquare1.Size = new System.Drawing.Size(626, 390);
            this.belrilioSquare1.TabIndex = 1;
            // 
            // sweepRemake
            // 
            this.sweepRemake.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sweepRemake.Location = new System.Drawing.Point(3, 3);
            this.sweepRemake.Name = "sweepRemake";
            this.sweepRemake.ParentSequence = null;
            this.sweepRemake.Size = new System.Drawing.Size(620, 384);
            this.sweepRemake.SweepType = Belrilio300.DataTypes.MeasurementType.TipUp;
            this.sweepRemake.TabIndex = 0;
            this.sweepRemake.TestMode = null;
            this.sweepRemake.TestObject = null;
            // 
            // tabOther
            // 
            this.tabOther.BackColor = System.Drawing.SystemColors.Control;
            this.tabOther.Controls.Add(this.sweepOther);
            this.tabOther.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.tabOther.Location = new System.Drawing.Point(4, 34);
            this.tabOther.Name = "tabOther";
            this.tabOther.Padding = new System.Windows.Forms.Padding(3);
            this.tabOther.Size = new System.Drawing.Size(632, 396);
            this.tabOther.TabIndex = 1;
            this.tabOther.Text = "Other Type";
            // 
            // sweepOther
            // 
            this.sweepOther.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sweepOther.Location = new System.Drawing.Point(3, 3);
            this.sweepOther.MinimumSize = new System.Drawing.Size(350, 300);
            this.sweepOther.Name = "sweepOther";
            this.sweepOther.ParentSequence = null;
            this.sweepOther.Size = new System.Drawing.Size(626, 390);
            this.sweepOther.TabIndex = 0;
            this.sweepOther.QuickTestClicked += new System.EventHandler<Belrilio.ManualControl.NewSweep.SweepTypeControl.QuickTestClickedEventArgs>(this.sweepOther_QuickTestClicked);
            // 
            // RemakeSweepDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(664, 502);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(680, 540);
            this.Name = "RemakeSweepDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Remake Measurement";
            this.tabControl.ResumeLayout(false);
            this.tabRemake.ResumeLayout(false);
            this.belrilioSquare1.ResumeLayout(false);
            this.tabOther.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Belrilio.Controls.BelrilioButton btnOK;
        private Belrilio.Controls.BelrilioButton btnCancel;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabRemake;
        private System.Windows.Forms.TabPage tabOther;
        private SweepTypeControl sweepOther;
        private NewSweepControl sweepRemake;
        private Belrilio.Controls.BelrilioSquare belrilioSquare1;
    }
}
