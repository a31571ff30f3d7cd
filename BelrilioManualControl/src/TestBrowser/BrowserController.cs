/*
 * Keeps the test browser tree in step with the files the application has open. BrowserController
 * listens to the shared file service. When a file opens it creates a FileController and its view,
 * and when a file is closing it removes them. Each FileController builds one NodeController per
 * sweep in its file's sweep list and keeps Nodes in the same order as that list. Sweep updates are
 * routed down to the matching node to refresh its channel rows. Selection flows upward: a node
 * reports to its FileController, which tells the browser which file is current.
 */
using System;
using System.Collections.Generic;
using System.IO;
namespace Belrilio.ManualControl.TestBrowser
{
    class BrowserController
    {
        public List<FileController> Files { get; private set; }
         public FileController SelectedFile {get; private set;}

         /// <summary>
         /// Derived from the selected file, so it is null whenever no file is selected, including
         /// right after that file is closed.
         /// </summary>
         public NodeController SelectedNode
        {
            get
            {
                return SelectedFile == null ? null : SelectedFile.Selected;
            }
        }

        /// <summary>
        /// Hooks the file service events for the lifetime of the controller; the closing handler is
        /// registered under FileClosingEvent, so removal runs while the file is closing.
        /// </summary>
        public BrowserController(Browser.TestContainer view)
        {
                Files = new List<FileController>();
                View = view;
                AppCore.file.FileOpenedEvent += new EventHandler<FileEventArgs>(file_FileOpenedEvent);
                AppCore.file.FileClosingEvent += new EventHandler<FileEventArgs>(file_FileClosedEvent);
                AppCore.file.SweepUpdatedEvent += new EventHandler<SweepUpdatedEventArgs>(file_SweepUpdatedEvent);
        }

        private Browser.TestContainer View { get; set; }

        internal void FileSelected(FileController node)
        {
            SelectedFile = node;
        }
         /// <summary>
         /// Matches the file by reference, then the node whose Sweep is the same object. It returns
         /// after the first matching file even when no node matched, and does nothing for a sweep
         /// whose file is not open here.
         /// </summary>
         internal void UpdateNodeData(Belrilio300.DataTypes.Sweep sweep)
        {
            var file = sweep.Sequence.TestObject.File;
            foreach(var fc in Files)
            {
                if (file == fc.File)
                {
                    foreach (var node in fc.Nodes)
                        if (node.Sweep == sweep)
                        {
                            // Channels is set first, and the loop then reads it back as its bound.
                            // For example, 3 measurement children give Channels 3, and rows 0 to 2
                            // take each child's colour and name.
                            node.View.Channels = node.Sweep.MeasureData.Children.Count;
                            for (int i = 0; i < node.View.Channels; i++ ) {
                                node.View[i].Color = node.Sweep.MeasureData.Children[i].Color;
                                node.View[i].Text = node.Sweep.MeasureData.Children[i].Name;
                            }
                            return;
                        }
                    return;
                }
            }
        }
        void file_SweepUpdatedEvent(object sender, SweepUpdatedEventArgs e)
        {
            UpdateNodeData(e.Sweep);
        }

        /// <summary>
        /// The file view is put into the container before Open fills it with test nodes. Files is
        /// changed under the same lock as the close handler.
        /// </summary>
        void file_FileOpenedEvent(object sender, FileEventArgs e)
        {
            lock (this)
            {
                var fileController = new FileController();
                View.AddFile(fileController.View);
                Files.Add(fileController);
                fileController.Open(e.File);
            }
        }

        /// <summary>
        /// Only the first controller for the file is removed. Returning straight after Remove
        /// avoids continuing the foreach over a changed list, which would throw
        /// InvalidOperationException.
        /// </summary>
        void file_FileClosedEvent(object sender, FileEventArgs e)
        {
            lock (this)
            {
                foreach (var fileController in Files)
                {
                    if (fileController.File == e.File)
                    {
                        if (SelectedFile == fileController)
                            SelectedFile = null;
                        View.RemoveFile(fileController.View);
                        Files.Remove(fileController);
                        return;
                    }
                }
            }
        }
    }
    /// <summary>
    /// Carries the sweep, channel index and new checked state of a channel toggle.
    /// </summary>
    public class ChannelCheckedEventArgs : EventArgs
    {
        public ChannelCheckedEventArgs() { }
        public Belrilio300.DataTypes.Sweep Sweep { get; set; }
        public int Channel { get; set; }
        public bool Checked { get; set; }
    }
    /// <summary>
    /// Owns one open file. Nodes holds a controller per sweep in sweep-list order, and Selected is
    /// the node last reported through SweepSelected.
    /// </summary>
    class FileController
    {
        public Browser.FileNode View;
        public List<NodeController> Nodes;
        public Belrilio300.DataTypes.BelrilioFile File { get; private set; }
        public NodeController Selected { get; private set; }
        public FileController()
        {
            Nodes = new List<NodeController>();
            View = new Browser.FileNode();
            View.FileCloseClick += new EventHandler<EventArgs>(View_FileCloseClick);
            View.OpenFolderClick += new EventHandler<EventArgs>(View_OpenFolderClick);
            View.SendEMailClick += new EventHandler<EventArgs>(View_SendEMailClick);
            View.TestNodeIndexChanged += new EventHandler<Browser.TestNodeIndexChanged>(View_TestNodeIndexChanged);
        }

