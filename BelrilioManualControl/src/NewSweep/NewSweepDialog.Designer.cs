namespace Belrilio.ManualControl.NewSweep
{
    partial class NewSweepDialog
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
            this.sweepTypes = new Belrilio.ManualControl.NewSweep.SweepTypeControl();
            this.btnOK = new Belrilio.Controls.BelrilioButton();
            this.btnCancel = new Belrilio.Controls.BelrilioButton();
            this.SuspendLayout();
            // 
            // sweepTypes
            // 
            this.sweepTypes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.sweepTypes.Location = new System.Drawing.Point(8, 8);
            this.sweepTypes.MinimumSize = new System.Drawing.Size(350, 300);
            this.sweepTypes.Name = "sweepTypes";
            this.sweepTypes.ParentSequence = null;
            this.sweepTypes.Size = new System.Drawing.Size(854, 508);
            this.sweepTypes.TabIndex = 0;
            this.sweepTypes.QuickTestClicked += new System.EventHandler<Belrilio.ManualControl.NewSweep.SweepTypeControl.QuickTestClickedEventArgs>(this.OnQuickTestClicked);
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
            this.btnOK.Location = new System.Drawing.Point(706, 522);
            this.btnOK.Name = "btnOK";
            this.btnOK.RoundCorners = Belrilio.Controls.Corners.TopLeft | Belrilio.Controls.Corners.TopRight | Belrilio.Controls.Corners.BottomLeft | Belrilio.Controls.Corners.BottomRight;
            this.btnOK.Size = new System.Drawing.Size(75, 38);
            this.btnOK.Split = false;
            this.btnOK.SplitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btnOK.SplitSize = 30;
            this.btnOK.SplitText = null;
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "Create";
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
            this.btnCancel.Location = new System.Drawing.Point(787, 522);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.RoundCorners = Belrilio.Controls.Corners.TopLeft | Belrilio.Controls.Corners.TopRight | Belrilio.Controls.Corners.BottomLeft | Belrilio.Controls.Corners.BottomRight;
            this.btnCancel.Size = new System.Drawing.Size(75, 38);
            this.btnCancel.Split = false;
            this.btnCancel.SplitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btnCancel.SplitSize = 30;
            this.btnCancel.SplitText = null;
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Text2 = null;
            this.btnCancel.TextFlashColor = System.Drawing.Color.Empty;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // NewSweepDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(874, 572);
            this.Controls.Add(this.sweepTypes);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(680, 540);
            this.Name = "NewSweepDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "New Test";
            this.ResumeLayout(false);

        }

        #endregion

        public Belrilio300.DataTypes.Sequence Sequence { get; set; }

        private Belrilio.Controls.BelrilioButton btnOK;
        private Belrilio.Controls.BelrilioButton btnCancel;
        private Belrilio.ManualControl.NewSweep.SweepTypeControl sweepTypes;
    }
}
