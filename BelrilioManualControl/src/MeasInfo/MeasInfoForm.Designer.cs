namespace Belrilio.ManualControl.MeasInfo
{
    partial class MeasInfoForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MeasInfoForm));
            this.scope = new Belrilio.Oscilloscope.Scope(this.components);
            this.belrilioSquare1 = new Belrilio.Controls.BelrilioSquare(this.components);
            this.belrilioLayoutPanel1 = new Belrilio.Controls.BelrilioLayoutPanel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.labelFB1 = new System.Windows.Forms.Label();
            this.labelFB2 = new System.Windows.Forms.Label();
            this.labelRemain = new System.Windows.Forms.Label();
            this.labelU0 = new System.Windows.Forms.Label();
            this.labelU2 = new System.Windows.Forms.Label();
            this.labelI1 = new System.Windows.Forms.Label();
            this.labelI3 = new System.Windows.Forms.Label();
            this.labelTotal = new System.Windows.Forms.Label();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.belrilioSquare1.SuspendLayout();
            this.belrilioLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // scope
            // 
            this.scope.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scope.Location = new System.Drawing.Point(0, 0);
            this.scope.Name = "scope";
            this.scope.ShowZero = true;
            this.scope.Size = new System.Drawing.Size(413, 256);
            this.scope.TabIndex = 0;
            this.scope.Trace0Gain = 1D;
            this.scope.Trace1Gain = 1D;
            this.scope.Trace2Gain = 1D;
            // 
            // belrilioSquare1
            // 
            this.belrilioSquare1.BorderColor = System.Drawing.Color.Black;
            this.belrilioSquare1.Controls.Add(this.belrilioLayoutPanel1);
            this.belrilioSquare1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.belrilioSquare1.Location = new System.Drawing.Point(0, 0);
            this.belrilioSquare1.Name = "belrilioSquare1";
            this.belrilioSquare1.Padding = new System.Windows.Forms.Padding(3);
            this.belrilioSquare1.RoundCorners = ((Belrilio.Controls.Corners)((((Belrilio.Controls.Corners.TopLeft | Belrilio.Controls.Corners.TopRight) 
            | Belrilio.Controls.Corners.BottomLeft) 
            | Belrilio.Controls.Corners.BottomRight)));
            this.belrilioSquare1.Size = new System.Drawing.Size(413, 100);
            this.belrilioSquare1.TabIndex = 1;
            // 
            // belrilioLayoutPanel1
            // 
            this.belrilioLayoutPanel1.Controls.Add(this.tableLayoutPanel1);
            this.belrilioLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.belrilioLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            this.belrilioLayoutPanel1.Name = "belrilioLayoutPanel1";
            this.belrilioLayoutPanel1.Scrollable = true;
            this.belrilioLayoutPanel1.Size = new System.Drawing.Size(407, 94);
            this.belrilioLayoutPanel1.TabIndex = 0;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.labelFB1, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.labelFB2, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.labelRemain, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelU0, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelU2, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelI1, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelI3, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelTotal, 1, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(401, 82);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // labelFB1
            // 
            this.labelFB1.AutoSize = true;
            this.labelFB1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.labelFB1.Location = new System.Drawing.Point(3, 60);
            this.labelFB1.Name = "labelFB1";
            this.labelFB1.Size = new System.Drawing.Size(24, 20);
            this.labelFB1.TabIndex = 4;
            this.labelFB1.Text = "---";
            // 
            // labelFB2
            // 
            this.labelFB2.AutoSize = true;
            this.labelFB2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.labelFB2.Location = new System.Drawing.Point(203, 60);
            this.labelFB2.Name = "labelFB2";
            this.labelFB2.Size = new System.Drawing.Size(24, 20);
            this.labelFB2.TabIndex = 3;
            this.labelFB2.Text = "---";
            // 
            // labelRemain
            // 
            this.labelRemain.AutoSize = true;
            this.labelRemain.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.labelRemain.Location = new System.Drawing.Point(3, 0);
            this.labelRemain.Name = "labelRemain";
            this.labelRemain.Size = new System.Drawing.Size(24, 20);
            this.labelRemain.TabIndex = 0;
            this.labelRemain.Text = "---";
            // 
            // labelU0
            // 
            this.labelU0.AutoSize = true;
            this.labelU0.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.labelU0.Location = new System.Drawing.Point(3, 20);
            this.labelU0.Name = "labelU0";
            this.labelU0.Size = new System.Drawing.Size(24, 20);
            this.labelU0.TabIndex = 1;
            this.labelU0.Text = "---";
            // 
            // labelU2
            // 
            this.labelU2.AutoSize = true;
            this.labelU2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.labelU2.Location = new System.Drawing.Point(203, 20);
            this.labelU2.Name = "labelU2";
            this.labelU2.Size = new System.Drawing.Size(24, 20);
            this.labelU2.TabIndex = 2;
            this.labelU2.Text = "---";
            // 
            // labelI1
            // 
            this.labelI1.AutoSize = true;
            this.labelI1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.labelI1.Location = new System.Drawing.Point(3, 40);
            this.labelI1.Name = "labelI1";
            this.labelI1.Size = new System.Drawing.Size(24, 20);
            this.labelI1.TabIndex = 1;
            this.labelI1.Text = "---";
            // 
            // labelI3
            // 
            this.labelI3.AutoSize = true;
            this.labelI3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.labelI3.Location = new System.Drawing.Point(203, 40);
            this.labelI3.Name = "labelI3";
            this.labelI3.Size = new System.Drawing.Size(24, 20);
            this.labelI3.TabIndex = 2;
            this.labelI3.Text = "---";
            // 
            // labelTotal
            // 
            this.labelTotal.AutoSize = true;
            this.labelTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.labelTotal.Location = new System.Drawing.Point(203, 0);
            this.labelTotal.Name = "labelTotal";
            this.labelTotal.Size = new System.Drawing.Size(24, 20);
            this.labelTotal.TabIndex = 0;
            this.labelTotal.Text = "---";
            // 
            // splitContainer1
            // 
            this.splitContainer1.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.scope);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.BackColor = System.Drawing.SystemColors.Control;
            this.splitContainer1.Panel2.Controls.Add(this.belrilioSquare1);
            this.splitContainer1.Size = new System.Drawing.Size(413, 360);
            this.splitContainer1.SplitterDistance = 256;
            this.splitContainer1.TabIndex = 2;
            this.splitContainer1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.splitter_MouseDown);
            this.splitContainer1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.splitter_MouseMove);
            this.splitContainer1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.splitter_MouseUp);
            // 
            // MeasInfoForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(413, 360);
            this.Controls.Add(this.splitContainer1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MeasInfoForm";
            this.Text = "Measurement Info";
            this.belrilioSquare1.ResumeLayout(false);
            this.belrilioLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Belrilio.Oscilloscope.Scope scope;
        private Belrilio.Controls.BelrilioSquare belrilioSquare1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private Belrilio.Controls.BelrilioLayoutPanel belrilioLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label labelRemain;
        private System.Windows.Forms.Label labelU0;
        private System.Windows.Forms.Label labelU2;
        private System.Windows.Forms.Label labelI1;
        private System.Windows.Forms.Label labelI3;
        private System.Windows.Forms.Label labelTotal;
        private System.Windows.Forms.Label labelFB1;
        private System.Windows.Forms.Label labelFB2;
    }
}
