namespace Belrilio.ManualControl
{
    partial class ReportSettingsDialog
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
            this.pictureBoxLogo = new System.Windows.Forms.PictureBox();
            this.textBoxLogo = new System.Windows.Forms.TextBox();
            this.comboPaperSize = new Belrilio.Controls.BelrilioComboBox();
            this.labelPaperSize = new System.Windows.Forms.Label();
            this.btnOK = new Belrilio.Controls.BelrilioButton();
            this.labelLogo = new System.Windows.Forms.Label();
            this.btnSelectFile = new Belrilio.Controls.BelrilioButton();
            this.btnResetFile = new Belrilio.Controls.BelrilioButton();
            this.btnCancel = new Belrilio.Controls.BelrilioButton();
            this.belrilioLabelGraphs = new Belrilio.Controls.BelrilioLabel();
            this.checkITC1 = new Belrilio.Controls.BelrilioCheckBox();
            this.checkGeneral = new Belrilio.Controls.BelrilioCheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBoxLogo
            // 
            this.pictureBoxLogo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBoxLogo.Location = new System.Drawing.Point(9, 95);
            this.pictureBoxLogo.Name = "pictureBoxLogo";
            this.pictureBoxLogo.Size = new System.Drawing.Size(266, 39);
            this.pictureBoxLogo.TabIndex = 0;
            this.pictureBoxLogo.TabStop = false;
            this.pictureBoxLogo.Click += new System.EventHandler(this.pictureBoxLogo_Click);
            // 
            // textBoxLogo
            // 
            this.textBoxLogo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxLogo.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.textBoxLogo.Location = new System.Drawing.Point(9, 140);
            this.textBoxLogo.Name = "textBoxLogo";
            this.textBoxLogo.ReadOnly = true;
            this.textBoxLogo.Size = new System.Drawing.Size(263, 26);
            this.textBoxLogo.TabIndex = 1;
            // 
            // comboPaperSize
            // 
            this.comboPaperSize.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboPaperSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPaperSize.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.comboPaperSize.FormattingEnabled = true;
            this.comboPaperSize.Items.AddRange(new object[] {
            "A4",
            "Letter",
            "Legal"});
            this.comboPaperSize.Location = new System.Drawing.Point(12, 31);
            this.comboPaperSize.Name = "comboPaperSize";
            this.comboPaperSize.Size = new System.Drawing.Size(263, 28);
            this.comboPaperSize.TabIndex = 2;
            // 
            // labelPaperSize
            // 
            this.labelPaperSize.AutoSize = true;
            this.labelPaperSize.Location = new System.Drawing.Point(12, 9);
            this.labelPaperSize.Name = "labelPaperSize";
            this.labelPaperSize.Size = new System.Drawing.Size(56, 13);
            this.labelPaperSize.TabIndex = 3;
            this.labelPaperSize.Text = "Paper size";
            // 
            // btnOK
            // 
            this.btnOK.AdjustColor = false;
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(222)))), ((int)(((byte)(88)))));
            this.btnOK.BorderColor = System.Drawing.Color.Black;
            this.btnOK.BorderFlashColor = System.Drawing.Color.Empty;
            this.btnOK.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOK.Font2 = null;
            this.btnOK.Location = new System.Drawing.Point(2, 318);
            this.btnOK.Name = "btnOK";
            this.btnOK.RoundCorners = Belrilio.Controls.Corners.All;
            this.btnOK.Size = new System.Drawing.Size(130, 38);
            this.btnOK.Split = false;
            this.btnOK.SplitFont = null;
            this.btnOK.SplitSize = 30;
            this.btnOK.SplitText = null;
            this.btnOK.TabIndex = 10;
            this.btnOK.Text = "OK";
            this.btnOK.Text2 = null;
            this.btnOK.TextFlashColor = System.Drawing.Color.Empty;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // labelLogo
            // 
            this.labelLogo.AutoSize = true;
            this.labelLogo.Location = new System.Drawing.Point(9, 73);
            this.labelLogo.Name = "labelLogo";
            this.labelLogo.Size = new System.Drawing.Size(51, 13);
            this.labelLogo.TabIndex = 11;
            this.labelLogo.Text = "Logotype";
            // 
            // btnSelectFile
            // 
            this.btnSelectFile.AdjustColor = false;
            this.btnSelectFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSelectFile.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(222)))), ((int)(((byte)(88)))));
            this.btnSelectFile.BorderColor = System.Drawing.Color.Black;
            this.btnSelectFile.BorderFlashColor = System.Drawing.Color.Empty;
            this.btnSelectFile.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSelectFile.Font2 = null;
            this.btnSelectFile.Location = new System.Drawing.Point(145, 172);
            this.btnSelectFile.Name = "btnSelectFile";
            this.btnSelectFile.RoundCorners = Belrilio.Controls.Corners.All;
            this.btnSelectFile.Size = new System.Drawing.Size(124, 38);
            this.btnSelectFile.Split = false;
            this.btnSelectFile.SplitFont = null;
            this.btnSelectFile.SplitSize = 30;
            this.btnSelectFile.SplitText = null;
            this.btnSelectFile.TabIndex = 12;
            this.btnSelectFile.Text = "Select file";
            this.btnSelectFile.Text2 = null;
            this.btnSelectFile.TextFlashColor = System.Drawing.Color.Empty;
            this.btnSelectFile.Click += new System.EventHandler(this.btnSelectFile_Click);
            // 
            // btnResetFile
            // 
            this.btnResetFile.AdjustColor = false;
            this.btnResetFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnResetFile.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(222)))), ((int)(((byte)(88)))));
            this.btnResetFile.BorderColor = System.Drawing.Color.Black;
            this.btnResetFile.BorderFlashColor = System.Drawing.Color.Empty;
            this.btnResetFile.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnResetFile.Font2 = null;
            this.btnResetFile.Location = new System.Drawing.Point(9, 172);
            this.btnResetFile.Name = "btnResetFile";
            this.btnResetFile.RoundCorners = Belrilio.Controls.Corners.All;
            this.btnResetFile.Size = new System.Drawing.Size(133, 38);
            this.btnResetFile.Split = false;
            this.btnResetFile.SplitFont = null;
            this.btnResetFile.SplitSize = 30;
            this.btnResetFile.SplitText = null;
            this.btnResetFile.TabIndex = 13;
            this.btnResetFile.Text = "Default file";
            this.btnResetFile.Text2 = null;
            this.btnResetFile.TextFlashColor = System.Drawing.Color.Empty;
            this.btnResetFile.Click += new System.EventHandler(this.btnResetFile_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AdjustColor = false;
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(111)))), ((int)(((byte)(111)))));
            this.btnCancel.BorderColor = System.Drawing.Color.Black;
            this.btnCancel.BorderFlashColor = System.Drawing.Color.Empty;
            this.btnCancel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Font2 = null;
            this.btnCancel.Location = new System.Drawing.Point(145, 318);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.RoundCorners = Belrilio.Controls.Corners.All;
            this.btnCancel.Size = new System.Drawing.Size(127, 38);
            this.btnCancel.Split = false;
            this.btnCancel.SplitFont = null;
            this.btnCancel.SplitSize = 30;
            this.btnCancel.SplitText = null;
            this.btnCancel.TabIndex = 14;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Text2 = null;
            this.btnCancel.TextFlashColor = System.Drawing.Color.Empty;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // belrilioLabelGraphs
            // 
            this.belrilioLabelGraphs.AutoSize = true;
            this.belrilioLabelGraphs.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.04392F);
            this.belrilioLabelGraphs.Location = new System.Drawing.Point(9, 227);
            this.belrilioLabelGraphs.MaxFontScaleSize = 100F;
            this.belrilioLabelGraphs.MinFontScaleSize = 0F;
            this.belrilioLabelGraphs.Name = "belrilioLabelGraphs";
            this.belrilioLabelGraphs.OptimalFontSize = 10F;
            this.belrilioLabelGraphs.Size = new System.Drawing.Size(172, 17);
            this.belrilioLabelGraphs.TabIndex = 16;
            this.belrilioLabelGraphs.Text = "Summary graphs to include";
            // 
            // checkITC1
            // 
            this.checkITC1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.checkITC1.Checked = true;
            this.checkITC1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkITC1.ImageMargin = new System.Windows.Forms.Padding(0);
            this.checkITC1.Location = new System.Drawing.Point(9, 282);
            this.checkITC1.Name = "checkITC1";
            this.checkITC1.Size = new System.Drawing.Size(246, 23);
            this.checkITC1.TabIndex = 0;
            this.checkITC1.Text = "ITC1 summary graph";
            // 
            // checkGeneral
            // 
            this.checkGeneral.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.checkGeneral.Checked = true;
            this.checkGeneral.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkGeneral.ImageMargin = new System.Windows.Forms.Padding(0);
            this.checkGeneral.Location = new System.Drawing.Point(9, 253);
            this.checkGeneral.Name = "checkGeneral";
            this.checkGeneral.Size = new System.Drawing.Size(246, 23);
            this.checkGeneral.TabIndex = 3;
            this.checkGeneral.Text = "Summary graph";
            // 
            // ReportSettingsDialog
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(286, 368);
            this.Controls.Add(this.checkGeneral);
            this.Controls.Add(this.belrilioLabelGraphs);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.checkITC1);
            this.Controls.Add(this.btnResetFile);
            this.Controls.Add(this.btnSelectFile);
            this.Controls.Add(this.labelLogo);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.labelPaperSize);
            this.Controls.Add(this.comboPaperSize);
            this.Controls.Add(this.textBoxLogo);
            this.Controls.Add(this.pictureBoxLogo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MinimizeBox = false;
            this.Name = "ReportSettingsDialog";
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "Report Settings";
            this.Load += new System.EventHandler(this.ReportSettingsDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox pictureBoxLogo;
        private System.Windows.Forms.TextBox textBoxLogo;
        private Belrilio.Controls.BelrilioComboBox comboPaperSize;
        private System.Windows.Forms.Label labelPaperSize;
        private Belrilio.Controls.BelrilioButton btnOK;
        private System.Windows.Forms.Label labelLogo;
        private Belrilio.Controls.BelrilioButton btnSelectFile;
        private Belrilio.Controls.BelrilioButton btnResetFile;
        private Belrilio.Controls.BelrilioButton btnCancel;
        private Belrilio.Controls.BelrilioLabel belrilioLabelGraphs;
        private Belrilio.Controls.BelrilioCheckBox checkITC1;
        private Belrilio.Controls.BelrilioCheckBox checkGeneral;
    }
}
