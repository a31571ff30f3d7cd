namespace Belrilio.Communication
{
    partial class ConnectionDialog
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
            this.listFoundItems = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.label1 = new System.Windows.Forms.Label();
            this.textMediaAddress = new System.Windows.Forms.TextBox();
            this.checkRemember = new System.Windows.Forms.CheckBox();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonConnect = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.labelRemember = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // listFoundItems
            // 
            this.listFoundItems.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
            this.listFoundItems.FullRowSelect = true;
            this.listFoundItems.HideSelection = false;
            this.listFoundItems.Location = new System.Drawing.Point(12, 43);
            this.listFoundItems.MultiSelect = false;
            this.listFoundItems.Name = "listFoundItems";
            this.listFoundItems.Size = new System.Drawing.Size(415, 138);
            this.listFoundItems.TabIndex = 0;
            this.listFoundItems.UseCompatibleStateImageBehavior = false;
            this.listFoundItems.View = System.Windows.Forms.View.Details;
            this.listFoundItems.SelectedIndexChanged += new System.EventHandler(this.listFoundItems_SelectedIndexChanged);
            this.listFoundItems.DoubleClick += new System.EventHandler(this.buttonConnect_Click);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Serial No";
            this.columnHeader1.Width = 100;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Instrument";
            this.columnHeader2.Width = 61;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Information";
            this.columnHeader3.Width = 250;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 190);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(263, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Enter the address/port (ex. IP: 192.168.0.99 or COM4)";
            // 
            // textMediaAddress
            // 
            this.textMediaAddress.Location = new System.Drawing.Point(12, 206);
            this.textMediaAddress.Name = "textMediaAddress";
            this.textMediaAddress.Size = new System.Drawing.Size(415, 20);
            this.textMediaAddress.TabIndex = 2;
            this.textMediaAddress.TextChanged += new System.EventHandler(this.textMediaAddress_TextChanged);
            // 
            // checkRemember
            // 
            this.checkRemember.AutoSize = true;
            this.checkRemember.Location = new System.Drawing.Point(12, 232);
            this.checkRemember.Name = "checkRemember";
            this.checkRemember.Size = new System.Drawing.Size(152, 17);
            this.checkRemember.TabIndex = 3;
            this.checkRemember.Text = "Always connect to this unit";
            this.checkRemember.UseVisualStyleBackColor = true;
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(352, 240);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 4;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonConnect
            // 
            this.buttonConnect.Enabled = false;
            this.buttonConnect.Location = new System.Drawing.Point(271, 240);
            this.buttonConnect.Name = "buttonConnect";
            this.buttonConnect.Size = new System.Drawing.Size(75, 23);
            this.buttonConnect.TabIndex = 5;
            this.buttonConnect.Text = "Connect";
            this.buttonConnect.UseVisualStyleBackColor = true;
            this.buttonConnect.Click += new System.EventHandler(this.buttonConnect_Click);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(12, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(415, 31);
            this.label2.TabIndex = 6;
            this.label2.Text = "Found instrument(s)";
            // 
            // labelRemember
            // 
            this.labelRemember.AutoSize = true;
            this.labelRemember.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F);
            this.labelRemember.Location = new System.Drawing.Point(28, 252);
            this.labelRemember.Name = "labelRemember";
            this.labelRemember.Size = new System.Drawing.Size(9, 9);
            this.labelRemember.TabIndex = 7;
            this.labelRemember.Text = "  ";
            // 
            // ConnectionDialog
            // 
            this.AcceptButton = this.buttonConnect;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(439, 275);
            this.Controls.Add(this.labelRemember);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.buttonConnect);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.checkRemember);
            this.Controls.Add(this.textMediaAddress);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.listFoundItems);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConnectionDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Connect";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnFormClosing);
            this.Load += new System.EventHandler(this.OnFormLoad);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ListView listFoundItems;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textMediaAddress;
        private System.Windows.Forms.CheckBox checkRemember;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonConnect;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.Label labelRemember;
    }
}
