namespace Belrilio.ManualControl.TestBrowser.Browser {
    partial class FileNode {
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
            this.back = new Belrilio.Controls.BelrilioSquare(this.components);
            this.holder = new Belrilio.Controls.BelrilioSquare(this.components);
            this.container = new Belrilio.Controls.BelrilioLayoutPanel();
            this.fileHeader1 = new Belrilio.ManualControl.TestBrowser.Browser.FileHeader();
            this.back.SuspendLayout();
            this.holder.SuspendLayout();
            this.SuspendLayout();
            // 
            // back
            // 
            this.back.BackColor = System.Drawing.Color.LightGray;
            this.back.BorderColor = System.Drawing.Color.LightSlateGray;
            this.back.Controls.Add(this.holder);
            this.back.Controls.Add(this.fileHeader1);
            this.back.Dock = System.Windows.Forms.DockStyle.Fill;
            this.back.Location = new System.Drawing.Point(0, 0);
            this.back.Name = "back";
            this.back.Padding = new System.Windows.Forms.Padding(6);
            this.back.RoundCorners = Belrilio.Controls.Corners.TopLeft | Belrilio.Controls.Corners.TopRight | Belrilio.Controls.Corners.BottomLeft | Belrilio.Controls.Corners.BottomRight;
            this.back.Size = new System.Drawing.Size(150, 183);
            this.back.TabIndex = 2;
            // 
            // holder
            // 
            this.holder.BackColor = System.Drawing.Color.LightSkyBlue;
            this.holder.BorderColor = System.Drawing.Color.LightSlateGray;
            this.holder.Controls.Add(this.container);
            this.holder.Dock = System.Windows.Forms.DockStyle.Top;
            this.holder.Location = new System.Drawing.Point(6, 52);
            this.holder.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.holder.Name = "holder";
            this.holder.Padding = new System.Windows.Forms.Padding(3);
            this.holder.RoundCorners = Belrilio.Controls.Corners.BottomRight | Belrilio.Controls.Corners.BottomLeft;
            this.holder.Size = new System.Drawing.Size(138, 100);
            this.holder.TabIndex = 3;
            // 
            // container
            // 
            this.container.Dock = System.Windows.Forms.DockStyle.Fill;
            this.container.Location = new System.Drawing.Point(3, 3);
            this.container.Name = "container";
            this.container.Scrollable = false;
            this.container.Size = new System.Drawing.Size(132, 94);
            this.container.TabIndex = 3;
            this.container.Layout += new System.Windows.Forms.LayoutEventHandler(this.container_Layout);
            // 
            // fileHeader1
            // 
            this.fileHeader1.Dock = System.Windows.Forms.DockStyle.Top;
            this.fileHeader1.Location = new System.Drawing.Point(6, 6);
            this.fileHeader1.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.fileHeader1.Name = "fileHeader1";
            this.fileHeader1.Size = new System.Drawing.Size(138, 46);
            this.fileHeader1.TabIndex = 2;
            this.fileHeader1.CloseClick += new System.EventHandler(this.fileHeader1_Click);
            this.fileHeader1.OpenFolderClick += new System.EventHandler(this.fileHeader1_OpenFolderClick);
            this.fileHeader1.SendEMailClick += new System.EventHandler(this.fileHeader1_SendEMailClick);
            this.fileHeader1.Resize += new System.EventHandler(this.fileHeader1_Resize);
            this.fileHeader1.Layout += new System.Windows.Forms.LayoutEventHandler(this.fileHeader1_Layout);
            // 
            // FileNode
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.back);
            this.MinimumSize = new System.Drawing.Size(150, 0);
            this.Name = "FileNode";
            this.Size = new System.Drawing.Size(150, 183);
            this.Layout += new System.Windows.Forms.LayoutEventHandler(this.fileNode_Layout);
            this.back.ResumeLayout(false);
            this.holder.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Belrilio.Controls.BelrilioSquare back;
        private FileHeader fileHeader1;
        private Belrilio.Controls.BelrilioLayoutPanel container;
        private Belrilio.Controls.BelrilioSquare holder;
    }
}
