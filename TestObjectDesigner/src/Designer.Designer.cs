namespace TestObjectDesigner
{
   partial class Designer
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
         this.menuStrip = new System.Windows.Forms.MenuStrip();
         this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
         this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
         this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
         this.saveAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
         this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
         this.labelName = new System.Windows.Forms.Label();
         this.textName = new System.Windows.Forms.TextBox();
         this.labelType = new System.Windows.Forms.Label();
         this.textType = new System.Windows.Forms.TextBox();
         this.tabControl = new System.Windows.Forms.TabControl();
         this.tabTypes = new System.Windows.Forms.TabPage();
         this.tabExtentions = new System.Windows.Forms.TabPage();
         this.tabPictures = new System.Windows.Forms.TabPage();
         this.tabModes = new System.Windows.Forms.TabPage();
         this.checkedListTypes = new System.Windows.Forms.CheckedListBox();
         this.listExtentions = new System.Windows.Forms.ListBox();
         this.labelFirst = new System.Windows.Forms.Label();
         this.labelFirstName = new System.Windows.Forms.Label();
         this.textFirstName = new System.Windows.Forms.TextBox();
         this.labelFirstSettings = new System.Windows.Forms.Label();
         this.textFirstSettings = new System.Windows.Forms.TextBox();
         this.labelFirstMandatory = new System.Windows.Forms.Label();
         this.textFirstMandatory = new System.Windows.Forms.TextBox();
         this.labelFirstImportant = new System.Windows.Forms.Label();
         this.textFirstImportant = new System.Windows.Forms.TextBox();
         this.labelSecond = new System.Windows.Forms.Label();
         this.labelSecondName = new System.Windows.Forms.Label();
         this.textSecondName = new System.Windows.Forms.TextBox();
         this.labelSecondSettings = new System.Windows.Forms.Label();
         this.textSecondSettings = new System.Windows.Forms.TextBox();
         this.labelSecondMandatory = new System.Windows.Forms.Label();
         this.textSecondMandatory = new System.Windows.Forms.TextBox();
         this.labelSecondImportant = new System.Windows.Forms.Label();
         this.textSecondImportant = new System.Windows.Forms.TextBox();
         this.btnAddExtention = new System.Windows.Forms.Button();
         this.btnApplyExtention = new System.Windows.Forms.Button();
         this.btnRemoveExtention = new System.Windows.Forms.Button();
         this.listPictures = new System.Windows.Forms.ListBox();
         this.textPictureName = new System.Windows.Forms.TextBox();
         this.btnAddPicture = new System.Windows.Forms.Button();
         this.btnRenamePicture = new System.Windows.Forms.Button();
         this.btnRemovePicture = new System.Windows.Forms.Button();
         this.pictureHookup = new System.Windows.Forms.PictureBox();
         this.listModes = new System.Windows.Forms.ListBox();
         this.btnAddMode = new System.Windows.Forms.Button();
         this.btnRemoveMode = new System.Windows.Forms.Button();
         this.btnModeUp = new System.Windows.Forms.Button();
         this.btnModeDown = new System.Windows.Forms.Button();
         this.groupMode = new System.Windows.Forms.GroupBox();
         this.labelModeName = new System.Windows.Forms.Label();
         this.textModeName = new System.Windows.Forms.TextBox();
         this.labelConfig = new System.Windows.Forms.Label();
         this.comboConfig = new System.Windows.Forms.ComboBox();
         this.checkDefault = new System.Windows.Forms.CheckBox();
         this.labelPicture = new System.Windows.Forms.Label();
         this.comboPicture = new System.Windows.Forms.ComboBox();
         this.labelChannel1 = new System.Windows.Forms.Label();
         this.textChannel1 = new System.Windows.Forms.TextBox();
         this.labelChannel2 = new System.Windows.Forms.Label();
         this.textChannel2 = new System.Windows.Forms.TextBox();
         this.pictureMode = new System.Windows.Forms.PictureBox();
         this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
         this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
         this.openImageDialog = new System.Windows.Forms.OpenFileDialog();
         this.menuStrip.SuspendLayout();
         this.tabControl.SuspendLayout();
         this.tabTypes.SuspendLayout();
         this.tabExtentions.SuspendLayout();
         this.tabPictures.SuspendLayout();
         this.tabModes.SuspendLayout();
         this.groupMode.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.pictureHookup)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.pictureMode)).BeginInit();
         this.SuspendLayout();
         // 
         // menuStrip
         // 
         this.menuStrip.Location = new System.Drawing.Point(0, 0);
         this.menuStrip.Name = "menuStrip";
         this.menuStrip.Size = new System.Drawing.Size(760, 24);
         this.menuStrip.TabIndex = 1;
         this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.fileToolStripMenuItem });
         // 
         // fileToolStripMenuItem
         // 
         this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
         this.fileToolStripMenuItem.Text = "&File";
         this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.openToolStripMenuItem, this.saveToolStripMenuItem, this.saveAsToolStripMenuItem, this.exitToolStripMenuItem });
         // 
         // openToolStripMenuItem
         // 
         this.openToolStripMenuItem.Name = "openToolStripMenuItem";
         this.openToolStripMenuItem.Text = "&Open...";
         this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
         // 
         // saveToolStripMenuItem
         // 
         this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
         this.saveToolStripMenuItem.Text = "&Save";
         this.saveToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
         // 
         // saveAsToolStripMenuItem
         // 
         this.saveAsToolStripMenuItem.Name = "saveAsToolStripMenuItem";
         this.saveAsToolStripMenuItem.Text = "Save &As...";
         this.saveAsToolStripMenuItem.Click += new System.EventHandler(this.saveAsToolStripMenuItem_Click);
         // 
         // exitToolStripMenuItem
         // 
         this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
         this.exitToolStripMenuItem.Text = "E&xit";
         this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
         // 
         // labelName
         // 
         this.labelName.AutoSize = true;
         this.labelName.Location = new System.Drawing.Point(12, 36);
         this.labelName.Name = "labelName";
         this.labelName.Text = "Name:";
         // 
         // textName
         // 
         this.textName.Location = new System.Drawing.Point(60, 33);
         this.textName.Name = "textName";
         this.textName.Size = new System.Drawing.Size(300, 20);
         this.textName.TabIndex = 2;
         this.textName.TextChanged += new System.EventHandler(this.textName_TextChanged);
         // 
         // labelType
         // 
         this.labelType.AutoSize = true;
         this.labelType.Location = new System.Drawing.Point(380, 36);
         this.labelType.Name = "labelType";
         this.labelType.Text = "Type:";
         // 
         // textType
         // 
         this.textType.Location = new System.Drawing.Point(420, 33);
         this.textType.Name = "textType";
         this.textType.Size = new System.Drawing.Size(328, 20);
         this.textType.TabIndex = 3;
         this.textType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
         this.textType.ReadOnly = true;
         // 
         // tabControl
         // 
         this.tabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
         this.tabControl.Location = new System.Drawing.Point(12, 64);
         this.tabControl.Name = "tabControl";
         this.tabControl.SelectedIndex = 0;
         this.tabControl.Size = new System.Drawing.Size(736, 484);
         this.tabControl.TabIndex = 4;
         // 
         // tabTypes
         // 
         this.tabTypes.Location = new System.Drawing.Point(4, 22);
         this.tabTypes.Name = "tabTypes";
         this.tabTypes.Padding = new System.Windows.Forms.Padding(3);
         this.tabTypes.Size = new System.Drawing.Size(728, 458);
         this.tabTypes.TabIndex = 5;
         this.tabTypes.Text = "Measurement types";
         this.tabTypes.UseVisualStyleBackColor = true;
         // 
         // tabExtentions
         // 
         this.tabExtentions.Location = new System.Drawing.Point(4, 22);
         this.tabExtentions.Name = "tabExtentions";
         this.tabExtentions.Padding = new System.Windows.Forms.Padding(3);
         this.tabExtentions.Size = new System.Drawing.Size(728, 458);
         this.tabExtentions.TabIndex = 6;
         this.tabExtentions.Text = "Extensions";
         this.tabExtentions.UseVisualStyleBackColor = true;
         // 
         // tabPictures
         // 
         this.tabPictures.Location = new System.Drawing.Point(4, 22);
         this.tabPictures.Name = "tabPictures";
         this.tabPictures.Padding = new System.Windows.Forms.Padding(3);
         this.tabPictures.Size = new System.Drawing.Size(728, 458);
         this.tabPictures.TabIndex = 7;
         this.tabPictures.Text = "Hookup pictures";
         this.tabPictures.UseVisualStyleBackColor = true;
         // 
         // tabModes
         // 
         this.tabModes.Location = new System.Drawing.Point(4, 22);
         this.tabModes.Name = "tabModes";
         this.tabModes.Padding = new System.Windows.Forms.Padding(3);
         this.tabModes.Size = new System.Drawing.Size(728, 458);
         this.tabModes.TabIndex = 8;
         this.tabModes.Text = "Modes";
         this.tabModes.UseVisualStyleBackColor = true;
         // 
         // checkedListTypes
         // 
         this.checkedListTypes.CheckOnClick = true;
         this.checkedListTypes.Dock = System.Windows.Forms.DockStyle.Fill;
         this.checkedListTypes.Name = "checkedListTypes";
         this.checkedListTypes.TabIndex = 9;
         this.checkedListTypes.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.checkedListTypes_ItemCheck);
         // 
         // listExtentions
         // 
         this.listExtentions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
         this.listExtentions.IntegralHeight = false;
         this.listExtentions.Location = new System.Drawing.Point(6, 6);
         this.listExtentions.Name = "listExtentions";
         this.listExtentions.Size = new System.Drawing.Size(250, 410);
         this.listExtentions.TabIndex = 10;
         this.listExtentions.SelectedIndexChanged += new System.EventHandler(this.listExtentions_SelectedIndexChanged);
         // 
         // labelFirst
         // 
         this.labelFirst.AutoSize = true;
         this.labelFirst.Location = new System.Drawing.Point(270, 10);
         this.labelFirst.Name = "labelFirst";
         this.labelFirst.Text = "First extension";
         // 
         // labelFirstName
         // 
         this.labelFirstName.AutoSize = true;
         this.labelFirstName.Location = new System.Drawing.Point(280, 37);
         this.labelFirstName.Name = "labelFirstName";
         this.labelFirstName.Text = "Name:";
         // 
         // textFirstName
         // 
         this.textFirstName.Location = new System.Drawing.Point(360, 34);
         this.textFirstName.Name = "textFirstName";
         this.textFirstName.Size = new System.Drawing.Size(350, 20);
         this.textFirstName.TabIndex = 11;
         this.textFirstName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
         // 
         // labelFirstSettings
         // 
         this.labelFirstSettings.AutoSize = true;
         this.labelFirstSettings.Location = new System.Drawing.Point(280, 63);
         this.labelFirstSettings.Name = "labelFirstSettings";
         this.labelFirstSettings.Text = "Settings:";
         // 
         // textFirstSettings
         // 
         this.textFirstSettings.Location = new System.Drawing.Point(360, 60);
         this.textFirstSettings.Name = "textFirstSettings";
         this.textFirstSettings.Size = new System.Drawing.Size(350, 20);
         this.textFirstSettings.TabIndex = 12;
         this.textFirstSettings.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
         // 
         // labelFirstMandatory
         // 
         this.labelFirstMandatory.AutoSize = true;
         this.labelFirstMandatory.Location = new System.Drawing.Point(280, 89);
         this.labelFirstMandatory.Name = "labelFirstMandatory";
         this.labelFirstMandatory.Text = "Mandatory:";
         // 
         // textFirstMandatory
         // 
         this.textFirstMandatory.Location = new System.Drawing.Point(360, 86);
         this.textFirstMandatory.Name = "textFirstMandatory";
         this.textFirstMandatory.Size = new System.Drawing.Size(350, 20);
         this.textFirstMandatory.TabIndex = 13;
         this.textFirstMandatory.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
         // 
         // labelFirstImportant
         // 
         this.labelFirstImportant.AutoSize = true;
         this.labelFirstImportant.Location = new System.Drawing.Point(280, 115);
         this.labelFirstImportant.Name = "labelFirstImportant";
         this.labelFirstImportant.Text = "Important:";
         // 
         // textFirstImportant
         // 
         this.textFirstImportant.Location = new System.Drawing.Point(360, 112);
         this.textFirstImportant.Name = "textFirstImportant";
         this.textFirstImportant.Size = new System.Drawing.Size(350, 20);
         this.textFirstImportant.TabIndex = 14;
         this.textFirstImportant.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
         // 
         // labelSecond
         // 
         this.labelSecond.AutoSize = true;
         this.labelSecond.Location = new System.Drawing.Point(270, 152);
         this.labelSecond.Name = "labelSecond";
         this.labelSecond.Text = "Second extension (optional)";
         // 
         // labelSecondName
         // 
         this.labelSecondName.AutoSize = true;
         this.labelSecondName.Location = new System.Drawing.Point(280, 179);
         this.labelSecondName.Name = "labelSecondName";
         this.labelSecondName.Text = "Name:";
         // 
         // textSecondName
         // 
         this.textSecondName.Location = new System.Drawing.Point(360, 176);
         this.textSecondName.Name = "textSecondName";
         this.textSecondName.Size = new System.Drawing.Size(350, 20);
         this.textSecondName.TabIndex = 15;
         this.textSecondName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
         // 
         // labelSecondSettings
         // 
         this.labelSecondSettings.AutoSize = true;
         this.labelSecondSettings.Location = new System.Drawing.Point(280, 205);
         this.labelSecondSettings.Name = "labelSecondSettings";
         this.labelSecondSettings.Text = "Settings:";
         // 
         // textSecondSettings
         // 
         this.textSecondSettings.Location = new System.Drawing.Point(360, 202);
         this.textSecondSettings.Name = "textSecondSettings";
         this.textSecondSettings.Size = new System.Drawing.Size(350, 20);
         this.textSecondSettings.TabIndex = 16;
         this.textSecondSettings.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
         // 
         // labelSecondMandatory
         // 
         this.labelSecondMandatory.AutoSize = true;
         this.labelSecondMandatory.Location = new System.Drawing.Point(280, 231);
         this.labelSecondMandatory.Name = "labelSecondMandatory";
         this.labelSecondMandatory.Text = "Mandatory:";
         // 
         // textSecondMandatory
         // 
         this.textSecondMandatory.Location = new System.Drawing.Point(360, 228);
         this.textSecondMandatory.Name = "textSecondMandatory";
         this.textSecondMandatory.Size = new System.Drawing.Size(350, 20);
         this.textSecondMandatory.TabIndex = 17;
         this.textSecondMandatory.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
         // 
         // labelSecondImportant
         // 
         this.labelSecondImportant.AutoSize = true;
         this.labelSecondImportant.Location = new System.Drawing.Point(280, 257);
         this.labelSecondImportant.Name = "labelSecondImportant";
         this.labelSecondImportant.Text = "Important:";
         // 
         // textSecondImportant
         // 
         this.textSecondImportant.Location = new System.Drawing.Point(360, 254);
         this.textSecondImportant.Name = "textSecondImportant";
         this.textSecondImportant.Size = new System.Drawing.Size(350, 20);
         this.textSecondImportant.TabIndex = 18;
         this.textSecondImportant.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
         // 
         // btnAddExtention
         // 
         this.btnAddExtention.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
         this.btnAddExtention.Location = new System.Drawing.Point(6, 425);
         this.btnAddExtention.Name = "btnAddExtention";
         this.btnAddExtention.Size = new System.Drawing.Size(75, 23);
         this.btnAddExtention.TabIndex = 19;
         this.btnAddExtention.Text = "Add";
         this.btnAddExtention.UseVisualStyleBackColor = true;
         this.btnAddExtention.Click += new System.EventHandler(this.btnAddExtention_Click);
         // 
         // btnApplyExtention
         // 
         this.btnApplyExtention.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
         this.btnApplyExtention.Location = new System.Drawing.Point(87, 425);
         this.btnApplyExtention.Name = "btnApplyExtention";
         this.btnApplyExtention.Size = new System.Drawing.Size(75, 23);
         this.btnApplyExtention.TabIndex = 20;
         this.btnApplyExtention.Text = "Apply";
         this.btnApplyExtention.UseVisualStyleBackColor = true;
         this.btnApplyExtention.Click += new System.EventHandler(this.btnApplyExtention_Click);
         // 
         // btnRemoveExtention
         // 
         this.btnRemoveExtention.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
         this.btnRemoveExtention.Location = new System.Drawing.Point(168, 425);
         this.btnRemoveExtention.Name = "btnRemoveExtention";
         this.btnRemoveExtention.Size = new System.Drawing.Size(75, 23);
         this.btnRemoveExtention.TabIndex = 21;
         this.btnRemoveExtention.Text = "Remove";
         this.btnRemoveExtention.UseVisualStyleBackColor = true;
         this.btnRemoveExtention.Click += new System.EventHandler(this.btnRemoveExtention_Click);
         // 
         // listPictures
         // 
         this.listPictures.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
         this.listPictures.IntegralHeight = false;
         this.listPictures.Location = new System.Drawing.Point(6, 6);
         this.listPictures.Name = "listPictures";
         this.listPictures.Size = new System.Drawing.Size(240, 384);
         this.listPictures.TabIndex = 22;
         this.listPictures.SelectedIndexChanged += new System.EventHandler(this.listPictures_SelectedIndexChanged);
         // 
         // textPictureName
         // 
         this.textPictureName.Location = new System.Drawing.Point(6, 398);
         this.textPictureName.Name = "textPictureName";
         this.textPictureName.Size = new System.Drawing.Size(240, 20);
         this.textPictureName.TabIndex = 23;
         this.textPictureName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
         // 
         // btnAddPicture
         // 
         this.btnAddPicture.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
         this.btnAddPicture.Location = new System.Drawing.Point(6, 425);
         this.btnAddPicture.Name = "btnAddPicture";
         this.btnAddPicture.Size = new System.Drawing.Size(75, 23);
         this.btnAddPicture.TabIndex = 24;
         this.btnAddPicture.Text = "Add...";
         this.btnAddPicture.UseVisualStyleBackColor = true;
         this.btnAddPicture.Click += new System.EventHandler(this.btnAddPicture_Click);
         // 
         // btnRenamePicture
         // 
         this.btnRenamePicture.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
         this.btnRenamePicture.Location = new System.Drawing.Point(87, 425);
         this.btnRenamePicture.Name = "btnRenamePicture";
         this.btnRenamePicture.Size = new System.Drawing.Size(75, 23);
         this.btnRenamePicture.TabIndex = 25;
         this.btnRenamePicture.Text = "Rename";
         this.btnRenamePicture.UseVisualStyleBackColor = true;
         this.btnRenamePicture.Click += new System.EventHandler(this.btnRenamePicture_Click);
         // 
         // btnRemovePicture
         // 
         this.btnRemovePicture.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
         this.btnRemovePicture.Location = new System.Drawing.Point(168, 425);
         this.btnRemovePicture.Name = "btnRemovePicture";
         this.btnRemovePicture.Size = new System.Drawing.Size(78, 23);
         this.btnRemovePicture.TabIndex = 26;
         this.btnRemovePicture.Text = "Remove";
         this.btnRemovePicture.UseVisualStyleBackColor = true;
         this.btnRemovePicture.Click += new System.EventHandler(this.btnRemovePicture_Click);
         // 
         // pictureHookup
         // 
         this.pictureHookup.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
         this.pictureHookup.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
         this.pictureHookup.Location = new System.Drawing.Point(256, 6);
         this.pictureHookup.Name = "pictureHookup";
         this.pictureHookup.Size = new System.Drawing.Size(464, 444);
         this.pictureHookup.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
         this.pictureHookup.TabStop = false;
         // 
         // listModes
         // 
         this.listModes.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
         this.listModes.IntegralHeight = false;
         this.listModes.Location = new System.Drawing.Point(6, 6);
         this.listModes.Name = "listModes";
         this.listModes.Size = new System.Drawing.Size(250, 410);
         this.listModes.TabIndex = 27;
         this.listModes.SelectedIndexChanged += new System.EventHandler(this.listModes_SelectedIndexChanged);
         // 
         // btnAddMode
         // 
         this.btnAddMode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
         this.btnAddMode.Location = new System.Drawing.Point(6, 425);
         this.btnAddMode.Name = "btnAddMode";
         this.btnAddMode.Size = new System.Drawing.Size(60, 23);
         this.btnAddMode.TabIndex = 28;
         this.btnAddMode.Text = "Add";
         this.btnAddMode.UseVisualStyleBackColor = true;
         this.btnAddMode.Click += new System.EventHandler(this.btnAddMode_Click);
         // 
         // btnRemoveMode
         // 
         this.btnRemoveMode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
         this.btnRemoveMode.Location = new System.Drawing.Point(69, 425);
         this.btnRemoveMode.Name = "btnRemoveMode";
         this.btnRemoveMode.Size = new System.Drawing.Size(60, 23);
         this.btnRemoveMode.TabIndex = 29;
         this.btnRemoveMode.Text = "Remove";
         this.btnRemoveMode.UseVisualStyleBackColor = true;
         this.btnRemoveMode.Click += new System.EventHandler(this.btnRemoveMode_Click);
         // 
         // btnModeUp
         // 
         this.btnModeUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
         this.btnModeUp.Location = new System.Drawing.Point(132, 425);
         this.btnModeUp.Name = "btnModeUp";
         this.btnModeUp.Size = new System.Drawing.Size(60, 23);
         this.btnModeUp.TabIndex = 30;
         this.btnModeUp.Text = "Up";
         this.btnModeUp.UseVisualStyleBackColor = true;
         this.btnModeUp.Click += new System.EventHandler(this.btnModeUp_Click);
         // 
         // btnModeDown
         // 
         this.btnModeDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
         this.btnModeDown.Location = new System.Drawing.Point(195, 425);
         this.btnModeDown.Name = "btnModeDown";
         this.btnModeDown.Size = new System.Drawing.Size(60, 23);
         this.btnModeDown.TabIndex = 31;
         this.btnModeDown.Text = "Down";
         this.btnModeDown.UseVisualStyleBackColor = true;
         this.btnModeDown.Click += new System.EventHandler(this.btnModeDown_Click);
         // 
         // groupMode
         // 
         this.groupMode.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
         this.groupMode.Location = new System.Drawing.Point(265, 6);
         this.groupMode.Name = "groupMode";
         this.groupMode.Size = new System.Drawing.Size(455, 444);
         this.groupMode.TabIndex = 32;
         this.groupMode.TabStop = false;
         this.groupMode.Text = "Mode";
         // 
         // labelModeName
         // 
         this.labelModeName.AutoSize = true;
         this.labelModeName.Location = new System.Drawing.Point(10, 25);
         this.labelModeName.Name = "labelModeName";
         this.labelModeName.Text = "Name:";
         // 
         // textModeName
         // 
         this.textModeName.Location = new System.Drawing.Point(100, 22);
         this.textModeName.Name = "textModeName";
         this.textModeName.Size = new System.Drawing.Size(340, 20);
         this.textModeName.TabIndex = 33;
         this.textModeName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
         this.textModeName.TextChanged += new System.EventHandler(this.ModeField_Changed);
         // 
         // labelConfig
         // 
         this.labelConfig.AutoSize = true;
         this.labelConfig.Location = new System.Drawing.Point(10, 52);
         this.labelConfig.Name = "labelConfig";
         this.labelConfig.Text = "Configuration:";
         // 
         // comboConfig
         // 
         this.comboConfig.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.comboConfig.Location = new System.Drawing.Point(100, 49);
         this.comboConfig.Name = "comboConfig";
         this.comboConfig.Size = new System.Drawing.Size(200, 21);
         this.comboConfig.TabIndex = 34;
         this.comboConfig.SelectedIndexChanged += new System.EventHandler(this.ModeField_Changed);
         // 
         // checkDefault
         // 
         this.checkDefault.AutoSize = true;
         this.checkDefault.Location = new System.Drawing.Point(100, 76);
         this.checkDefault.Name = "checkDefault";
         this.checkDefault.TabIndex = 35;
         this.checkDefault.Text = "Default mode";
         this.checkDefault.UseVisualStyleBackColor = true;
         this.checkDefault.CheckedChanged += new System.EventHandler(this.ModeField_Changed);
         // 
         // labelPicture
         // 
         this.labelPicture.AutoSize = true;
         this.labelPicture.Location = new System.Drawing.Point(10, 106);
         this.labelPicture.Name = "labelPicture";
         this.labelPicture.Text = "Hookup picture:";
         // 
         // comboPicture
         // 
         this.comboPicture.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.comboPicture.Location = new System.Drawing.Point(100, 103);
         this.comboPicture.Name = "comboPicture";
         this.comboPicture.Size = new System.Drawing.Size(200, 21);
         this.comboPicture.TabIndex = 36;
         this.comboPicture.SelectedIndexChanged += new System.EventHandler(this.ModeField_Changed);
         // 
         // labelChannel1
         // 
         this.labelChannel1.AutoSize = true;
         this.labelChannel1.Location = new System.Drawing.Point(10, 133);
         this.labelChannel1.Name = "labelChannel1";
         this.labelChannel1.Text = "Channel 1 label:";
         // 
         // textChannel1
         // 
         this.textChannel1.Location = new System.Drawing.Point(100, 130);
         this.textChannel1.Name = "textChannel1";
         this.textChannel1.Size = new System.Drawing.Size(200, 20);
         this.textChannel1.TabIndex = 37;
         this.textChannel1.TextChanged += new System.EventHandler(this.ModeField_Changed);
         // 
         // labelChannel2
         // 
         this.labelChannel2.AutoSize = true;
         this.labelChannel2.Location = new System.Drawing.Point(10, 160);
         this.labelChannel2.Name = "labelChannel2";
         this.labelChannel2.Text = "Channel 2 label:";
         // 
         // textChannel2
         // 
         this.textChannel2.Location = new System.Drawing.Point(100, 157);
         this.textChannel2.Name = "textChannel2";
         this.textChannel2.Size = new System.Drawing.Size(200, 20);
         this.textChannel2.TabIndex = 38;
         this.textChannel2.TextChanged += new System.EventHandler(this.ModeField_Changed);
         // 
         // pictureMode
         // 
         this.pictureMode.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
         this.pictureMode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
         this.pictureMode.Location = new System.Drawing.Point(10, 187);
         this.pictureMode.Name = "pictureMode";
         this.pictureMode.Size = new System.Drawing.Size(435, 247);
         this.pictureMode.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
         this.pictureMode.TabStop = false;
         // 
         // openFileDialog
         // 
         this.openFileDialog.Filter = "Test object definition (*.xml)|*.xml|All files (*.*)|*.*";
         // 
         // saveFileDialog
         // 
         this.saveFileDialog.DefaultExt = "xml";
         this.saveFileDialog.Filter = "Test object definition (*.xml)|*.xml|All files (*.*)|*.*";
         // 
         // openImageDialog
         // 
         this.openImageDialog.Filter = "Images (*.bmp;*.png;*.jpg;*.gif)|*.bmp;*.png;*.jpg;*.jpeg;*.gif|All files (*.*)|*.*";
         this.tabControl.Controls.Add(this.tabTypes);
         this.tabControl.Controls.Add(this.tabExtentions);
         this.tabControl.Controls.Add(this.tabPictures);
         this.tabControl.Controls.Add(this.tabModes);
         this.tabTypes.Controls.Add(this.checkedListTypes);
         this.tabExtentions.Controls.Add(this.listExtentions);
         this.tabExtentions.Controls.Add(this.labelFirst);
         this.tabExtentions.Controls.Add(this.labelFirstName);
         this.tabExtentions.Controls.Add(this.textFirstName);
         this.tabExtentions.Controls.Add(this.labelFirstSettings);
         this.tabExtentions.Controls.Add(this.textFirstSettings);
         this.tabExtentions.Controls.Add(this.labelFirstMandatory);
         this.tabExtentions.Controls.Add(this.textFirstMandatory);
         this.tabExtentions.Controls.Add(this.labelFirstImportant);
         this.tabExtentions.Controls.Add(this.textFirstImportant);
         this.tabExtentions.Controls.Add(this.labelSecond);
         this.tabExtentions.Controls.Add(this.labelSecondName);
         this.tabExtentions.Controls.Add(this.textSecondName);
         this.tabExtentions.Controls.Add(this.labelSecondSettings);
         this.tabExtentions.Controls.Add(this.textSecondSettings);
         this.tabExtentions.Controls.Add(this.labelSecondMandatory);
         this.tabExtentions.Controls.Add(this.textSecondMandatory);
         this.tabExtentions.Controls.Add(this.labelSecondImportant);
         this.tabExtentions.Controls.Add(this.textSecondImportant);
         this.tabExtentions.Controls.Add(this.btnAddExtention);
         this.tabExtentions.Controls.Add(this.btnApplyExtention);
         this.tabExtentions.Controls.Add(this.btnRemoveExtention);
         this.tabPictures.Controls.Add(this.listPictures);
         this.tabPictures.Controls.Add(this.textPictureName);
         this.tabPictures.Controls.Add(this.btnAddPicture);
         this.tabPictures.Controls.Add(this.btnRenamePicture);
         this.tabPictures.Controls.Add(this.btnRemovePicture);
         this.tabPictures.Controls.Add(this.pictureHookup);
         this.tabModes.Controls.Add(this.listModes);
         this.tabModes.Controls.Add(this.btnAddMode);
         this.tabModes.Controls.Add(this.btnRemoveMode);
         this.tabModes.Controls.Add(this.btnModeUp);
         this.tabModes.Controls.Add(this.btnModeDown);
         this.tabModes.Controls.Add(this.groupMode);
         this.groupMode.Controls.Add(this.labelModeName);
         this.groupMode.Controls.Add(this.textModeName);
         this.groupMode.Controls.Add(this.labelConfig);
         this.groupMode.Controls.Add(this.comboConfig);
         this.groupMode.Controls.Add(this.checkDefault);
         this.groupMode.Controls.Add(this.labelPicture);
         this.groupMode.Controls.Add(this.comboPicture);
         this.groupMode.Controls.Add(this.labelChannel1);
         this.groupMode.Controls.Add(this.textChannel1);
         this.groupMode.Controls.Add(this.labelChannel2);
         this.groupMode.Controls.Add(this.textChannel2);
         this.groupMode.Controls.Add(this.pictureMode);
         // 
         // Designer
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.ClientSize = new System.Drawing.Size(760, 560);
         this.Controls.Add(this.tabControl);
         this.Controls.Add(this.textType);
         this.Controls.Add(this.labelType);
         this.Controls.Add(this.textName);
         this.Controls.Add(this.labelName);
         this.Controls.Add(this.menuStrip);
         this.MainMenuStrip = this.menuStrip;
         this.MinimumSize = new System.Drawing.Size(640, 480);
         this.Name = "Designer";
         this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
         this.Text = "Test Object Designer";
         ((System.ComponentModel.ISupportInitialize)(this.pictureHookup)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.pictureMode)).EndInit();
         this.groupMode.ResumeLayout(false);
         this.groupMode.PerformLayout();
         this.tabModes.ResumeLayout(false);
         this.tabPictures.ResumeLayout(false);
         this.tabPictures.PerformLayout();
         this.tabExtentions.ResumeLayout(false);
         this.tabExtentions.PerformLayout();
         this.tabTypes.ResumeLayout(false);
         this.tabTypes.PerformLayout();
         this.tabControl.ResumeLayout(false);
         this.menuStrip.ResumeLayout(false);
         this.menuStrip.PerformLayout();
         this.ResumeLayout(false);
         this.PerformLayout();

      }

      #endregion

      private System.Windows.Forms.MenuStrip menuStrip;
      private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
      private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
      private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
      private System.Windows.Forms.ToolStripMenuItem saveAsToolStripMenuItem;
      private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
      private System.Windows.Forms.Label labelName;
      private System.Windows.Forms.TextBox textName;
      private System.Windows.Forms.Label labelType;
      private System.Windows.Forms.TextBox textType;
      private System.Windows.Forms.TabControl tabControl;
      private System.Windows.Forms.TabPage tabTypes;
      private System.Windows.Forms.TabPage tabExtentions;
      private System.Windows.Forms.TabPage tabPictures;
      private System.Windows.Forms.TabPage tabModes;
      private System.Windows.Forms.CheckedListBox checkedListTypes;
      private System.Windows.Forms.ListBox listExtentions;
      private System.Windows.Forms.Label labelFirst;
      private System.Windows.Forms.Label labelFirstName;
      private System.Windows.Forms.TextBox textFirstName;
      private System.Windows.Forms.Label labelFirstSettings;
      private System.Windows.Forms.TextBox textFirstSettings;
      private System.Windows.Forms.Label labelFirstMandatory;
      private System.Windows.Forms.TextBox textFirstMandatory;
      private System.Windows.Forms.Label labelFirstImportant;
      private System.Windows.Forms.TextBox textFirstImportant;
      private System.Windows.Forms.Label labelSecond;
      private System.Windows.Forms.Label labelSecondName;
      private System.Windows.Forms.TextBox textSecondName;
      private System.Windows.Forms.Label labelSecondSettings;
      private System.Windows.Forms.TextBox textSecondSettings;
      private System.Windows.Forms.Label labelSecondMandatory;
      private System.Windows.Forms.TextBox textSecondMandatory;
      private System.Windows.Forms.Label labelSecondImportant;
      private System.Windows.Forms.TextBox textSecondImportant;
      private System.Windows.Forms.Button btnAddExtention;
      private System.Windows.Forms.Button btnApplyExtention;
      private System.Windows.Forms.Button btnRemoveExtention;
      private System.Windows.Forms.ListBox listPictures;
      private System.Windows.Forms.TextBox textPictureName;
      private System.Windows.Forms.Button btnAddPicture;
      private System.Windows.Forms.Button btnRenamePicture;
      private System.Windows.Forms.Button btnRemovePicture;
      private System.Windows.Forms.PictureBox pictureHookup;
      private System.Windows.Forms.ListBox listModes;
      private System.Windows.Forms.Button btnAddMode;
      private System.Windows.Forms.Button btnRemoveMode;
      private System.Windows.Forms.Button btnModeUp;
      private System.Windows.Forms.Button btnModeDown;
      private System.Windows.Forms.GroupBox groupMode;
      private System.Windows.Forms.Label labelModeName;
      private System.Windows.Forms.TextBox textModeName;
      private System.Windows.Forms.Label labelConfig;
      private System.Windows.Forms.ComboBox comboConfig;
      private System.Windows.Forms.CheckBox checkDefault;
      private System.Windows.Forms.Label labelPicture;
      private System.Windows.Forms.ComboBox comboPicture;
      private System.Windows.Forms.Label labelChannel1;
      private System.Windows.Forms.TextBox textChannel1;
      private System.Windows.Forms.Label labelChannel2;
      private System.Windows.Forms.TextBox textChannel2;
      private System.Windows.Forms.PictureBox pictureMode;
      private System.Windows.Forms.OpenFileDialog openFileDialog;
      private System.Windows.Forms.SaveFileDialog saveFileDialog;
      private System.Windows.Forms.OpenFileDialog openImageDialog;
   }
}
