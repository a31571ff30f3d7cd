namespace Belrilio.ManualControl.TestBrowser.Browser
{
    partial class TestContainer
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TestContainer));
            this.imageSmall = new System.Windows.Forms.ImageList(this.components);
            this.images = new System.Windows.Forms.ImageList(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnDeleteSweep = new Belrilio.Controls.BelrilioButton();
            this.recent = new Belrilio.Controls.BelrilioLayoutPanel();
            this.belrilioSquare1 = new Belrilio.Controls.BelrilioSquare(this.components);
            this.note = new System.Windows.Forms.Label();
            this.belrilioSquare2 = new Belrilio.Controls.BelrilioSquare(this.components);
            this.link1 = new System.Windows.Forms.LinkLabel();
            this.belrilioSquare3 = new Belrilio.Controls.BelrilioSquare(this.components);
            this.link2 = new System.Windows.Forms.LinkLabel();
            this.belrilioSquare4 = new Belrilio.Controls.BelrilioSquare(this.components);
            this.link3 = new System.Windows.Forms.LinkLabel();
            this.belrilioSquare5 = new Belrilio.Controls.BelrilioSquare(this.components);
            this.link4 = new System.Windows.Forms.LinkLabel();
            this.belrilioSquare6 = new Belrilio.Controls.BelrilioSquare(this.components);
            this.link5 = new System.Windows.Forms.LinkLabel();
            this.belrilioSquare7 = new Belrilio.Controls.BelrilioSquare(this.components);
            this.link6 = new System.Windows.Forms.LinkLabel();
            this.belrilioSquare8 = new Belrilio.Controls.BelrilioSquare(this.components);
            this.link7 = new System.Windows.Forms.LinkLabel();
            this.belrilioSquare9 = new Belrilio.Controls.BelrilioSquare(this.components);
            this.link8 = new System.Windows.Forms.LinkLabel();
            this.belrilioSquare10 = new Belrilio.Controls.BelrilioSquare(this.components);
            this.link9 = new System.Windows.Forms.LinkLabel();
            this.belrilioSquare11 = new Belrilio.Controls.BelrilioSquare(this.components);
            this.link10 = new System.Windows.Forms.LinkLabel();
            this.container = new Belrilio.Controls.BelrilioLayoutPanel();
            this.panel1.SuspendLayout();
            this.recent.SuspendLayout();
            this.belrilioSquare1.SuspendLayout();
            this.belrilioSquare2.SuspendLayout();
            this.belrilioSquare3.SuspendLayout();
            this.belrilioSquare4.SuspendLayout();
            this.belrilioSquare5.SuspendLayout();
            this.belrilioSquare6.SuspendLayout();
            this.belrilioSquare7.SuspendLayout();
            this.belrilioSquare8.SuspendLayout();
            this.belrilioSquare9.SuspendLayout();
            this.belrilioSquare10.SuspendLayout();
            this.belrilioSquare11.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageSmall
            // 
            this.imageSmall.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageSmall.ImageStream")));
            this.imageSmall.TransparentColor = System.Drawing.Color.Transparent;
            this.imageSmall.Images.SetKeyName(0, "Delete.png");
            // 
            // images
            // 
            this.images.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("images.ImageStream")));
            this.images.TransparentColor = System.Drawing.Color.Transparent;
            this.images.Images.SetKeyName(0, "ToggleDown.ico");
            this.images.Images.SetKeyName(1, "ToggleUp.ico");
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnDeleteSweep);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 398);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.panel1.Size = new System.Drawing.Size(236, 42);
            this.panel1.TabIndex = 13;
            // 
            // btnDeleteSweep
            // 
            this.btnDeleteSweep.AdjustColor = false;
            this.btnDeleteSweep.BackColor = System.Drawing.Color.Salmon;
            this.btnDeleteSweep.BorderColor = System.Drawing.Color.Black;
            this.btnDeleteSweep.BorderFlashColor = System.Drawing.Color.Empty;
            this.btnDeleteSweep.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnDeleteSweep.Font = new System.Drawing.Font("Arial", 9.75F);
            this.btnDeleteSweep.Font2 = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btnDeleteSweep.Location = new System.Drawing.Point(3, 0);
            this.btnDeleteSweep.Name = "btnDeleteSweep";
            this.btnDeleteSweep.RoundCorners = Belrilio.Controls.Corners.All;
            this.btnDeleteSweep.Size = new System.Drawing.Size(233, 42);
            this.btnDeleteSweep.Split = false;
            this.btnDeleteSweep.SplitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btnDeleteSweep.SplitSize = 30;
            this.btnDeleteSweep.SplitText = null;
            this.btnDeleteSweep.TabIndex = 12;
            this.btnDeleteSweep.Text = "Delete Test";
            this.btnDeleteSweep.Text2 = null;
            this.btnDeleteSweep.TextFlashColor = System.Drawing.Color.Empty;
            this.btnDeleteSweep.Click += new System.EventHandler(this.btnShowRecent_Click);
            // 
            // recent
            // 
            this.recent.Controls.Add(this.belrilioSquare1);
            this.recent.Controls.Add(this.belrilioSquare2);
            this.recent.Controls.Add(this.belrilioSquare3);
            this.recent.Controls.Add(this.belrilioSquare4);
            this.recent.Controls.Add(this.belrilioSquare5);
            this.recent.Controls.Add(this.belrilioSquare6);
            this.recent.Controls.Add(this.belrilioSquare7);
            this.recent.Controls.Add(this.belrilioSquare8);
            this.recent.Controls.Add(this.belrilioSquare9);
            this.recent.Controls.Add(this.belrilioSquare10);
            this.recent.Controls.Add(this.belrilioSquare11);
            this.recent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.recent.Location = new System.Drawing.Point(0, 0);
            this.recent.Name = "recent";
            this.recent.Scrollable = true;
            this.recent.Size = new System.Drawing.Size(236, 398);
            this.recent.TabIndex = 0;
            // 
            // belrilioSquare1
            // 
            this.belrilioSquare1.BackColor = System.Drawing.Color.Silver;
            this.belrilioSquare1.BorderColor = System.Drawing.Color.LightSlateGray;
            this.belrilioSquare1.Controls.Add(this.note);
            this.belrilioSquare1.Dock = System.Windows.Forms.DockStyle.Top;
            this.belrilioSquare1.Location = new System.Drawing.Point(3, 3);
            this.belrilioSquare1.Name = "belrilioSquare1";
            this.belrilioSquare1.Padding = new System.Windows.Forms.Padding(3);
            this.belrilioSquare1.RoundCorners = Belrilio.Controls.Corners.TopLeft | Belrilio.Controls.Corners.TopRight;
            this.belrilioSquare1.Size = new System.Drawing.Size(230, 38);
            this.belrilioSquare1.TabIndex = 0;
            // 
            // note
            // 
            this.note.AutoEllipsis = true;
            this.note.Dock = System.Windows.Forms.DockStyle.Fill;
            this.note.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.note.Location = new System.Drawing.Point(3, 3);
            this.note.Name = "note";
            this.note.Size = new System.Drawing.Size(224, 32);
            this.note.TabIndex = 0;
            this.note.Text = "Recent Files";
            this.note.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // belrilioSquare2
            // 
            this.belrilioSquare2.BackColor = System.Drawing.Color.Silver;
            this.belrilioSquare2.BorderColor = System.Drawing.Color.LightSlateGray;
            this.belrilioSquare2.Controls.Add(this.link1);
            this.belrilioSquare2.Dock = System.Windows.Forms.DockStyle.Top;
            this.belrilioSquare2.Location = new System.Drawing.Point(3, 47);
            this.belrilioSquare2.Margin = new System.Windows.Forms.Padding(3, 3, 3, 1);
            this.belrilioSquare2.Name = "belrilioSquare2";
            this.belrilioSquare2.Padding = new System.Windows.Forms.Padding(3);
            this.belrilioSquare2.Size = new System.Drawing.Size(230, 32);
            this.belrilioSquare2.TabIndex = 2;
            // 
            // link1
            // 
            this.link1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.link1.AutoEllipsis = true;
            this.link1.Enabled = false;
            this.link1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.link1.Location = new System.Drawing.Point(3, 3);
            this.link1.Margin = new System.Windows.Forms.Padding(3);
            this.link1.Name = "link1";
            this.link1.Size = new System.Drawing.Size(224, 26);
            this.link1.TabIndex = 1;
            this.link1.TabStop = true;
            this.link1.Text = "Empty";
            this.link1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.link1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnLinkClicked);
            this.link1.Resize += new System.EventHandler(this.OnLinkResize);
            // 
            // belrilioSquare3
            // 
            this.belrilioSquare3.BackColor = System.Drawing.Color.Silver;
            this.belrilioSquare3.BorderColor = System.Drawing.Color.LightSlateGray;
            this.belrilioSquare3.Controls.Add(this.link2);
            this.belrilioSquare3.Dock = System.Windows.Forms.DockStyle.Top;
            this.belrilioSquare3.Location = new System.Drawing.Point(3, 81);
            this.belrilioSquare3.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.belrilioSquare3.Name = "belrilioSquare3";
            this.belrilioSquare3.Padding = new System.Windows.Forms.Padding(3);
            this.belrilioSquare3.Size = new System.Drawing.Size(230, 32);
            this.belrilioSquare3.TabIndex = 3;
            // 
            // link2
            // 
            this.link2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.link2.Enabled = false;
            this.link2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.link2.Location = new System.Drawing.Point(3, 3);
            this.link2.Margin = new System.Windows.Forms.Padding(3);
            this.link2.Name = "link2";
            this.link2.Size = new System.Drawing.Size(224, 26);
            this.link2.TabIndex = 2;
            this.link2.TabStop = true;
            this.link2.Text = "Empty";
            this.link2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.link2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnLinkClicked);
            this.link2.Resize += new System.EventHandler(this.OnLinkResize);
            // 
            // belrilioSquare4
            // 
            this.belrilioSquare4.BackColor = System.Drawing.Color.Silver;
            this.belrilioSquare4.BorderColor = System.Drawing.Color.LightSlateGray;
            this.belrilioSquare4.Controls.Add(this.link3);
            this.belrilioSquare4.Dock = System.Windows.Forms.DockStyle.Top;
            this.belrilioSquare4.Location = new System.Drawing.Point(3, 115);
            this.belrilioSquare4.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.belrilioSquare4.Name = "belrilioSquare4";
            this.belrilioSquare4.Padding = new System.Windows.Forms.Padding(3);
            this.belrilioSquare4.Size = new System.Drawing.Size(230, 32);
            this.belrilioSquare4.TabIndex = 4;
            // 
            // link3
            // 
            this.link3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.link3.Enabled = false;
            this.link3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.link3.Location = new System.Drawing.Point(3, 3);
            this.link3.Margin = new System.Windows.Forms.Padding(3);
            this.link3.Name = "link3";
            this.link3.Size = new System.Drawing.Size(224, 26);
            this.link3.TabIndex = 3;
            this.link3.TabStop = true;
            this.link3.Text = "Empty";
            this.link3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.link3.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnLinkClicked);
            this.link3.Resize += new System.EventHandler(this.OnLinkResize);
            // 
            // belrilioSquare5
            // 
            this.belrilioSquare5.BackColor = System.Drawing.Color.Silver;
            this.belrilioSquare5.BorderColor = System.Drawing.Color.LightSlateGray;
            this.belrilioSquare5.Controls.Add(this.link4);
            this.belrilioSquare5.Dock = System.Windows.Forms.DockStyle.Top;
            this.belrilioSquare5.Location = new System.Drawing.Point(3, 149);
            this.belrilioSquare5.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.belrilioSquare5.Name = "belrilioSquare5";
            this.belrilioSquare5.Padding = new System.Windows.Forms.Padding(3);
            this.belrilioSquare5.Size = new System.Drawing.Size(230, 32);
            this.belrilioSquare5.TabIndex = 5;
            // 
            // link4
            // 
            this.link4.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.link4.Enabled = false;
            this.link4.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.link4.Location = new System.Drawing.Point(3, 3);
            this.link4.Margin = new System.Windows.Forms.Padding(3);
            this.link4.Name = "link4";
            this.link4.Size = new System.Drawing.Size(224, 26);
            this.link4.TabIndex = 4;
            this.link4.TabStop = true;
            this.link4.Text = "Empty";
            this.link4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.link4.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnLinkClicked);
            this.link4.Resize += new System.EventHandler(this.OnLinkResize);
            // 
            // belrilioSquare6
            // 
            this.belrilioSquare6.BackColor = System.Drawing.Color.Silver;
            this.belrilioSquare6.BorderColor = System.Drawing.Color.LightSlateGray;
            this.belrilioSquare6.Controls.Add(this.link5);
            this.belrilioSquare6.Dock = System.Windows.Forms.DockStyle.Top;
            this.belrilioSquare6.Location = new System.Drawing.Point(3, 183);
            this.belrilioSquare6.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.belrilioSquare6.Name = "belrilioSquare6";
            this.belrilioSquare6.Padding = new System.Windows.Forms.Padding(3);
            this.belrilioSquare6.Size = new System.Drawing.Size(230, 32);
            this.belrilioSquare6.TabIndex = 6;
            // 
            // link5
            // 
            this.link5.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.link5.Enabled = false;
            this.link5.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.link5.Location = new System.Drawing.Point(3, 3);
            this.link5.Margin = new System.Windows.Forms.Padding(3);
            this.link5.Name = "link5";
            this.link5.Size = new System.Drawing.Size(224, 26);
            this.link5.TabIndex = 5;
            this.link5.TabStop = true;
            this.link5.Text = "Empty";
            this.link5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.link5.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnLinkClicked);
            this.link5.Resize += new System.EventHandler(this.OnLinkResize);
            // 
            // belrilioSquare7
            // 
            this.belrilioSquare7.BackColor = System.Drawing.Color.Silver;
            this.belrilioSquare7.BorderColor = System.Drawing.Color.LightSlateGray;
            this.belrilioSquare7.Controls.Add(this.link6);
            this.belrilioSquare7.Dock = System.Windows.Forms.DockStyle.Top;
            this.belrilioSquare7.Location = new System.Drawing.Point(3, 217);
            this.belrilioSquare7.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.belrilioSquare7.Name = "belrilioSquare7";
            this.belrilioSquare7.Padding = new System.Windows.Forms.Padding(3);
            this.belrilioSquare7.Size = new System.Drawing.Size(230, 32);
            this.belrilioSquare7.TabIndex = 7;
            // 
            // link6
            // 
            this.link6.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.link6.Enabled = false;
            this.link6.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.link6.Location = new System.Drawing.Point(3, 3);
            this.link6.Margin = new System.Windows.Forms.Padding(3);
            this.link6.Name = "link6";
            this.link6.Size = new System.Drawing.Size(224, 26);
            this.link6.TabIndex = 6;
            this.link6.TabStop = true;
            this.link6.Text = "Empty";
            this.link6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.link6.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnLinkClicked);
            this.link6.Resize += new System.EventHandler(this.OnLinkResize);
            // 
            // belrilioSquare8
            // 
            this.belrilioSquare8.BackColor = System.Drawing.Color.Silver;
            this.belrilioSquare8.BorderColor = System.Drawing.Color.LightSlateGray;
            this.belrilioSquare8.Controls.Add(this.link7);
            this.belrilioSquare8.Dock = System.Windows.Forms.DockStyle.Top;
            this.belrilioSquare8.Location = new System.Drawing.Point(3, 251);
            this.belrilioSquare8.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.belrilioSquare8.Name = "belrilioSquare8";
            this.belrilioSquare8.Padding = new System.Windows.Forms.Padding(3);
            this.belrilioSquare8.Size = new System.Drawing.Size(230, 32);
            this.belrilioSquare8.TabIndex = 8;
            // 
            // link7
            // 
            this.link7.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.link7.Enabled = false;
            this.link7.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.link7.Location = new System.Drawing.Point(3, 3);
            this.link7.Margin = new System.Windows.Forms.Padding(3);
            this.link7.Name = "link7";
            this.link7.Size = new System.Drawing.Size(224, 26);
            this.link7.TabIndex = 7;
            this.link7.TabStop = true;
            this.link7.Text = "Empty";
            this.link7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.link7.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnLinkClicked);
            this.link7.Resize += new System.EventHandler(this.OnLinkResize);
            // 
            // belrilioSquare9
            // 
            this.belrilioSquare9.BackColor = System.Drawing.Color.Silver;
            this.belrilioSquare9.BorderColor = System.Drawing.Color.LightSlateGray;
            this.belrilioSquare9.Controls.Add(this.link8);
            this.belrilioSquare9.Dock = System.Windows.Forms.DockStyle.Top;
            this.belrilioSquare9.Location = new System.Drawing.Point(3, 285);
            this.belrilioSquare9.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.belrilioSquare9.Name = "belrilioSquare9";
            this.belrilioSquare9.Padding = new System.Windows.Forms.Padding(3);
            this.belrilioSquare9.Size = new System.Drawing.Size(230, 32);
            this.belrilioSquare9.TabIndex = 9;
            // 
            // link8
            // 
            this.link8.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.link8.Enabled = false;
            this.link8.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.link8.Location = new System.Drawing.Point(3, 3);
            this.link8.Margin = new System.Windows.Forms.Padding(3);
            this.link8.Name = "link8";
            this.link8.Size = new System.Drawing.Size(224, 26);
            this.link8.TabIndex = 8;
            this.link8.TabStop = true;
            this.link8.Text = "Empty";
            this.link8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.link8.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnLinkClicked);
            this.link8.Resize += new System.EventHandler(this.OnLinkResize);
            // 
            // belrilioSquare10
            // 
            this.belrilioSquare10.BackColor = System.Drawing.Color.Silver;
            this.belrilioSquare10.BorderColor = System.Drawing.Color.LightSlateGray;
            this.belrilioSquare10.Controls.Add(this.link9);
            this.belrilioSquare10.Dock = System.Windows.Forms.DockStyle.Top;
            this.belrilioSquare10.Location = new System.Drawing.Point(3, 319);
            this.belrilioSquare10.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.belrilioSquare10.Name = "belrilioSquare10";
            this.belrilioSquare10.Padding = new System.Windows.Forms.Padding(3);
            this.belrilioSquare10.Size = new System.Drawing.Size(230, 32);
            this.belrilioSquare10.TabIndex = 10;
            // 
            // link9
            // 
            this.link9.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.link9.Enabled = false;
            this.link9.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.link9.Location = new System.Drawing.Point(3, 3);
            this.link9.Margin = new System.Windows.Forms.Padding(3);
            this.link9.Name = "link9";
            this.link9.Size = new System.Drawing.Size(224, 26);
            this.link9.TabIndex = 9;
            this.link9.TabStop = true;
            this.link9.Text = "Empty";
            this.link9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.link9.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnLinkClicked);
            this.link9.Resize += new System.EventHandler(this.OnLinkResize);
            // 
            // belrilioSquare11
            // 
            this.belrilioSquare11.BackColor = System.Drawing.Color.Silver;
            this.belrilioSquare11.BorderColor = System.Drawing.Color.LightSlateGray;
            this.belrilioSquare11.Controls.Add(this.link10);
            this.belrilioSquare11.Dock = System.Windows.Forms.DockStyle.Top;
            this.belrilioSquare11.Location = new System.Drawing.Point(3, 353);
            this.belrilioSquare11.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.belrilioSquare11.Name = "belrilioSquare11";
            this.belrilioSquare11.Padding = new System.Windows.Forms.Padding(3);
            this.belrilioSquare11.RoundCorners = Belrilio.Controls.Corners.BottomLeft | Belrilio.Controls.Corners.BottomRight;
            this.belrilioSquare11.Size = new System.Drawing.Size(230, 32);
            this.belrilioSquare11.TabIndex = 11;
            // 
            // link10
            // 
            this.link10.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.link10.Enabled = false;
            this.link10.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.link10.Location = new System.Drawing.Point(3, 3);
            this.link10.Margin = new System.Windows.Forms.Padding(3);
            this.link10.Name = "link10";
            this.link10.Size = new System.Drawing.Size(224, 26);
            this.link10.TabIndex = 10;
            this.link10.TabStop = true;
            this.link10.Text = "Empty";
            this.link10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.link10.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnLinkClicked);
            this.link10.Resize += new System.EventHandler(this.OnLinkResize);
            // 
            // container
            // 
            this.container.Dock = System.Windows.Forms.DockStyle.Fill;
            this.container.Location = new System.Drawing.Point(0, 0);
            this.container.Name = "container";
            this.container.Scrollable = true;
            this.container.Size = new System.Drawing.Size(236, 398);
            this.container.TabIndex = 11;
            // 
            // TestContainer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.recent);
            this.Controls.Add(this.container);
            this.Controls.Add(this.panel1);
            this.MinimumSize = new System.Drawing.Size(54, 0);
            this.Name = "TestContainer";
            this.Size = new System.Drawing.Size(236, 440);
            this.panel1.ResumeLayout(false);
            this.recent.ResumeLayout(false);
            this.belrilioSquare1.ResumeLayout(false);
            this.belrilioSquare2.ResumeLayout(false);
            this.belrilioSquare3.ResumeLayout(false);
            this.belrilioSquare4.ResumeLayout(false);
            this.belrilioSquare5.ResumeLayout(false);
            this.belrilioSquare6.ResumeLayout(false);
            this.belrilioSquare7.ResumeLayout(false);
            this.belrilioSquare8.ResumeLayout(false);
            this.belrilioSquare9.ResumeLayout(false);
            this.belrilioSquare10.ResumeLayout(false);
            this.belrilioSquare11.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label note;
        private System.Windows.Forms.LinkLabel link1;
        private System.Windows.Forms.LinkLabel link2;
        private System.Windows.Forms.LinkLabel link3;
        private System.Windows.Forms.LinkLabel link4;
        private System.Windows.Forms.LinkLabel link5;
        private System.Windows.Forms.LinkLabel link6;
        private System.Windows.Forms.LinkLabel link7;
        private System.Windows.Forms.LinkLabel link8;
        private System.Windows.Forms.LinkLabel link9;
        private System.Windows.Forms.LinkLabel link10;
        private Belrilio.Controls.BelrilioLayoutPanel container;
        private Belrilio.Controls.BelrilioLayoutPanel recent;
        private Belrilio.Controls.BelrilioSquare belrilioSquare1;
        private Belrilio.Controls.BelrilioSquare belrilioSquare2;
        private Belrilio.Controls.BelrilioSquare belrilioSquare3;
        private Belrilio.Controls.BelrilioSquare belrilioSquare4;
        private Belrilio.Controls.BelrilioSquare belrilioSquare5;
        private Belrilio.Controls.BelrilioSquare belrilioSquare6;
        private Belrilio.Controls.BelrilioSquare belrilioSquare7;
        private Belrilio.Controls.BelrilioSquare belrilioSquare8;
        private Belrilio.Controls.BelrilioSquare belrilioSquare9;
        private Belrilio.Controls.BelrilioSquare belrilioSquare10;
        private Belrilio.Controls.BelrilioSquare belrilioSquare11;
        private System.Windows.Forms.ImageList images;
        private System.Windows.Forms.ImageList imageSmall;
        private Belrilio.Controls.BelrilioButton btnDeleteSweep;
        private System.Windows.Forms.Panel panel1;
    }
}
