namespace Belrilio.ManualControl.NewFile
{
    partial class MultipleSweepsControl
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MultipleSweepsControl));
            this.splitter = new System.Windows.Forms.SplitContainer();
            this.treeTemplates = new System.Windows.Forms.TreeView();
            this.images = new System.Windows.Forms.ImageList(this.components);
            this.btnManageTemplates = new Belrilio.Controls.BelrilioButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.checkSelectAll = new Belrilio.Controls.BelrilioCheckBox();
            this.listSweeps = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.splitter)).BeginInit();
            this.splitter.Panel1.SuspendLayout();
            this.splitter.Panel2.SuspendLayout();
            this.splitter.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitter
            // 
            this.splitter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitter.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitter.Location = new System.Drawing.Point(0, 0);
            this.splitter.Name = "splitter";
            this.splitter.Panel1.Controls.Add(this.treeTemplates);
            this.splitter.Panel1.Controls.Add(this.btnManageTemplates);
            this.splitter.Panel2.Controls.Add(this.panel1);
            this.splitter.Size = new System.Drawing.Size(463, 486);
            this.splitter.SplitterDistance = 217;
            this.splitter.TabIndex = 0;
            this.splitter.MouseDown += new System.Windows.Forms.MouseEventHandler(this.splitter_MouseDown);
            this.splitter.MouseMove += new System.Windows.Forms.MouseEventHandler(this.splitter_MouseMove);
            this.splitter.MouseUp += new System.Windows.Forms.MouseEventHandler(this.splitter_MouseUp);
            // 
            // treeTemplates
            // 
            this.treeTemplates.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeTemplates.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.treeTemplates.HideSelection = false;
            this.treeTemplates.ImageIndex = 0;
            this.treeTemplates.ImageList = this.images;
            this.treeTemplates.Location = new System.Drawing.Point(0, 0);
            this.treeTemplates.Name = "treeTemplates";
            this.treeTemplates.SelectedImageIndex = 0;
            this.treeTemplates.ShowRootLines = false;
            this.treeTemplates.Size = new System.Drawing.Size(217, 454);
            this.treeTemplates.TabIndex = 0;
            this.treeTemplates.AfterCollapse += new System.Windows.Forms.TreeViewEventHandler(this.treeTemplates_AfterCollapse);
            this.treeTemplates.AfterExpand += new System.Windows.Forms.TreeViewEventHandler(this.treeTemplates_AfterExpand);
            this.treeTemplates.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeTemplates_AfterSelect);
            this.treeTemplates.KeyUp += new System.Windows.Forms.KeyEventHandler(this.treeTemplates_KeyUp);
            // 
            // images
            // 
            this.images.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("images.ImageStream")));
            this.images.TransparentColor = System.Drawing.Color.Transparent;
            this.images.Images.SetKeyName(0, "folder_closed.png");
            this.images.Images.SetKeyName(1, "folder_open.png");
            this.images.Images.SetKeyName(2, "document_empty.png");
            // 
            // btnManageTemplates
            // 
            this.btnManageTemplates.AdjustColor = false;
            this.btnManageTemplates.BackColor = System.Drawing.Color.YellowGreen;
            this.btnManageTemplates.BorderColor = System.Drawing.Color.Black;
            this.btnManageTemplates.BorderFlashColor = System.Drawing.Color.Empty;
            this.btnManageTemplates.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnManageTemplates.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnManageTemplates.Font2 = null;
            this.btnManageTemplates.Location = new System.Drawing.Point(0, 454);
            this.btnManageTemplates.Name = "btnManageTemplates";
            this.btnManageTemplates.RoundCorners = Belrilio.Controls.Corners.All;
            this.btnManageTemplates.Size = new System.Drawing.Size(217, 32);
            this.btnManageTemplates.Split = false;
            this.btnManageTemplates.SplitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btnManageTemplates.SplitSize = 30;
            this.btnManageTemplates.SplitText = null;
            this.btnManageTemplates.TabIndex = 1;
            this.btnManageTemplates.Text = "Manage Templates";
            this.btnManageTemplates.Text2 = null;
            this.btnManageTemplates.TextFlashColor = System.Drawing.Color.Empty;
            this.btnManageTemplates.Click += new System.EventHandler(this.btnManageTemplates_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.checkSelectAll);
            this.panel1.Controls.Add(this.listSweeps);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(242, 486);
            this.panel1.TabIndex = 2;
            // 
            // checkSelectAll
            // 
            this.checkSelectAll.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.checkSelectAll.AutoCheck = false;
            this.checkSelectAll.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.checkSelectAll.ImageMargin = new System.Windows.Forms.Padding(0);
            this.checkSelectAll.Location = new System.Drawing.Point(2, 458);
            this.checkSelectAll.Name = "checkSelectAll";
            this.checkSelectAll.RoundCorners = Belrilio.Controls.Corners.All;
            this.checkSelectAll.RoundedCorners = true;
            this.checkSelectAll.Size = new System.Drawing.Size(236, 25);
            this.checkSelectAll.TabIndex = 2;
            this.checkSelectAll.Text = "Select / Deselect All";
            this.checkSelectAll.Click += new System.EventHandler(this.checkSelectAll_Click);
            // 
            // listSweeps
            // 
            this.listSweeps.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.listSweeps.CheckBoxes = true;
            this.listSweeps.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
            this.listSweeps.Enabled = false;
            this.listSweeps.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.listSweeps.FullRowSelect = true;
            this.listSweeps.GridLines = true;
            this.listSweeps.Location = new System.Drawing.Point(0, 0);
            this.listSweeps.Name = "listSweeps";
            this.listSweeps.Size = new System.Drawing.Size(242, 454);
            this.listSweeps.TabIndex = 0;
            this.listSweeps.UseCompatibleStateImageBehavior = false;
            this.listSweeps.View = System.Windows.Forms.View.Details;
            this.listSweeps.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.listSweeps_ItemChecked);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "";
            this.columnHeader1.Width = 30;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Name";
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Type";
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(242, 454);
            this.label1.TabIndex = 3;
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // MultipleSweepsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitter);
            this.Name = "MultipleSweepsControl";
            this.Size = new System.Drawing.Size(463, 486);
            this.splitter.Panel1.ResumeLayout(false);
            this.splitter.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitter)).EndInit();
            this.splitter.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitter;
        private System.Windows.Forms.TreeView treeTemplates;
        private System.Windows.Forms.ListView listSweeps;
        private System.Windows.Forms.ImageList images;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private Belrilio.Controls.BelrilioButton btnManageTemplates;
        private System.Windows.Forms.Panel panel1;
        private Belrilio.Controls.BelrilioCheckBox checkSelectAll;
        private System.Windows.Forms.Label label1;
    }
}
