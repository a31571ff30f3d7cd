/*
 * Stacks TestNode children in a container under a header, sizes itself to fit them, re-raises the
 * header's button clicks with itself as sender, keeps one selected test node and lets the user
 * drag test nodes into a new order. Arrange does the sizing and runs after adds, removes, layout
 * events and channel changes, and from a 100 ms timer when the size drifts. A drag runs in three
 * steps: MouseDown records the node and its start index, MouseMove reorders the nodes live, and
 * MouseUp reports the final index through TestNodeIndexChanged and clears the drag state.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Belrilio.Controls;
using Belrilio.Math;

namespace Belrilio.ManualControl.TestBrowser.Browser
{
    public partial class FileNode : UserControl
    {
        private Timer layoutTimer = new Timer();

        public event EventHandler<FileSelectedEventArgs> FileSelectedEvent;
        public event EventHandler<EventArgs> FileCloseClick;
        public event EventHandler<EventArgs> OpenFolderClick;
        public event EventHandler<EventArgs> SendEMailClick;
        public event EventHandler<TestNodeIndexChanged> TestNodeIndexChanged;

        protected bool selected;
        /// <summary>
        /// Last size seen by layoutTick; it starts at 0x0, so the first tick always calls Arrange.
        /// </summary>
        private Size stored = new Size(0, 0);

        #region Index related
        /// <summary>
        /// A value of -1 means no drag is in progress, or no target index has been reached yet.
        /// </summary>
        private int dragStart = -1;
        private int dragEnd = -1;
        private TestNode dragNode = null;
        #endregion

        public bool Selected
        {
            get
            {
                return selected;
            }
            set
            {
                // Click is raised only on a change from unselected to selected, but
                // FileSelectedEvent fires on every set to true, even when the node is already
                // selected; setting false raises nothing.
                var CallClickEventHandler = false;
                if(selected != value)
                {
                    CallClickEventHandler = true;
                }
                selected = value;

                if(CallClickEventHandler && selected)
                {
                    OnClick(new EventArgs());
                }

                var FileSelected = FileSelectedEvent;
                if(FileSelected != null && selected)
                {
                    FileSelected(this, new FileSelectedEventArgs());
                }
            }
        }


        public FileNode()
        {
            InitializeComponent();
            fileHeader1.Text = string.Empty;
            holder.BackColor = Color.FromName(Jalrera.Settings.SettingsManager.UserSettings.Get("TestBrowser", "BackColor", Color.Silver.Name));
            this.layoutTimer.Interval = 100;
            this.layoutTimer.Tick += new EventHandler(layoutTick);
            this.layoutTimer.Start();
            // With no children yet, y stays 0, so holder.Height is just its padding (6) and Height
            // is 46 + 6 + 12 = 64.
            Arrange();
        }

        public void SetName(string name)
        {
            fileHeader1.UIThread(new MethodInvoker(delegate()
            {
                fileHeader1.Text = name;
            }));
        }

        private void node_ChannelsChange(object sendre, EventArgs e)
        {
            Arrange();
        }

        private void node_Click(object sender, EventArgs e)
        {
            TestNode send = (TestNode)sender;

            // Leaves the clicked node as the only selected one, and writes Selected only where it
            // changes, so unchanged nodes get no setter call.
            foreach (TestNode node in container.Controls)
            {
                if (node.Selected != (node == send))
                {
                    node.Selected = (node == send);
                }
            }

            OnClick(new EventArgs());
            Selected = true;
        }

        /// <summary>
        /// Arrange order of test nodes and the height of the File node
        /// </summary>
        private void Arrange()
        {
            // Worked example: two 40 px nodes with a vertical margin of 6 give y = 92, so
            // holder.Height = 6 + 92 = 98 and Height = 46 + 98 + 12 = 156.
            var y = 0;
            var w = container.ClientSize.Width - container.Margin.Horizontal;
            foreach (TestNode node in container.Controls)
            {
                node.Width = w;
                node.Arrange();
                y += node.Height + node.Margin.Vertical;
            }
            holder.Height = holder.Padding.Vertical + y;
            Height = fileHeader1.Height + holder.Height + back.Padding.Vertical;
        }

        /// <summary>
        /// Layout the controls if sizes are changed
        /// </summary>
        private void layoutTick(object sender, EventArgs e)
        {
            // h is the height Arrange would give; comparing it to the stored Height catches header
            // growth, e.g. header 46 to 60, which moves h off the stored value and triggers
            // Arrange.
            var h = fileHeader1.Height + holder.Height + back.Padding.Vertical;
            if (stored.Width != Width || stored.Height != h)
            {
                Arrange();
            }
            stored = new Size(Width, Height);
        }

        /// <summary>
        /// Layout controls if they are added or removed
        /// </summary>
        private void fileNode_Layout(object sender, LayoutEventArgs e)
        {
            Arrange();
        }

        public void AddTestNode(int index, TestNode testNode)
        {
            testNode.Click += new EventHandler(node_Click);
            testNode.ChannelsChanged += new EventHandler<EventArgs>(node_ChannelsChange);
            testNode.MouseMove += new MouseEventHandler(node_MouseMove);
            testNode.MouseDown += new MouseEventHandler(node_MouseDown);
            testNode.MouseUp += new MouseEventHandler(node_MouseUp);
            container.Controls.Add(testNode);
            // An index of -1 appends the node; any other index moves it to that place in the
            // collection, which is the order Arrange stacks nodes in.
            if (index != -1)
            {
                container.Controls.SetChildIndex(testNode, index);
            }
            Arrange();
        }

        void node_MouseDown(object sender, MouseEventArgs e)
        {
            var node = sender as TestNode;
            this.dragNode = node;
            this.dragStart = container.Controls.IndexOf(node);
        }

        void node_MouseUp(object sender, MouseEventArgs e)
        {
            // The event fires only when the pointer ended over a different slot; it carries the
            // dragged node and its final index.
            if (this.dragStart != -1 && this.dragEnd != -1 && this.dragStart != this.dragEnd &&
                TestNodeIndexChanged != null)
            {
                TestNodeIndexChanged(this, new TestNodeIndexChanged(sender as TestNode, dragEnd));
            }
            this.dragNode = null;
            this.dragStart = -1;
            this.dragEnd = -1;
        }

        void node_MouseMove(object sender, MouseEventArgs e)
        {
            if (this.dragNode == null)
            {
                return;
            }

            Cursor.Current = Cursors.SizeAll;

            // The mouse point comes in the dragged node's coordinates, so it goes through screen
            // coordinates into the container's, which is where the children's Top and Bottom are
            // measured.
            var pos = dragNode.PointToScreen(e.Location);
            pos = container.PointToClient(pos);
            for (int i = 0; i < container.Controls.Count; i++)
            {
                var item = container.Controls[i];
                if (item.Top < pos.Y && item.Bottom > pos.Y && item != this.dragNode)
                {
                    this.dragEnd = i;
                    // The node moves as soon as the pointer is over another node, so the list
                    // reorders during the drag and dragEnd holds the last slot passed.
                    container.Controls.SetChildIndex(this.dragNode, i);
                }
            }
        }

        public void RemoveTestNode(TestNode testNode)
        {
            // Delegates compare equal by target and method, so newly built handlers still detach
            // the ones AddTestNode attached.
            testNode.Click -= node_Click;
            testNode.ChannelsChanged -= new EventHandler<EventArgs>(node_ChannelsChange);
            testNode.MouseMove -= new MouseEventHandler(node_MouseMove);
            testNode.MouseDown -= new MouseEventHandler(node_MouseDown);
            testNode.MouseUp -= new MouseEventHandler(node_MouseUp);
            Helpers.Remove(container.Controls, testNode, true);
            Arrange();
        }

        /// <summary>
        /// Arrange the children, if they change
        /// </summary>
        private void container_Layout(object sender, LayoutEventArgs e)
        {
            Arrange();
        }

        public void ClearSelection()
        {
            foreach (TestNode node in this.container.Controls)
            {
                node.Selected = false;
            }
 
            // Setting false raises no events, so clearing is silent.
            Selected = false;
        }

        private void fileHeader1_Click(object sender, EventArgs e)
        {
            // Re-raised with this FileNode as sender, so listeners learn which file's header was
            // clicked.
            if (FileCloseClick != null)
            {
                FileCloseClick(this, e);
            }
        }

        private void fileHeader1_SendEMailClick(object sender, EventArgs e)
        {
            if (SendEMailClick != null)
            {
                SendEMailClick(this, e);
            }
        }

        private void fileHeader1_OpenFolderClick(object sender, EventArgs e)
        {
            if (OpenFolderClick != null)
            {
                OpenFolderClick(this, e);
            }
        }

        private void fileHeader1_Layout(object sender, LayoutEventArgs e)
        { 
          // Starts the timer so its next tick can compare the new header height to the stored
          // size.
          this.layoutTimer.Start();
        }

        private void fileHeader1_Resize(object sender, EventArgs e)
        { 
          this.layoutTimer.Start();
        }

    }
}
