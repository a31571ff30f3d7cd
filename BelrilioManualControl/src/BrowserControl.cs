/*
 * Shows a test browser list above a bottom-docked Open File button. The button opens a file dialog
 * through AppCore.file, while clicking a recent entry opens that path directly.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Belrilio.Controls;
using Belrilio300.DataTypes;
using Belrilio.ManualControl.TestBrowser;
using Belrilio.ManualControl.TestBrowser.Browser;

namespace Belrilio.ManualControl
{
    public class BrowserControl : UserControl
    {
        /// <summary>
        /// Owns the image list, so disposing it in Dispose also releases the button icons.
        /// </summary>
        private IContainer components;
        private BelrilioButton btnLoad;
        public TestContainer testContainer;
        private ImageList imageList;
        private Panel panel1;

        public BrowserControl()
        {
            InitializeComponent();
            // Every file open goes through this event, whether it came from the dialog or from the
            // recent list, so the recent list is updated in one place.
            AppCore.file.FileOpenedEvent += file_FileOpenedEvent;
        }

        void file_FileOpenedEvent(object sender, FileEventArgs e)
        {
            // A file reopened from the recent list also passes through here and is handed to
            // AddRecent again.
            testContainer.AddRecent(e.File.FileName);
        }

        private void btnLoad_Click(object sender, EventArgs e)
        {
            AppCore.file.OpenDialog();
        }

        private void testContainer_RecentFileClick(object sender, RecentFileEventArgs e)
        {
            // A failed open is reported back to the test container through the event args rather
            // than by throwing.
            if (!AppCore.file.Open(e.FilePath))
            {
                e.ClickFailed = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Child controls are disposed by base.Dispose; only the designer container needs
            // disposing here.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The fill-docked testContainer is added before panel1, so the bottom panel is docked
        /// first and the list fills the space above it.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(BrowserControl));
            this.imageList = new ImageList(this.components);
            this.btnLoad = new BelrilioButton();
            this.testContainer = new TestContainer();
            this.panel1 = new Panel();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageList
            // 
            this.imageList.ImageStream = (ImageListStreamer)resources.GetObject("imageList.ImageStream");
            this.imageList.TransparentColor = Color.Transparent;
            this.imageList.Images.SetKeyName(0, "Folder open.ico");
            this.imageList.Images.SetKeyName(1, "Ok.ico");
            this.imageList.Images.SetKeyName(2, "Cancel.ico");
            this.imageList.Images.SetKeyName(3, "Minus.ico");
            this.imageList.Images.SetKeyName(4, "Plus.ico");
            this.imageList.Images.SetKeyName(5, "Arrow next.ico");
            this.imageList.Images.SetKeyName(6, "Arrow previous.ico");
            this.imageList.Images.SetKeyName(7, "Attach.ico");
            this.imageList.Images.SetKeyName(8, "Folder up.ico");
            // 
            // btnLoad
            // 
            this.btnLoad.AdjustColor = false;
            this.btnLoad.BackColor = Color.Gold;
            this.btnLoad.BorderColor = Color.Black;
            this.btnLoad.BorderFlashColor = Color.Empty;
            this.btnLoad.Dock = DockStyle.Fill;
            this.btnLoad.Font = new Font("Arial", 9.75F);
            this.btnLoad.Font2 = null;
            this.btnLoad.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnLoad.ImageIndex = 0;
            this.btnLoad.ImageList = this.imageList;
            this.btnLoad.Location = new Point(3, 0);
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.RoundCorners = Corners.All;
            this.btnLoad.Size = new Size(232, 42);
            this.btnLoad.Split = false;
            this.btnLoad.SplitFont = new Font("Microsoft Sans Serif", 8.25F);
            this.btnLoad.SplitSize = 30;
            this.btnLoad.SplitText = null;
            this.btnLoad.TabIndex = 0;
            this.btnLoad.Text = "Open File...";
            this.btnLoad.Text2 = null;
            this.btnLoad.TextFlashColor = Color.Empty;
            this.btnLoad.Click += new EventHandler(this.btnLoad_Click);
            // 
            // testContainer
            // 
            this.testContainer.BackColor = SystemColors.Control;
            this.testContainer.Dock = DockStyle.Fill;
            this.testContainer.Location = new Point(0, 0);
            this.testContainer.MinimumSize = new Size(54, 0);
            this.testContainer.Name = "testContainer";
            this.testContainer.Size = new Size(235, 434);
            this.testContainer.TabIndex = 0;
            this.testContainer.RecentFileClick += new EventHandler<RecentFileEventArgs>(this.testContainer_RecentFileClick);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnLoad);
            this.panel1.Dock = DockStyle.Bottom;
            this.panel1.Location = new Point(0, 434);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new Padding(3, 0, 0, 3);
            this.panel1.Size = new Size(235, 45);
            this.panel1.TabIndex = 1;
            // 
            // BrowserControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.testContainer);
            this.Controls.Add(this.panel1);
            this.Name = "BrowserControl";
            this.Padding = new Padding(0, 0, 0, 3);
            this.Size = new Size(235, 482);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
