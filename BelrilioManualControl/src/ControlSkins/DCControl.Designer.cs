namespace Belrilio.ManualControl.ControlSkins {
    partial class DCControl {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.graphControl2 = new GraphClr.GraphControl();
            this.belrilioSquare1 = new Belrilio.Controls.BelrilioSquare(this.components);
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.checkBoxIpol = new Belrilio.Controls.BelrilioCheckBox();
            this.checkBoxPDC = new Belrilio.Controls.BelrilioCheckBox();
            this.checkBoxR = new Belrilio.Controls.BelrilioCheckBox();
            this.belrilioSquare2 = new Belrilio.Controls.BelrilioSquare(this.components);
            this.dcChannelControl1 = new DCChannelControl();
            this.belrilioSquare1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.belrilioSquare2.SuspendLayout();
            this.SuspendLayout();
            // 
            // graphControl2
            // 
            this.graphControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.graphControl2.Location = new System.Drawing.Point(0, 0);
            this.graphControl2.Margin = new System.Windows.Forms.Padding(4);
            this.graphControl2.Name = "graphControl2";
            this.graphControl2.Size = new System.Drawing.Size(848, 364);
            this.graphControl2.TabIndex = 43;
            // 
            // belrilioSquare1
            // 
            this.belrilioSquare1.BorderColor = System.Drawing.Color.Black;
            this.belrilioSquare1.Controls.Add(this.tableLayoutPanel1);
            this.belrilioSquare1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.belrilioSquare1.Location = new System.Drawing.Point(0, 364);
            this.belrilioSquare1.Name = "belrilioSquare1";
            this.belrilioSquare1.Padding = new System.Windows.Forms.Padding(3);
            this.belrilioSquare1.RoundCorners = ((Belrilio.Controls.Corners)((((Belrilio.Controls.Corners.TopLeft | Belrilio.Controls.Corners.TopRight) 
            | Belrilio.Controls.Corners.BottomLeft) 
            | Belrilio.Controls.Corners.BottomRight)));
            this.belrilioSquare1.Size = new System.Drawing.Size(848, 50);
            this.belrilioSquare1.TabIndex = 46;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.Controls.Add(this.checkBoxIpol, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.checkBoxPDC, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.checkBoxR, 2, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(842, 44);
            this.tableLayoutPanel1.TabIndex = 19;
            // 
            // checkBoxIpol
            // 
            this.checkBoxIpol.Checked = true;
            this.checkBoxIpol.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxIpol.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBoxIpol.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.checkBoxIpol.ImageMargin = new System.Windows.Forms.Padding(0);
            this.checkBoxIpol.Location = new System.Drawing.Point(3, 3);
            this.checkBoxIpol.Name = "checkBoxIpol";
            this.checkBoxIpol.RoundedCorners = true;
            this.checkBoxIpol.Size = new System.Drawing.Size(274, 38);
            this.checkBoxIpol.TabIndex = 17;
            this.checkBoxIpol.Text = "Polarisation Current (I pol)";
            this.checkBoxIpol.Click += new System.EventHandler(this.checkBoxIpol_Click);
            // 
            // checkBoxPDC
            // 
            this.checkBoxPDC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBoxPDC.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.checkBoxPDC.ImageMargin = new System.Windows.Forms.Padding(0);
            this.checkBoxPDC.Location = new System.Drawing.Point(283, 3);
            this.checkBoxPDC.Name = "checkBoxPDC";
            this.checkBoxPDC.RoundedCorners = true;
            this.checkBoxPDC.Size = new System.Drawing.Size(274, 38);
            this.checkBoxPDC.TabIndex = 18;
            this.checkBoxPDC.Text = "Depolarisation Current (I depol)";
            this.checkBoxPDC.Click += new System.EventHandler(this.checkBoxPDC_Click);
            // 
            // checkBoxR
            // 
            this.checkBoxR.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBoxR.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.checkBoxR.ImageMargin = new System.Windows.Forms.Padding(0);
            this.checkBoxR.Location = new System.Drawing.Point(563, 3);
            this.checkBoxR.Name = "checkBoxR";
            this.checkBoxR.RoundedCorners = true;
            this.checkBoxR.Size = new System.Drawing.Size(276, 38);
            this.checkBoxR.TabIndex = 16;
            this.checkBoxR.Text = "Insulation Resistance (IR)";
            this.checkBoxR.Click += new System.EventHandler(this.checkBoxR_Click);
            // 
            // belrilioSquare2
            // 
            this.belrilioSquare2.BorderColor = System.Drawing.Color.Black;
            this.belrilioSquare2.Controls.Add(this.dcChannelControl1);
            this.belrilioSquare2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.belrilioSquare2.Location = new System.Drawing.Point(0, 414);
            this.belrilioSquare2.Name = "belrilioSquare2";
            this.belrilioSquare2.Padding = new System.Windows.Forms.Padding(3);
            this.belrilioSquare2.RoundCorners = ((Belrilio.Controls.Corners)((((Belrilio.Controls.Corners.TopLeft | Belrilio.Controls.Corners.TopRight) 
            | Belrilio.Controls.Corners.BottomLeft) 
            | Belrilio.Controls.Corners.BottomRight)));
            this.belrilioSquare2.Size = new System.Drawing.Size(848, 150);
            this.belrilioSquare2.TabIndex = 46;
            // 
            // dcChannelControl1
            // 
            this.dcChannelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dcChannelControl1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.dcChannelControl1.Location = new System.Drawing.Point(3, 3);
            this.dcChannelControl1.Name = "dcChannelControl1";
            this.dcChannelControl1.Size = new System.Drawing.Size(842, 144);
            this.dcChannelControl1.SweepChild = null;
            this.dcChannelControl1.TabIndex = 0;
            // 
            // DCControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.graphControl2);
            this.Controls.Add(this.belrilioSquare1);
            this.Controls.Add(this.belrilioSquare2);
            this.Name = "DCControl";
            this.Size = new System.Drawing.Size(848, 564);
            this.belrilioSquare1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.belrilioSquare2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private GraphClr.GraphControl graphControl2;
        private Belrilio.Controls.BelrilioSquare belrilioSquare1;
        private Belrilio.Controls.BelrilioSquare belrilioSquare2;
        private DCChannelControl dcChannelControl1;
        private Belrilio.Controls.BelrilioCheckBox checkBoxR;
        private Belrilio.Controls.BelrilioCheckBox checkBoxIpol;
        private Belrilio.Controls.BelrilioCheckBox checkBoxPDC;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    }
}