        /// <summary>
        /// Throws if the moved view has no controller. NewIndex applies after removal: moving A in
        /// [A,B,C] to 2 gives [B,C] and then [B,C,A].
        /// </summary>
        void View_TestNodeIndexChanged(object sender, Browser.TestNodeIndexChanged e)
        {
            NodeController nodeController = null;
            foreach (var n in Nodes)
            {
                if (n.View == e.Node)
                {
                    nodeController = n;
                    break;
                }
            }
            if (nodeController == null)
                throw new Exception("Node does not have a Controller");
            var newIndex = e.NewIndex;
            var oldIndex = File.TestObject.Sequence.SweepList.IndexOf(nodeController.Sweep);
            File.TestObject.Sequence.SweepList.RemoveAt(oldIndex);
            File.TestObject.Sequence.SweepList.Insert(newIndex, nodeController.Sweep);
            // The node list follows, as deleting a test selects its neighbour by index.
            Nodes.Remove(nodeController);
            Nodes.Insert(newIndex, nodeController);
            // Every reorder is saved to disk straight away.
            File.Write();
        }
        /// <summary>
        /// Places the new node right after the given sweep. If that sweep is not in the list,
        /// IndexOf gives -1 and the node goes to position 0. A sweep already in the list is not
        /// moved, yet still gets a new node at i + 1.
        /// </summary>
        internal NodeController InsertSweepAfter(Belrilio300.DataTypes.Sweep index, Belrilio300.DataTypes.Sweep sweep)
        {
            var i = File.TestObject.Sequence.SweepList.IndexOf(index);

            // add sweep if not already added
            if (!File.TestObject.Sequence.SweepList.Exists(s => s == sweep))
            {
                File.TestObject.Sequence.SweepList.Insert(i + 1, sweep);
            }

            // insert node with new sweep after index
            var nodeController = new NodeController(this);
            // populate node with the sweep name
            nodeController.Create(sweep);
            // New nodes inherit the file's read-only state.
            nodeController.View.ReadOnly = File.ReadOnly;
            Nodes.Insert(i + 1, nodeController);
            View.AddTestNode(i+1, nodeController.View);
            // if measured, mark graph
            if (sweep.MeasureData.IsMeasured)
            {
                nodeController.View.Measured = true;
            }

            // The file service is told about the sweep after the node exists, so a handler that
            // looks the node up can find it.
            AppCore.file.NotifyUpdatedSweep(File, sweep);

            return nodeController;
        }
        /// <summary>
        /// Appends to both the sweep list and Nodes; AddTestNode is given -1 as its position.
        /// </summary>
        internal NodeController AddSweep(Belrilio300.DataTypes.Sweep sweep)
        {
            // add sweep if not already added
            if (!File.TestObject.Sequence.SweepList.Exists(s => s == sweep))
            {
                // Open calls AddSweep for sweeps already in the list, so this check also keeps the
                // list unchanged while Open is enumerating it.
                File.TestObject.Sequence.SweepList.Add(sweep);
            }

            // insert node with new sweep 
            var nodeController = new NodeController(this);
            // populate node with the sweep name
            nodeController.Create(sweep);
            nodeController.View.ReadOnly = File.ReadOnly;
            Nodes.Add(nodeController);
            View.AddTestNode(-1, nodeController.View);
            // if measured, mark graph
            if (sweep.MeasureData.IsMeasured)
            {
                nodeController.View.Measured = true;
            }

            AppCore.file.NotifyUpdatedSweep(File, sweep);

            return nodeController;
        }
        /// <summary>
        /// After building the nodes, it selects the last measured sweep, or else the first one. For
        /// example, with measured flags [no, yes, yes, no] the third node is selected. An empty
        /// file selects nothing.
        /// </summary>
        internal void Open(Belrilio300.DataTypes.BelrilioFile file)
        {
            File = file;
            View.SetName(Path.GetFileNameWithoutExtension(File.FileName));
            lock(this)
            {
                foreach (Belrilio300.DataTypes.Sweep sweep in File.TestObject.Sequence.SweepList)
                {
                    AddSweep(sweep);
                }
            }

            // select the last sweep that has been measured or the first sweep
            NodeController selected = null;
            foreach (NodeController nc in Nodes)
            {
                if (nc.Sweep.MeasureData.IsMeasured)
                    selected = nc;
             }
            if (selected != null)
            {
                selected.View.Selected = true;
                AppCore.file.NotifyUpdatedSweep(File, selected.Sweep);
            }
            else if (Nodes.Count > 0)
            {
                Nodes[0].View.Selected = true;
                AppCore.file.NotifyUpdatedSweep(File, Nodes[0].Sweep);
            }
        }

        /// <summary>
        /// The browser's selected file is set before the node, so SelectedNode resolves through
        /// this file.
        /// </summary>
        internal void SweepSelected(NodeController nodeController)
        {
            AppCore.testBrowser.browserController.FileSelected(this);
            Selected = nodeController;
        }
        /// <summary>
        /// Only asks the file service to close the file; this controller does not remove itself
        /// here.
        /// </summary>
        void View_FileCloseClick(object sender, EventArgs e)
        {
            AppCore.file.Close(File);
        }
         void View_OpenFolderClick(object sender, EventArgs e)
        {
            // Without a file there is no path to open.
            if (File == null) return;
            Helpers.OpenWithDesktop(File.FileName, true);
        }

        /// <summary>
        /// Builds a mail with a translated subject and body naming the file, attaches the file path
        /// and shows the mail dialog.
        /// </summary>
        void View_SendEMailClick(object sender, EventArgs e)
        {
            var m = new MapiMailMessage(Translate.T("Emailing: {0}", Path.GetFileName(File.FileName)),
                Translate.T("Your message is ready to be sent with the following file or link attachments:\n\n{0}\n\nNote: To protect against computer viruses, e-mail programs may prevent sending or receiving certain types of file attachments.  Check your e-mail security settings to determine how attachments are handled.", File.FileName));
            m.Files.Add(File.FileName);
            m.ShowDialog();
        }

    }
}
