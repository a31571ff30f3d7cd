namespace Belrilio.ManualControl.Settings.Measurement
{
    partial class DFRFrequencySettings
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.expanderContainer1 = new Belrilio.Controls.ExpanderContainer();
            this.multiPanel1 = new Belrilio.Controls.MultiPanel();
            this.pageEditable = new Belrilio.Controls.MultiPanelPage();
            this.radioSingleFreq = new Belrilio.Controls.BelrilioRadioButton();
            this.radioMultiFreq = new Belrilio.Controls.BelrilioRadioButton();
            this.tableLayoutPanelDFR = new System.Windows.Forms.TableLayoutPanel();
            this.labelFreqs = new Belrilio.Controls.BelrilioLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.textSingleFreq = new System.Windows.Forms.TextBox();
            this.textMultiFreq = new System.Windows.Forms.TextBox();
            this.pageMeasured = new Belrilio.Controls.MultiPanelPage();
            this.radioMeasuredSingleFreq = new Belrilio.Controls.BelrilioRadioButton();
            this.radioMeasuredMultiFreq = new Belrilio.Controls.BelrilioRadioButton();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.belrilioLabel1 = new Belrilio.Controls.BelrilioLabel();
            this.textFreq = new System.Windows.Forms.TextBox();
            this.belrilioLabelDFR = new Belrilio.Controls.BelrilioLabel();
            this.expanderContainer1.CollapsablePanel.SuspendLayout();
            this.expanderContainer1.HeaderPanel.SuspendLayout();
            this.expanderContainer1.SuspendLayout();
            this.multiPanel1.SuspendLayout();
            this.pageEditable.SuspendLayout();
            this.tableLayoutPanelDFR.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pageMeasured.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // expanderContainer1
            // 
            this.expanderContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.expanderContainer1.BorderColor = System.Drawing.Color.Black;
            // 
            // expanderContainer1.CollapsablePanel
            // 
            this.expanderContainer1.CollapsablePanel.Controls.Add(this.multiPanel1);
            this.expanderContainer1.CollapsablePanel.Location = new System.Drawing.Point(3, 33);
            this.expanderContainer1.CollapsablePanel.Name = "CollapsablePanel";
            this.expanderContainer1.CollapsablePanel.Size = new System.Drawing.Size(903, 97);
            this.expanderContainer1.CollapsablePanel.TabIndex = 1;
            // 
            // expanderContainer1.HeaderPanel
            // 
            this.expanderContainer1.HeaderPanel.Controls.Add(this.belrilioLabelDFR);
            this.expanderContainer1.HeaderPanel.Location = new System.Drawing.Point(3, 3);
            this.expanderContainer1.HeaderPanel.Name = "HeaderPanel";
            this.expanderContainer1.HeaderPanel.Size = new System.Drawing.Size(903, 30);
            this.expanderContainer1.HeaderPanel.TabIndex = 0;
            this.expanderContainer1.Location = new System.Drawing.Point(0, 0);
            this.expanderContainer1.Name = "expanderContainer1";
            this.expanderContainer1.Padding = new System.Windows.Forms.Padding(3);
            this.expanderContainer1.RoundCorners = Belrilio.Controls.Corners.All;
            this.expanderContainer1.Size = new System.Drawing.Size(909, 133);
            this.expanderContainer1.TabIndex = 28;
            // 
            // multiPanel1
            // 
            this.multiPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.multiPanel1.Controls.Add(this.pageEditable);
            this.multiPanel1.Controls.Add(this.pageMeasured);
            this.multiPanel1.Location = new System.Drawing.Point(0, 3);
            this.multiPanel1.Name = "multiPanel1";
            this.multiPanel1.SelectedPage = this.pageEditable;
            this.multiPanel1.Size = new System.Drawing.Size(903, 94);
            this.multiPanel1.TabIndex = 25;
            // 
            // pageEditable
            // 
            this.pageEditable.Controls.Add(this.radioSingleFreq);
            this.pageEditable.Controls.Add(this.radioMultiFreq);
            this.pageEditable.Controls.Add(this.tableLayoutPanelDFR);
            this.pageEditable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pageEditable.Location = new System.Drawing.Point(0, 0);
            this.pageEditable.Name = "pageEditable";
            this.pageEditable.Size = new System.Drawing.Size(903, 94);
            this.pageEditable.TabIndex = 0;
            this.pageEditable.Text = "";
            // 
            // radioSingleFreq
            // 
            this.radioSingleFreq.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.radioSingleFreq.Checked = true;
            this.radioSingleFreq.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.radioSingleFreq.Location = new System.Drawing.Point(5, 3);
            this.radioSingleFreq.Name = "radioSingleFreq";
            this.radioSingleFreq.Size = new System.Drawing.Size(895, 23);
            this.radioSingleFreq.TabIndex = 23;
            this.radioSingleFreq.Text = "Single frequency measurement";
            this.radioSingleFreq.CheckedChanged += new System.EventHandler(this.radioSingleFreq_CheckedChanged);
            // 
            // radioMultiFreq
            // 
            this.radioMultiFreq.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.radioMultiFreq.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.radioMultiFreq.Location = new System.Drawing.Point(5, 32);
            this.radioMultiFreq.Name = "radioMultiFreq";
            this.radioMultiFreq.Size = new System.Drawing.Size(895, 23);
            this.radioMultiFreq.TabIndex = 24;
            this.radioMultiFreq.Text = "Multi-frequency measurement below 1 Hz";
            this.radioMultiFreq.CheckedChanged += new System.EventHandler(this.radioMultiFreq_CheckedChanged);
            // 
            // tableLayoutPanelDFR
            // 
            this.tableLayoutPanelDFR.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanelDFR.ColumnCount = 2;
            this.tableLayoutPanelDFR.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.tableLayoutPanelDFR.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelDFR.Controls.Add(this.labelFreqs, 0, 0);
            this.tableLayoutPanelDFR.Controls.Add(this.panel1, 1, 0);
            this.tableLayoutPanelDFR.Location = new System.Drawing.Point(5, 61);
            this.tableLayoutPanelDFR.Name = "tableLayoutPanelDFR";
            this.tableLayoutPanelDFR.RowCount = 1;
            this.tableLayoutPanelDFR.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelDFR.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 33F));
            this.tableLayoutPanelDFR.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 33F));
            this.tableLayoutPanelDFR.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 33F));
            this.tableLayoutPanelDFR.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 33F));
            this.tableLayoutPanelDFR.Size = new System.Drawing.Size(898, 33);
            this.tableLayoutPanelDFR.TabIndex = 1;
            // 
            // labelFreqs
            // 
            this.labelFreqs.AutoSize = true;
            this.labelFreqs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelFreqs.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.labelFreqs.Location = new System.Drawing.Point(3, 0);
            this.labelFreqs.MaxFontScaleSize = 12F;
            this.labelFreqs.MinFontScaleSize = 7F;
            this.labelFreqs.Name = "labelFreqs";
            this.labelFreqs.OptimalFontSize = 12F;
            this.labelFreqs.Size = new System.Drawing.Size(104, 33);
            this.labelFreqs.TabIndex = 16;
            this.labelFreqs.Text = "Frequencies:";
            this.labelFreqs.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.textSingleFreq);
            this.panel1.Controls.Add(this.textMultiFreq);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(113, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(782, 27);
            this.panel1.TabIndex = 35;
            // 
            // textSingleFreq
            // 
            this.textSingleFreq.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textSingleFreq.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textSingleFreq.Location = new System.Drawing.Point(0, 0);
            this.textSingleFreq.Name = "textSingleFreq";
            this.textSingleFreq.Size = new System.Drawing.Size(782, 26);
            this.textSingleFreq.TabIndex = 17;
            // 
            // textMultiFreq
            // 
            this.textMultiFreq.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textMultiFreq.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textMultiFreq.Location = new System.Drawing.Point(0, 0);
            this.textMultiFreq.Name = "textMultiFreq";
            this.textMultiFreq.Size = new System.Drawing.Size(782, 26);
            this.textMultiFreq.TabIndex = 19;
            // 
            // pageMeasured
            // 
            this.pageMeasured.Controls.Add(this.radioMeasuredSingleFreq);
            this.pageMeasured.Controls.Add(this.radioMeasuredMultiFreq);
            this.pageMeasured.Controls.Add(this.tableLayoutPanel1);
            this.pageMeasured.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pageMeasured.Location = new System.Drawing.Point(0, 0);
            this.pageMeasured.Name = "pageMeasured";
            this.pageMeasured.Size = new System.Drawing.Size(903, 94);
            this.pageMeasured.TabIndex = 1;
            this.pageMeasured.Text = "";
            // 
            // radioMeasuredSingleFreq
            // 
            this.radioMeasuredSingleFreq.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.radioMeasuredSingleFreq.Checked = true;
            this.radioMeasuredSingleFreq.Enabled = false;
            this.radioMeasuredSingleFreq.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.radioMeasuredSingleFreq.Location = new System.Drawing.Point(5, 3);
            this.radioMeasuredSingleFreq.Name = "radioMeasuredSingleFreq";
            this.radioMeasuredSingleFreq.Size = new System.Drawing.Size(895, 23);
            this.radioMeasuredSingleFreq.TabIndex = 26;
            this.radioMeasuredSingleFreq.Text = "Single frequency measurement";
            // 
            // radioMeasuredMultiFreq
            // 
            this.radioMeasuredMultiFreq.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.radioMeasuredMultiFreq.Enabled = false;
            this.radioMeasuredMultiFreq.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.radioMeasuredMultiFreq.Location = new System.Drawing.Point(5, 32);
            this.radioMeasuredMultiFreq.Name = "radioMeasuredMultiFreq";
            this.radioMeasuredMultiFreq.Size = new System.Drawing.Size(895, 23);
            this.radioMeasuredMultiFreq.TabIndex = 27;
            this.radioMeasuredMultiFreq.Text = "Multi-frequency measurement";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.belrilioLabel1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.textFreq, 1, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(5, 61);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 33F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 33F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 33F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 33F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(898, 33);
            this.tableLayoutPanel1.TabIndex = 25;
            // 
            // belrilioLabel1
            // 
            this.belrilioLabel1.AutoSize = true;
            this.belrilioLabel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.belrilioLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.belrilioLabel1.Location = new System.Drawing.Point(3, 0);
            this.belrilioLabel1.MaxFontScaleSize = 12F;
            this.belrilioLabel1.MinFontScaleSize = 7F;
            this.belrilioLabel1.Name = "belrilioLabel1";
            this.belrilioLabel1.OptimalFontSize = 12F;
            this.belrilioLabel1.Size = new System.Drawing.Size(104, 32);
            this.belrilioLabel1.TabIndex = 16;
            this.belrilioLabel1.Text = "Frequencies:";
            this.belrilioLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textFreq
            // 
            this.textFreq.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textFreq.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textFreq.Location = new System.Drawing.Point(113, 3);
            this.textFreq.Name = "textFreq";
            this.textFreq.ReadOnly = true;
            this.textFreq.Size = new System.Drawing.Size(782, 26);
            this.textFreq.TabIndex = 19;
            // 
            // belrilioLabelDFR
            // 
            this.belrilioLabelDFR.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.belrilioLabelDFR.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.91842F, System.Drawing.FontStyle.Bold);
            this.belrilioLabelDFR.Location = new System.Drawing.Point(0, 0);
            this.belrilioLabelDFR.MaxFontScaleSize = 15.75F;
            this.belrilioLabelDFR.MinFontScaleSize = 0F;
            this.belrilioLabelDFR.Name = "belrilioLabelDFR";
            this.belrilioLabelDFR.OptimalFontSize = 15.75F;
            this.belrilioLabelDFR.Size = new System.Drawing.Size(903, 25);
            this.belrilioLabelDFR.TabIndex = 34;
            this.belrilioLabelDFR.Text = "Frequency";
            this.belrilioLabelDFR.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // DFRFrequencySettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.expanderContainer1);
            this.MinimumSize = new System.Drawing.Size(0, 133);
            this.Name = "DFRFrequencySettings";
            this.Size = new System.Drawing.Size(909, 133);
            this.expanderContainer1.CollapsablePanel.ResumeLayout(false);
            this.expanderContainer1.HeaderPanel.ResumeLayout(false);
            this.expanderContainer1.ResumeLayout(false);
            this.multiPanel1.ResumeLayout(false);
            this.pageEditable.ResumeLayout(false);
            this.tableLayoutPanelDFR.ResumeLayout(false);
            this.tableLayoutPanelDFR.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.pageMeasured.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Belrilio.Controls.ExpanderContainer expanderContainer1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelDFR;
        private Belrilio.Controls.BelrilioLabel labelFreqs;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TextBox textSingleFreq;
        private System.Windows.Forms.TextBox textMultiFreq;
        private Belrilio.Controls.BelrilioRadioButton radioMultiFreq;
        private Belrilio.Controls.BelrilioRadioButton radioSingleFreq;
        private Belrilio.Controls.BelrilioLabel belrilioLabelDFR;
        private Belrilio.Controls.MultiPanel multiPanel1;
        private Belrilio.Controls.MultiPanelPage pageEditable;
        private Belrilio.Controls.MultiPanelPage pageMeasured;
        private Belrilio.Controls.BelrilioRadioButton radioMeasuredSingleFreq;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private Belrilio.Controls.BelrilioLabel belrilioLabel1;
        private System.Windows.Forms.TextBox textFreq;
        private Belrilio.Controls.BelrilioRadioButton radioMeasuredMultiFreq;
    }
}
