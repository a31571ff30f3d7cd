namespace Belrilio.ManualControl.Settings
{
    partial class Material1EditorDialog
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnOK = new Belrilio.Controls.BelrilioButton();
            this.listCoolants = new System.Windows.Forms.ListView();
            this.tabMaterial = new System.Windows.Forms.TabPage();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.belrilioSquare1 = new Belrilio.Controls.BelrilioSquare(this.components);
            this.listCoolant1s = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.btnNew = new Belrilio.Controls.BelrilioButton();
            this.btnImport = new Belrilio.Controls.BelrilioButton();
            this.btnCoolantRemove = new Belrilio.Controls.BelrilioButton();
            this.belrilioSquare4 = new Belrilio.Controls.BelrilioSquare(this.components);
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.panel12 = new System.Windows.Forms.Panel();
            this.textCoolantActEnergy = new System.Windows.Forms.TextBox();
            this.btnCoolantActEnergy = new Belrilio.Controls.BelrilioButton();
            this.panel14 = new System.Windows.Forms.Panel();
            this.textCoolantTemp = new System.Windows.Forms.TextBox();
            this.btnCoolantTemp = new Belrilio.Controls.BelrilioButton();
            this.panel16 = new System.Windows.Forms.Panel();
            this.textCoolantName = new System.Windows.Forms.TextBox();
            this.btnCoolantName = new Belrilio.Controls.BelrilioButton();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.panel17 = new System.Windows.Forms.Panel();
            this.btnCoolantSave = new Belrilio.Controls.BelrilioButton();
            this.btnCoolantExport = new Belrilio.Controls.BelrilioButton();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.panel1.SuspendLayout();
            this.tabMaterial.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.belrilioSquare1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.belrilioSquare4.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.panel12.SuspendLayout();
            this.panel14.SuspendLayout();
            this.panel16.SuspendLayout();
            this.panel17.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnOK);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 325);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(570, 57);
            this.panel1.TabIndex = 3;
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
            this.btnOK.Location = new System.Drawing.Point(483, 5);
            this.btnOK.Name = "btnOK";
            this.btnOK.RoundCorners = Belrilio.Controls.Corners.Left_Bottom | Belrilio.Controls.Corners.Left_Top | Belrilio.Controls.Corners.Right_Bottom | Belrilio.Controls.Corners.Right_Top;
            this.btnOK.Size = new System.Drawing.Size(75, 40);
            this.btnOK.Split = false;
            this.btnOK.SplitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btnOK.SplitSize = 30;
            this.btnOK.SplitText = null;
            this.btnOK.TabIndex = 12;
            this.btnOK.Text = "Close";
            this.btnOK.Text2 = null;
            this.btnOK.TextFlashColor = System.Drawing.Color.Empty;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // listCoolants
            // 
            this.listCoolants.Location = new System.Drawing.Point(0, 0);
            this.listCoolants.Name = "listCoolants";
            this.listCoolants.Size = new System.Drawing.Size(121, 97);
            this.listCoolants.TabIndex = 0;
            this.listCoolants.UseCompatibleStateImageBehavior = false;
            // 
            // tabMaterial
            // 
            this.tabMaterial.Controls.Add(this.splitContainer1);
            this.tabMaterial.Location = new System.Drawing.Point(4, 29);
            this.tabMaterial.Name = "tabMaterial";
            this.tabMaterial.Size = new System.Drawing.Size(538, 284);
            this.tabMaterial.TabIndex = 0;
            this.tabMaterial.Text = "Material";
            this.tabMaterial.UseVisualStyleBackColor = true;
            // 
            // splitContainer1
            // 
            this.splitContainer1.BackColor = System.Drawing.SystemColors.Control;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.BackColor = System.Drawing.SystemColors.Control;
            this.splitContainer1.Panel1.Controls.Add(this.belrilioSquare1);
            this.splitContainer1.Panel1MinSize = 160;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.BackColor = System.Drawing.SystemColors.Control;
            this.splitContainer1.Panel2.Controls.Add(this.belrilioSquare4);
            this.splitContainer1.Panel2MinSize = 300;
            this.splitContainer1.Size = new System.Drawing.Size(538, 284);
            this.splitContainer1.SplitterDistance = 160;
            this.splitContainer1.TabIndex = 0;
            // 
            // belrilioSquare1
            // 
            this.belrilioSquare1.BorderColor = System.Drawing.Color.Black;
            this.belrilioSquare1.Controls.Add(this.listCoolant1s);
            this.belrilioSquare1.Controls.Add(this.tableLayoutPanel1);
            this.belrilioSquare1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.belrilioSquare1.Location = new System.Drawing.Point(0, 0);
            this.belrilioSquare1.Name = "belrilioSquare1";
            this.belrilioSquare1.Padding = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.belrilioSquare1.RoundCorners = Belrilio.Controls.Corners.Left_Bottom | Belrilio.Controls.Corners.Left_Top | Belrilio.Controls.Corners.Right_Bottom | Belrilio.Controls.Corners.Right_Top;
            this.belrilioSquare1.Size = new System.Drawing.Size(160, 284);
            this.belrilioSquare1.TabIndex = 0;
            // 
            // listCoolant1s
            // 
            this.listCoolant1s.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.listCoolant1s.Cursor = System.Windows.Forms.Cursors.Hand;
            this.listCoolant1s.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listCoolant1s.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listCoolant1s.FullRowSelect = true;
            this.listCoolant1s.GridLines = true;
            this.listCoolant1s.HideSelection = false;
            this.listCoolant1s.Location = new System.Drawing.Point(3, 3);
            this.listCoolant1s.Name = "listCoolant1s";
            this.listCoolant1s.Size = new System.Drawing.Size(154, 226);
            this.listCoolant1s.TabIndex = 0;
            this.listCoolant1s.UseCompatibleStateImageBehavior = false;
            this.listCoolant1s.View = System.Windows.Forms.View.Details;
            this.listCoolant1s.SelectedIndexChanged += new System.EventHandler(this.listCoolant1s_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Material";
            this.columnHeader1.Width = 112;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.btnNew, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnImport, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.btnCoolantRemove, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 229);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(154, 52);
            this.tableLayoutPanel1.TabIndex = 16;
            // 
            // btnNew
            // 
            this.btnNew.AdjustColor = false;
            this.btnNew.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(222)))), ((int)(((byte)(88)))));
            this.btnNew.BorderColor = System.Drawing.Color.Empty;
            this.btnNew.BorderFlashColor = System.Drawing.Color.Empty;
            this.btnNew.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnNew.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNew.Font2 = null;
            this.btnNew.Location = new System.Drawing.Point(0, 0);
            this.btnNew.Margin = new System.Windows.Forms.Padding(0);
            this.btnNew.Name = "btnNew";
            this.btnNew.RoundCorners = Belrilio.Controls.Corners.Left_Bottom | Belrilio.Controls.Corners.Left_Top | Belrilio.Controls.Corners.Right_Bottom | Belrilio.Controls.Corners.Right_Top;
            this.btnNew.Size = new System.Drawing.Size(77, 26);
            this.btnNew.Split = false;
            this.btnNew.SplitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btnNew.SplitSize = 30;
            this.btnNew.SplitText = null;
            this.btnNew.TabIndex = 14;
            this.btnNew.Text = "New";
            this.btnNew.Text2 = null;
            this.btnNew.TextFlashColor = System.Drawing.Color.Empty;
            this.btnNew.Click += new System.EventHandler(this.btnCoolantNew_Click);
            // 
            // btnImport
            // 
            this.btnImport.AdjustColor = false;
            this.btnImport.BackColor = System.Drawing.Color.Gold;
            this.btnImport.BorderColor = System.Drawing.Color.Empty;
            this.btnImport.BorderFlashColor = System.Drawing.Color.Empty;
            this.tableLayoutPanel1.SetColumnSpan(this.btnImport, 2);
            this.btnImport.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnImport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnImport.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnImport.Font2 = null;
            this.btnImport.Location = new System.Drawing.Point(0, 26);
            this.btnImport.Margin = new System.Windows.Forms.Padding(0);
            this.btnImport.Name = "btnImport";
            this.btnImport.RoundCorners = Belrilio.Controls.Corners.Left_Bottom | Belrilio.Controls.Corners.Left_Top | Belrilio.Controls.Corners.Right_Bottom | Belrilio.Controls.Corners.Right_Top;
            this.btnImport.Size = new System.Drawing.Size(154, 26);
            this.btnImport.Split = false;
            this.btnImport.SplitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btnImport.SplitSize = 30;
            this.btnImport.SplitText = null;
            this.btnImport.TabIndex = 25;
            this.btnImport.Text = "Import...";
            this.btnImport.Text2 = null;
            this.btnImport.TextFlashColor = System.Drawing.Color.Empty;
            this.btnImport.Click += new System.EventHandler(this.btnCoolantImport_Click);
            // 
            // btnCoolantRemove
            // 
            this.btnCoolantRemove.AdjustColor = false;
            this.btnCoolantRemove.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(111)))), ((int)(((byte)(111)))));
            this.btnCoolantRemove.BorderColor = System.Drawing.Color.Empty;
            this.btnCoolantRemove.BorderFlashColor = System.Drawing.Color.Empty;
            this.btnCoolantRemove.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnCoolantRemove.Enabled = false;
            this.btnCoolantRemove.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCoolantRemove.Font2 = null;
            this.btnCoolantRemove.Location = new System.Drawing.Point(77, 0);
            this.btnCoolantRemove.Margin = new System.Windows.Forms.Padding(0);
            this.btnCoolantRemove.Name = "btnCoolantRemove";
            this.btnCoolantRemove.RoundCorners = Belrilio.Controls.Corners.Left_Bottom | Belrilio.Controls.Corners.Left_Top | Belrilio.Controls.Corners.Right_Bottom | Belrilio.Controls.Corners.Right_Top;
            this.btnCoolantRemove.Size = new System.Drawing.Size(77, 26);
            this.btnCoolantRemove.Split = false;
            this.btnCoolantRemove.SplitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btnCoolantRemove.SplitSize = 30;
            this.btnCoolantRemove.SplitText = null;
            this.btnCoolantRemove.TabIndex = 15;
            this.btnCoolantRemove.Text = "Remove";
            this.btnCoolantRemove.Text2 = null;
            this.btnCoolantRemove.TextFlashColor = System.Drawing.Color.Empty;
            this.btnCoolantRemove.Click += new System.EventHandler(this.btnCoolantRemove_Click);
            // 
            // belrilioSquare4
            // 
            this.belrilioSquare4.BorderColor = System.Drawing.Color.Black;
            this.belrilioSquare4.Controls.Add(this.tableLayoutPanel4);
            this.belrilioSquare4.Controls.Add(this.panel17);
            this.belrilioSquare4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.belrilioSquare4.Location = new System.Drawing.Point(0, 0);
            this.belrilioSquare4.Name = "belrilioSquare4";
            this.belrilioSquare4.Padding = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.belrilioSquare4.RoundCorners = Belrilio.Controls.Corners.Left_Bottom | Belrilio.Controls.Corners.Left_Top | Belrilio.Controls.Corners.Right_Bottom | Belrilio.Controls.Corners.Right_Top;
            this.belrilioSquare4.Size = new System.Drawing.Size(374, 284);
            this.belrilioSquare4.TabIndex = 1;
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 2;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.Controls.Add(this.panel12, 1, 3);
            this.tableLayoutPanel4.Controls.Add(this.panel14, 1, 2);
            this.tableLayoutPanel4.Controls.Add(this.panel16, 1, 1);
            this.tableLayoutPanel4.Controls.Add(this.label15, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.label16, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.label18, 0, 2);
            this.tableLayoutPanel4.Controls.Add(this.label19, 0, 3);
            this.tableLayoutPanel4.Controls.Add(this.comboBox1, 1, 5);
            this.tableLayoutPanel4.Controls.Add(this.label2, 0, 5);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 6;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(368, 233);
            this.tableLayoutPanel4.TabIndex = 0;
            // 
            // panel12
            // 
            this.panel12.Controls.Add(this.textCoolantActEnergy);
            this.panel12.Controls.Add(this.btnCoolantActEnergy);
            this.panel12.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel12.Location = new System.Drawing.Point(138, 82);
            this.panel12.Margin = new System.Windows.Forms.Padding(0);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(230, 26);
            this.panel12.TabIndex = 14;
            // 
            // textCoolantActEnergy
            // 
            this.textCoolantActEnergy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textCoolantActEnergy.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textCoolantActEnergy.Location = new System.Drawing.Point(0, 0);
            this.textCoolantActEnergy.Name = "textCoolantActEnergy";
            this.textCoolantActEnergy.Size = new System.Drawing.Size(230, 26);
            this.textCoolantActEnergy.TabIndex = 26;
            this.textCoolantActEnergy.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textCoolantActEnergy.Visible = false;
            this.textCoolantActEnergy.TextChanged += new System.EventHandler(this.textCoolantActEnergy_TextChanged);
            // 
            // btnCoolantActEnergy
            // 
            this.btnCoolantActEnergy.AdjustColor = false;
            this.btnCoolantActEnergy.BackColor = System.Drawing.Color.AliceBlue;
            this.btnCoolantActEnergy.BorderColor = System.Drawing.Color.Black;
            this.btnCoolantActEnergy.BorderFlashColor = System.Drawing.Color.Empty;
            this.btnCoolantActEnergy.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCoolantActEnergy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnCoolantActEnergy.Enabled = false;
            this.btnCoolantActEnergy.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.btnCoolantActEnergy.Font2 = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btnCoolantActEnergy.Location = new System.Drawing.Point(0, 0);
            this.btnCoolantActEnergy.Margin = new System.Windows.Forms.Padding(0);
            this.btnCoolantActEnergy.Name = "btnCoolantActEnergy";
            this.btnCoolantActEnergy.RoundCorners = Belrilio.Controls.Corners.Left_Bottom | Belrilio.Controls.Corners.Left_Top | Belrilio.Controls.Corners.Right_Bottom | Belrilio.Controls.Corners.Right_Top;
            this.btnCoolantActEnergy.Size = new System.Drawing.Size(230, 26);
            this.btnCoolantActEnergy.Split = false;
            this.btnCoolantActEnergy.SplitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btnCoolantActEnergy.SplitSize = 30;
            this.btnCoolantActEnergy.SplitText = null;
            this.btnCoolantActEnergy.TabIndex = 23;
            this.btnCoolantActEnergy.Text2 = null;
            this.btnCoolantActEnergy.TextFlashColor = System.Drawing.Color.Empty;
            this.btnCoolantActEnergy.Click += new System.EventHandler(this.ButtonClick);
            // 
            // panel14
            // 
            this.panel14.Controls.Add(this.textCoolantTemp);
            this.panel14.Controls.Add(this.btnCoolantTemp);
            this.panel14.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel14.Location = new System.Drawing.Point(138, 56);
            this.panel14.Margin = new System.Windows.Forms.Padding(0);
            this.panel14.Name = "panel14";
            this.panel14.Size = new System.Drawing.Size(230, 26);
            this.panel14.TabIndex = 14;
            // 
            // textCoolantTemp
            // 
            this.textCoolantTemp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textCoolantTemp.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textCoolantTemp.Location = new System.Drawing.Point(0, 0);
            this.textCoolantTemp.Name = "textCoolantTemp";
            this.textCoolantTemp.Size = new System.Drawing.Size(230, 26);
            this.textCoolantTemp.TabIndex = 25;
            this.textCoolantTemp.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textCoolantTemp.Visible = false;
            this.textCoolantTemp.TextChanged += new System.EventHandler(this.textCoolantTemp_TextChanged);
            // 
            // btnCoolantTemp
            // 
            this.btnCoolantTemp.AdjustColor = false;
            this.btnCoolantTemp.BackColor = System.Drawing.Color.AliceBlue;
            this.btnCoolantTemp.BorderColor = System.Drawing.Color.Black;
            this.btnCoolantTemp.BorderFlashColor = System.Drawing.Color.Empty;
            this.btnCoolantTemp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCoolantTemp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnCoolantTemp.Enabled = false;
            this.btnCoolantTemp.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.btnCoolantTemp.Font2 = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btnCoolantTemp.Location = new System.Drawing.Point(0, 0);
            this.btnCoolantTemp.Margin = new System.Windows.Forms.Padding(0);
            this.btnCoolantTemp.Name = "btnCoolantTemp";
            this.btnCoolantTemp.RoundCorners = Belrilio.Controls.Corners.Left_Bottom | Belrilio.Controls.Corners.Left_Top | Belrilio.Controls.Corners.Right_Bottom | Belrilio.Controls.Corners.Right_Top;
            this.btnCoolantTemp.Size = new System.Drawing.Size(230, 26);
            this.btnCoolantTemp.Split = false;
            this.btnCoolantTemp.SplitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btnCoolantTemp.SplitSize = 30;
            this.btnCoolantTemp.SplitText = null;
            this.btnCoolantTemp.TabIndex = 24;
            this.btnCoolantTemp.Text2 = null;
            this.btnCoolantTemp.TextFlashColor = System.Drawing.Color.Empty;
            this.btnCoolantTemp.Click += new System.EventHandler(this.ButtonClick);
            // 
            // panel16
            // 
            this.panel16.Controls.Add(this.textCoolantName);
            this.panel16.Controls.Add(this.btnCoolantName);
            this.panel16.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel16.Location = new System.Drawing.Point(138, 30);
            this.panel16.Margin = new System.Windows.Forms.Padding(0);
            this.panel16.Name = "panel16";
            this.panel16.Size = new System.Drawing.Size(230, 26);
            this.panel16.TabIndex = 14;
            // 
            // textCoolantName
            // 
            this.textCoolantName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textCoolantName.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textCoolantName.Location = new System.Drawing.Point(0, 0);
            this.textCoolantName.Name = "textCoolantName";
            this.textCoolantName.Size = new System.Drawing.Size(230, 26);
            this.textCoolantName.TabIndex = 22;
            this.textCoolantName.Visible = false;
            this.textCoolantName.TextChanged += new System.EventHandler(this.textCoolantName_TextChanged);
            // 
            // btnCoolantName
            // 
            this.btnCoolantName.AdjustColor = false;
            this.btnCoolantName.BackColor = System.Drawing.Color.AliceBlue;
            this.btnCoolantName.BorderColor = System.Drawing.Color.Black;
            this.btnCoolantName.BorderFlashColor = System.Drawing.Color.Empty;
            this.btnCoolantName.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCoolantName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnCoolantName.Enabled = false;
            this.btnCoolantName.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.btnCoolantName.Font2 = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btnCoolantName.Location = new System.Drawing.Point(0, 0);
            this.btnCoolantName.Margin = new System.Windows.Forms.Padding(0);
            this.btnCoolantName.Name = "btnCoolantName";
            this.btnCoolantName.RoundCorners = Belrilio.Controls.Corners.Left_Bottom | Belrilio.Controls.Corners.Left_Top | Belrilio.Controls.Corners.Right_Bottom | Belrilio.Controls.Corners.Right_Top;
            this.btnCoolantName.Size = new System.Drawing.Size(230, 26);
            this.btnCoolantName.Split = false;
            this.btnCoolantName.SplitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btnCoolantName.SplitSize = 30;
            this.btnCoolantName.SplitText = null;
            this.btnCoolantName.TabIndex = 21;
            this.btnCoolantName.Text2 = null;
            this.btnCoolantName.TextFlashColor = System.Drawing.Color.Empty;
            this.btnCoolantName.Click += new System.EventHandler(this.ButtonClick);
            // 
            // label15
            // 
            this.tableLayoutPanel4.SetColumnSpan(this.label15, 2);
            this.label15.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15.Location = new System.Drawing.Point(3, 0);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(362, 30);
            this.label15.TabIndex = 5;
            this.label15.Text = "Material";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label16.Location = new System.Drawing.Point(3, 30);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(132, 26);
            this.label16.TabIndex = 6;
            this.label16.Tag = "Company";
            this.label16.Text = "Name";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label18.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label18.Location = new System.Drawing.Point(3, 56);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(132, 26);
            this.label18.TabIndex = 8;
            this.label18.Tag = "Company";
            this.label18.Text = "Temperature";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label19.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label19.Location = new System.Drawing.Point(3, 82);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(132, 26);
            this.label19.TabIndex = 9;
            this.label19.Tag = "Company";
            this.label19.Text = "Activation Energy";
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox1
            // 
            this.comboBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(140, 111);
            this.comboBox1.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(226, 28);
            this.comboBox1.TabIndex = 15;
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(2, 108);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(94, 20);
            this.label2.TabIndex = 17;
            this.label2.Text = "Test Object:";
            // 
            // panel17
            // 
            this.panel17.Controls.Add(this.btnCoolantSave);
            this.panel17.Controls.Add(this.btnCoolantExport);
            this.panel17.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel17.Location = new System.Drawing.Point(3, 236);
            this.panel17.Name = "panel17";
            this.panel17.Size = new System.Drawing.Size(368, 45);
            this.panel17.TabIndex = 29;
            // 
            // btnCoolantSave
            // 
            this.btnCoolantSave.AdjustColor = false;
            this.btnCoolantSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCoolantSave.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(222)))), ((int)(((byte)(88)))));
            this.btnCoolantSave.BorderColor = System.Drawing.Color.Empty;
            this.btnCoolantSave.BorderFlashColor = System.Drawing.Color.Empty;
            this.btnCoolantSave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCoolantSave.Enabled = false;
            this.btnCoolantSave.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCoolantSave.Font2 = null;
            this.btnCoolantSave.Location = new System.Drawing.Point(278, 11);
            this.btnCoolantSave.Margin = new System.Windows.Forms.Padding(0);
            this.btnCoolantSave.Name = "btnCoolantSave";
            this.btnCoolantSave.RoundCorners = Belrilio.Controls.Corners.Left_Bottom | Belrilio.Controls.Corners.Left_Top | Belrilio.Controls.Corners.Right_Bottom | Belrilio.Controls.Corners.Right_Top;
            this.btnCoolantSave.Size = new System.Drawing.Size(87, 29);
            this.btnCoolantSave.Split = false;
            this.btnCoolantSave.SplitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btnCoolantSave.SplitSize = 30;
            this.btnCoolantSave.SplitText = null;
            this.btnCoolantSave.TabIndex = 15;
            this.btnCoolantSave.Text = "Save";
            this.btnCoolantSave.Text2 = null;
            this.btnCoolantSave.TextFlashColor = System.Drawing.Color.Empty;
            this.btnCoolantSave.Click += new System.EventHandler(this.btnCoolantSave_Click);
            // 
            // btnCoolantExport
            // 
            this.btnCoolantExport.AdjustColor = false;
            this.btnCoolantExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCoolantExport.BackColor = System.Drawing.Color.Gold;
            this.btnCoolantExport.BorderColor = System.Drawing.Color.Empty;
            this.btnCoolantExport.BorderFlashColor = System.Drawing.Color.Empty;
            this.btnCoolantExport.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCoolantExport.Enabled = false;
            this.btnCoolantExport.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCoolantExport.Font2 = null;
            this.btnCoolantExport.Location = new System.Drawing.Point(198, 11);
            this.btnCoolantExport.Margin = new System.Windows.Forms.Padding(0);
            this.btnCoolantExport.Name = "btnCoolantExport";
            this.btnCoolantExport.RoundCorners = Belrilio.Controls.Corners.Left_Bottom | Belrilio.Controls.Corners.Left_Top | Belrilio.Controls.Corners.Right_Bottom | Belrilio.Controls.Corners.Right_Top;
            this.btnCoolantExport.Size = new System.Drawing.Size(80, 29);
            this.btnCoolantExport.Split = false;
            this.btnCoolantExport.SplitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btnCoolantExport.SplitSize = 30;
            this.btnCoolantExport.SplitText = null;
            this.btnCoolantExport.TabIndex = 27;
            this.btnCoolantExport.Text = "Export...";
            this.btnCoolantExport.Text2 = null;
            this.btnCoolantExport.TextFlashColor = System.Drawing.Color.Empty;
            this.btnCoolantExport.Click += new System.EventHandler(this.btnCoolantExport_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tabMaterial);
            this.tabControl1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.tabControl1.Location = new System.Drawing.Point(12, 7);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(546, 317);
            this.tabControl1.TabIndex = 4;
            // 
            // Material1EditorDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(570, 382);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.tabControl1);
            this.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.MinimumSize = new System.Drawing.Size(543, 399);
            this.Name = "Material1EditorDialog";
            this.Text = "Analyzing Material";
            this.panel1.ResumeLayout(false);
            this.tabMaterial.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.belrilioSquare1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.belrilioSquare4.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.panel12.ResumeLayout(false);
            this.panel12.PerformLayout();
            this.panel14.ResumeLayout(false);
            this.panel14.PerformLayout();
            this.panel16.ResumeLayout(false);
            this.panel16.PerformLayout();
            this.panel17.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private Belrilio.Controls.BelrilioButton btnOK;
        private System.Windows.Forms.ListView listCoolant1s;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private Belrilio.Controls.BelrilioButton btnCoolantRemove;
        private Belrilio.Controls.BelrilioButton btnImport;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private Belrilio.Controls.BelrilioButton btnNew;
        private System.Windows.Forms.TabPage tabMaterial;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private Belrilio.Controls.BelrilioSquare belrilioSquare1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.ListView listCoolants;
        private Belrilio.Controls.BelrilioSquare belrilioSquare4;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.Panel panel12;
        private System.Windows.Forms.TextBox textCoolantActEnergy;
        private Belrilio.Controls.BelrilioButton btnCoolantActEnergy;
        private System.Windows.Forms.Panel panel14;
        private System.Windows.Forms.TextBox textCoolantTemp;
        private Belrilio.Controls.BelrilioButton btnCoolantTemp;
        private System.Windows.Forms.Panel panel16;
        private System.Windows.Forms.TextBox textCoolantName;
        private Belrilio.Controls.BelrilioButton btnCoolantName;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Panel panel17;
        private Belrilio.Controls.BelrilioButton btnCoolantExport;
        private Belrilio.Controls.BelrilioButton btnCoolantSave;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Label label2;
    }
}
