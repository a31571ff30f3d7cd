namespace Belrilio.ManualControl.FileConvert
{
    partial class FileConvertDialog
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FileConvertDialog));
            this.wizard = new Belrilio.Controls.MultiPanel();
            this.pageSweeps = new Belrilio.Controls.MultiPanelPage();
            this.tabs = new System.Windows.Forms.TabControl();
            this.tabNewSweep = new System.Windows.Forms.TabPage();
            this.belrilioSquare2 = new Belrilio.Controls.BelrilioSquare(this.components);
            this.pictureBox = new System.Windows.Forms.PictureBox();
            this.belrilioLayoutPanel1 = new Belrilio.Controls.BelrilioLayoutPanel();
            this.extentionsControl1 = new Belrilio.ManualControl.NewFile.ExtentionsControl();
            this.testSettingsControl1 = new TestSettingsControl();
            this.tabFormView = new System.Windows.Forms.TabPage();
            this.formView1 = new Belrilio.Parser.Presentation.FormView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.labelProgress = new System.Windows.Forms.Label();
            this.pageNameplate = new Belrilio.Controls.MultiPanelPage();
            this.objectDataControl1 = new Belrilio.ManualControl.Nameplate.ObjectDataControl();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.label7 = new System.Windows.Forms.Label();
            this.btnNext = new Belrilio.Controls.BelrilioButton();
            this.btnCancel = new Belrilio.Controls.BelrilioButton();
            this.btnPrev = new Belrilio.Controls.BelrilioButton();
            this.belrilioSquare1 = new Belrilio.Controls.BelrilioSquare(this.components);
            this.btnFinish = new Belrilio.Controls.BelrilioButton();
            this.wizard.SuspendLayout();
            this.pageSweeps.SuspendLayout();
            this.tabs.SuspendLayout();
            this.tabNewSweep.SuspendLayout();
            this.belrilioSquare2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            this.belrilioLayoutPanel1.SuspendLayout();
            this.tabFormView.SuspendLayout();
            this.pageNameplate.SuspendLayout();
            this.belrilioSquare1.SuspendLayout();
            this.SuspendLayout();
            // 
            // wizard
            // 
            this.wizard.Controls.Add(this.pageSweeps);
            this.wizard.Controls.Add(this.pageNameplate);
            this.wizard.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wizard.Location = new System.Drawing.Point(3, 3);
            this.wizard.Name = "wizard";
            this.wizard.SelectedPage = this.pageSweeps;
            this.wizard.Size = new System.Drawing.Size(654, 458);
            this.wizard.TabIndex = 0;
            // 
            // pageSweeps
            // 
            this.pageSweeps.Controls.Add(this.tabs);
            this.pageSweeps.Controls.Add(this.panel1);
            this.pageSweeps.Controls.Add(this.labelProgress);
            this.pageSweeps.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pageSweeps.Location = new System.Drawing.Point(0, 0);
            this.pageSweeps.Name = "pageSweeps";
            this.pageSweeps.Size = new System.Drawing.Size(654, 458);
            this.pageSweeps.TabIndex = 0;
            this.pageSweeps.Text = "";
            // 
            // tabs
            // 
            this.tabs.Controls.Add(this.tabNewSweep);
            this.tabs.Controls.Add(this.tabFormView);
            this.tabs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabs.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabs.Location = new System.Drawing.Point(0, 32);
            this.tabs.Name = "tabs";
            this.tabs.SelectedIndex = 0;
            this.tabs.Size = new System.Drawing.Size(654, 426);
            this.tabs.TabIndex = 1;
            // 
            // tabNewSweep
            // 
            this.tabNewSweep.BackColor = System.Drawing.SystemColors.Control;
            this.tabNewSweep.Controls.Add(this.belrilioSquare2);
            this.tabNewSweep.Controls.Add(this.testSettingsControl1);
            this.tabNewSweep.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabNewSweep.Location = new System.Drawing.Point(4, 29);
            this.tabNewSweep.Name = "tabNewSweep";
            this.tabNewSweep.Padding = new System.Windows.Forms.Padding(3);
            this.tabNewSweep.Size = new System.Drawing.Size(646, 393);
            this.tabNewSweep.TabIndex = 0;
            this.tabNewSweep.Text = "New Sweep";
            // 
            // belrilioSquare2
            // 
            this.belrilioSquare2.BorderColor = System.Drawing.Color.Black;
            this.belrilioSquare2.Controls.Add(this.pictureBox);
            this.belrilioSquare2.Controls.Add(this.belrilioLayoutPanel1);
            this.belrilioSquare2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.belrilioSquare2.Location = new System.Drawing.Point(3, 45);
            this.belrilioSquare2.Name = "belrilioSquare2";
            this.belrilioSquare2.Padding = new System.Windows.Forms.Padding(3);
            this.belrilioSquare2.RoundCorners = Belrilio.Controls.Corners.All;
            this.belrilioSquare2.Size = new System.Drawing.Size(640, 345);
            this.belrilioSquare2.TabIndex = 1;
            // 
            // pictureBox
            // 
            this.pictureBox.BackColor = System.Drawing.Color.White;
            this.pictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox.Location = new System.Drawing.Point(3, 97);
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.Size = new System.Drawing.Size(634, 245);
            this.pictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox.TabIndex = 2;
            this.pictureBox.TabStop = false;
            // 
            // belrilioLayoutPanel1
            // 
            this.belrilioLayoutPanel1.Controls.Add(this.extentionsControl1);
            this.belrilioLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.belrilioLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            this.belrilioLayoutPanel1.Name = "belrilioLayoutPanel1";
            this.belrilioLayoutPanel1.Scrollable = true;
            this.belrilioLayoutPanel1.Size = new System.Drawing.Size(634, 94);
            this.belrilioLayoutPanel1.TabIndex = 1;
            // 
            // extentionsControl1
            // 
            this.extentionsControl1.Location = new System.Drawing.Point(3, 3);
            this.extentionsControl1.Name = "extentionsControl1";
            this.extentionsControl1.Size = new System.Drawing.Size(628, 76);
            this.extentionsControl1.TabIndex = 0;
            // 
            // testSettingsControl1
            // 
            this.testSettingsControl1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.testSettingsControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.testSettingsControl1.HookupImage = this.pictureBox;
            this.testSettingsControl1.Location = new System.Drawing.Point(3, 3);
            this.testSettingsControl1.Margin = new System.Windows.Forms.Padding(4);
            this.testSettingsControl1.Name = "testSettingsControl1";
            this.testSettingsControl1.Size = new System.Drawing.Size(640, 42);
            this.testSettingsControl1.TabIndex = 0;
            // 
            // tabFormView
            // 
            this.tabFormView.BackColor = System.Drawing.SystemColors.Control;
            this.tabFormView.Controls.Add(this.formView1);
            this.tabFormView.Location = new System.Drawing.Point(4, 29);
            this.tabFormView.Name = "tabFormView";
            this.tabFormView.Padding = new System.Windows.Forms.Padding(3);
            this.tabFormView.Size = new System.Drawing.Size(646, 393);
            this.tabFormView.TabIndex = 1;
            this.tabFormView.Text = "BELRILIO 4 View";
            // 
            // formView1
            // 
            this.formView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.formView1.BELRILIOInstallPath = "";
            this.formView1.Location = new System.Drawing.Point(3, 3);
            this.formView1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.formView1.Name = "formView1";
            this.formView1.ReadOnly = false;
            this.formView1.Silent = false;
            this.formView1.Size = new System.Drawing.Size(640, 387);
            this.formView1.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Black;
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 30);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(654, 2);
            this.panel1.TabIndex = 7;
            // 
            // labelProgress
            // 
            this.labelProgress.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelProgress.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelProgress.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.labelProgress.Location = new System.Drawing.Point(0, 0);
            this.labelProgress.Name = "labelProgress";
            this.labelProgress.Size = new System.Drawing.Size(654, 30);
            this.labelProgress.TabIndex = 6;
            this.labelProgress.Text = "Sweep (1/4): H1, C1";
            // 
            // pageNameplate
            // 
            this.pageNameplate.Controls.Add(this.objectDataControl1);
            this.pageNameplate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pageNameplate.Location = new System.Drawing.Point(0, 0);
            this.pageNameplate.Name = "pageNameplate";
            this.pageNameplate.Size = new System.Drawing.Size(634, 398);
            this.pageNameplate.TabIndex = 1;
            this.pageNameplate.Text = "Page_2";
            // 
            // objectDataControl1
            // 
            this.objectDataControl1.BackColor = System.Drawing.SystemColors.Control;
            this.objectDataControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.objectDataControl1.Location = new System.Drawing.Point(0, 0);
            this.objectDataControl1.Name = "objectDataControl1";
            this.objectDataControl1.ReadOnly = false;
            this.objectDataControl1.SelectedSweep = null;
            this.objectDataControl1.Size = new System.Drawing.Size(634, 398);
            this.objectDataControl1.TabIndex = 0;
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "Circle.png");
            this.imageList.Images.SetKeyName(1, "SolidCircle.png");
            this.imageList.Images.SetKeyName(2, "Triangle.png");
            this.imageList.Images.SetKeyName(3, "SolidTriangle.png");
            this.imageList.Images.SetKeyName(4, "Square.png");
            this.imageList.Images.SetKeyName(5, "SolidSquare.png");
            // 
            // label7
            // 
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(12, 9);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(660, 30);
            this.label7.TabIndex = 5;
            this.label7.Text = "File upgrade Wizard";
            this.label7.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // btnNext
            // 
            this.btnNext.AdjustColor = false;
            this.btnNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNext.BackColor = System.Drawing.Color.PowderBlue;
            this.btnNext.BorderColor = System.Drawing.Color.Empty;
            this.btnNext.BorderFlashColor = System.Drawing.Color.Empty;
            this.btnNext.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnNext.Font2 = null;
            this.btnNext.Location = new System.Drawing.Point(489, 512);
            this.btnNext.Name = "btnNext";
            this.btnNext.RoundCorners = Belrilio.Controls.Corners.All;
            this.btnNext.Size = new System.Drawing.Size(102, 38);
            this.btnNext.Split = false;
            this.btnNext.SplitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btnNext.SplitSize = 30;
            this.btnNext.SplitText = null;
            this.btnNext.TabIndex = 7;
            this.btnNext.Text = "Next >";
            this.btnNext.Text2 = null;
            this.btnNext.TextFlashColor = System.Drawing.Color.Empty;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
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
            this.btnCancel.Location = new System.Drawing.Point(597, 512);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.RoundCorners = Belrilio.Controls.Corners.All;
            this.btnCancel.Size = new System.Drawing.Size(75, 38);
            this.btnCancel.Split = false;
            this.btnCancel.SplitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btnCancel.SplitSize = 30;
            this.btnCancel.SplitText = null;
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Text2 = null;
            this.btnCancel.TextFlashColor = System.Drawing.Color.Empty;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnPrev
            // 
            this.btnPrev.AdjustColor = false;
            this.btnPrev.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrev.BackColor = System.Drawing.Color.PowderBlue;
            this.btnPrev.BorderColor = System.Drawing.Color.Empty;
            this.btnPrev.BorderFlashColor = System.Drawing.Color.Empty;
            this.btnPrev.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnPrev.Font2 = null;
            this.btnPrev.Location = new System.Drawing.Point(381, 512);
            this.btnPrev.Name = "btnPrev";
            this.btnPrev.RoundCorners = Belrilio.Controls.Corners.All;
            this.btnPrev.Size = new System.Drawing.Size(102, 38);
            this.btnPrev.Split = false;
            this.btnPrev.SplitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btnPrev.SplitSize = 30;
            this.btnPrev.SplitText = null;
            this.btnPrev.TabIndex = 8;
            this.btnPrev.Text = "< Prev";
            this.btnPrev.Text2 = null;
            this.btnPrev.TextFlashColor = System.Drawing.Color.Empty;
            this.btnPrev.Click += new System.EventHandler(this.btnPrev_Click);
            // 
            // belrilioSquare1
            // 
            this.belrilioSquare1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.belrilioSquare1.BorderColor = System.Drawing.Color.Black;
            this.belrilioSquare1.Controls.Add(this.wizard);
            this.belrilioSquare1.Location = new System.Drawing.Point(12, 42);
            this.belrilioSquare1.Name = "belrilioSquare1";
            this.belrilioSquare1.Padding = new System.Windows.Forms.Padding(3);
            this.belrilioSquare1.RoundCorners = Belrilio.Controls.Corners.All;
            this.belrilioSquare1.Size = new System.Drawing.Size(660, 464);
            this.belrilioSquare1.TabIndex = 9;
            // 
            // btnFinish
            // 
            this.btnFinish.AdjustColor = false;
            this.btnFinish.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFinish.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(222)))), ((int)(((byte)(88)))));
            this.btnFinish.BorderColor = System.Drawing.Color.Empty;
            this.btnFinish.BorderFlashColor = System.Drawing.Color.Empty;
            this.btnFinish.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnFinish.Font2 = null;
            this.btnFinish.Location = new System.Drawing.Point(489, 512);
            this.btnFinish.Name = "btnFinish";
            this.btnFinish.RoundCorners = Belrilio.Controls.Corners.All;
            this.btnFinish.Size = new System.Drawing.Size(102, 38);
            this.btnFinish.Split = false;
            this.btnFinish.SplitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btnFinish.SplitSize = 30;
            this.btnFinish.SplitText = null;
            this.btnFinish.TabIndex = 10;
            this.btnFinish.Text = "Finish";
            this.btnFinish.Text2 = null;
            this.btnFinish.TextFlashColor = System.Drawing.Color.Empty;
            this.btnFinish.Visible = false;
            this.btnFinish.Click += new System.EventHandler(this.btnFinish_Click);
            // 
            // FileConvertDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(684, 562);
            this.Controls.Add(this.btnFinish);
            this.Controls.Add(this.belrilioSquare1);
            this.Controls.Add(this.btnPrev);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.label7);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(680, 540);
            this.Name = "FileConvertDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Upgrade BELRILIO 4 File";
            this.Shown += new System.EventHandler(this.FileConvertDialog_Shown);
            this.wizard.ResumeLayout(false);
            this.pageSweeps.ResumeLayout(false);
            this.tabs.ResumeLayout(false);
            this.tabNewSweep.ResumeLayout(false);
            this.belrilioSquare2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            this.belrilioLayoutPanel1.ResumeLayout(false);
            this.tabFormView.ResumeLayout(false);
            this.pageNameplate.ResumeLayout(false);
            this.belrilioSquare1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private Belrilio.Controls.MultiPanel wizard;
        private System.Windows.Forms.Label label7;
        private Belrilio.Controls.BelrilioButton btnNext;
        private Belrilio.Controls.BelrilioButton btnCancel;
        private Belrilio.Controls.BelrilioButton btnPrev;
        private Belrilio.Controls.MultiPanelPage pageSweeps;
        private Belrilio.Controls.BelrilioSquare belrilioSquare1;
        private TestSettingsControl testSettingsControl1;
        private Belrilio.Controls.BelrilioLayoutPanel belrilioLayoutPanel1;
        private Belrilio.ManualControl.NewFile.ExtentionsControl extentionsControl1;
        private Belrilio.Controls.BelrilioSquare belrilioSquare2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label labelProgress;
        private Belrilio.Controls.MultiPanelPage pageNameplate;
        private Belrilio.ManualControl.Nameplate.ObjectDataControl objectDataControl1;
        private Belrilio.Controls.BelrilioButton btnFinish;
        private System.Windows.Forms.ImageList imageList;
        private System.Windows.Forms.TabControl tabs;
        private System.Windows.Forms.TabPage tabNewSweep;
        private System.Windows.Forms.TabPage tabFormView;
        private Belrilio.Parser.Presentation.FormView formView1;
        private System.Windows.Forms.PictureBox pictureBox;
    }
}
