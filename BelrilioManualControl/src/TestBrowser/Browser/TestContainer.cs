/*
 * Shows either a list of up to ten recently opened test files or a stack of FileNode views, and
 * switches between them. The recent paths are kept in user settings under "RecentFiles".
 * ReloadRecentList copies the stored paths onto the ten link and tooltip pairs. AddRecent and
 * failed link clicks change the list in memory, then save it and reload it. Arrange picks the
 * visible panel and the delete button's visibility from showResentFiles and the number of file
 * nodes. A 50 ms timer polls the browser controller and enables deletion only when a writable file
 * and a node are selected.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using Belrilio.Controls;
using Jalrera.Settings;


namespace Belrilio.ManualControl.TestBrowser.Browser
{
    public partial class TestContainer : UserControl
    {

        public TestContainer()
        {
            InitializeComponent();
            // The order of these pairs decides which link shows which entry: index 0 of
            // _recentFiles goes to link1, so the newest file appears at the top.
            _recentLinks.Add(new Tuple<LinkLabel, ToolTip>(link1, link1ToolTip));
            _recentLinks.Add(new Tuple<LinkLabel, ToolTip>(link2, link2ToolTip));
            _recentLinks.Add(new Tuple<LinkLabel, ToolTip>(link3, link3ToolTip));
            _recentLinks.Add(new Tuple<LinkLabel, ToolTip>(link4, link4ToolTip));
            _recentLinks.Add(new Tuple<LinkLabel, ToolTip>(link5, link5ToolTip));
            _recentLinks.Add(new Tuple<LinkLabel, ToolTip>(link6, link6ToolTip));
            _recentLinks.Add(new Tuple<LinkLabel, ToolTip>(link7, link7ToolTip));
            _recentLinks.Add(new Tuple<LinkLabel, ToolTip>(link8, link8ToolTip));
            _recentLinks.Add(new Tuple<LinkLabel, ToolTip>(link9, link9ToolTip));
            _recentLinks.Add(new Tuple<LinkLabel, ToolTip>(link10, link10ToolTip));
            // The designer skips settings, translation and the polling timer and only builds the
            // layout; Arrange still runs in both modes so panel visibility is set.
            if (LicenseManager.UsageMode != LicenseUsageMode.Designtime)
            {
                ReloadRecentList();
                updateTimer.Tick += updateUITick;
                updateTimer.Interval = 50;
                updateTimer.Start();
                Translate.TranslateControls(this);
            }
            Arrange();
        }

       

        private void updateUITick(object sender, EventArgs e)
        {
            // Each null check runs left to right, so a later member is read only when the earlier
            // object exists; a read-only file also disables deletion.
            if(AppCore.testBrowser.browserController == null || 
               AppCore.testBrowser.browserController.SelectedFile == null ||
               AppCore.testBrowser.browserController.SelectedFile.File.ReadOnly ||
               AppCore.testBrowser.browserController.SelectedNode == null) 
                {
                    btnDeleteSweep.Enabled= false;
                }
            else
            {
                btnDeleteSweep.Enabled = true;
            }

        }

        #region recent

        /// <summary>
        /// Full paths, newest first. ReloadRecentList refills it from the eleven stored keys, and
        /// only the first ten reach a link.
        /// </summary>
        private List<string> _recentFiles=new List<string>();
        private List<Tuple<LinkLabel,ToolTip>> _recentLinks=new List<Tuple<LinkLabel,ToolTip>>();
        /// <summary>
        /// True until a file node is added or a recent link opens successfully; Arrange also shows
        /// the recent panel whenever no file nodes exist.
        /// </summary>
        private bool showResentFiles = true;
        Timer updateTimer = new Timer();

        ToolTip link1ToolTip = new ToolTip();
        ToolTip link2ToolTip = new ToolTip();
        ToolTip link3ToolTip = new ToolTip();
        ToolTip link4ToolTip = new ToolTip();
        ToolTip link5ToolTip = new ToolTip();
        ToolTip link6ToolTip = new ToolTip();
        ToolTip link7ToolTip = new ToolTip();
        ToolTip link8ToolTip = new ToolTip();
        ToolTip link9ToolTip = new ToolTip();
        ToolTip link10ToolTip = new ToolTip();


        [Browsable(true)]
        public event EventHandler<RecentFileEventArgs> RecentFileClick;

        /// <summary>
        /// Reads keys file0 to file10 and skips empty values, so gaps close up: with file0 = "a",
        /// file1 = "", file2 = "b", link1 shows a and link2 shows b. Links past the end of the list
        /// are blanked and disabled, and their tooltips are switched off.
        /// </summary>
        public void ReloadRecentList()
        {
            _recentFiles.Clear();
            for (int i = 0; i < 11; i++)
            {
                string file = SettingsManager.UserSettings.Get("RecentFiles", "file" + i, "");
                if (file != "")
                {
                    _recentFiles.Add(file);
                }
            }
            for (int i = 0; i < _recentLinks.Count; i++)
            {
                if (i >= _recentFiles.Count || _recentFiles[i] == "")
                {
                    _recentLinks[i].Item1.Text = "";
                    _recentLinks[i].Item1.Tag = null;
                    _recentLinks[i].Item1.Enabled = false;
                    _recentLinks[i].Item2.Active = false;
                }
                else
                {
                    _recentLinks[i].Item1.Enabled = true;
                    _recentLinks[i].Item1.Tag = _recentFiles[i];
                    // The link shows only the bare name; the full path is kept in Tag for
                    // OnLinkClicked and shown in the tooltip.
                    _recentLinks[i].Item1.Text = System.IO.Path.GetFileNameWithoutExtension(_recentFiles[i]);
                    _recentLinks[i].Item2.SetToolTip(_recentLinks[i].Item1, _recentFiles[i]);
                    _recentLinks[i].Item2.Active = true;
                }
            }
        }

        /// <summary>
        /// Always writes all eleven keys, using empty strings past the list's end, so removed
        /// entries overwrite their old stored values instead of lingering.
        /// </summary>
        private void SaveRecentList()
        {
            for (int i = 0; i < 11; i++)
            {
                string recent = "";
                if (_recentFiles.Count > i)
                {
                    recent = _recentFiles[i];
                }
                SettingsManager.UserSettings.Set("RecentFiles", "file" + i, recent);
            }
            SettingsManager.UserSettings.Save();
        }


        public void AddRecent(string recent)
        {
            // Matching ignores case, so the same path with different casing moves to the front
            // instead of being listed twice.
            int i = _recentFiles.FindIndex((string s) => string.Compare(recent, s, true) == 0);
            if (i != -1)
            {
                _recentFiles.RemoveAt(i);
            }
            // Saving must come before reloading, because ReloadRecentList rebuilds _recentFiles
            // from settings and would discard an unsaved change.
            _recentFiles.Insert(0, recent); 
            SaveRecentList();
            ReloadRecentList();
        }

        private void Arrange()
        {
            // Each file node is stretched to the panel's client width minus the panel's own
            // horizontal margin.
            int clientWidth = container.ClientSize.Width - container.Margin.Horizontal;
            foreach (Control item in container.Controls)
            {
                item.Width = clientWidth;
            }
            bool resentView = showResentFiles || container.Controls.Count == 0;
            recent.Visible = resentView;
            // The delete button is shown only when file nodes exist and the recent list is hidden.
            btnDeleteSweep.Visible = container.Controls.Count > 0 && !resentView;
        }

        #endregion recent

        #region list node

        private void container_Layout(object sender, LayoutEventArgs e)
        {
            Arrange();
        }
        public void AddFile(FileNode fileNode)
        {
            // The handler is detached again in RemoveFile, so a removed node no longer clears the
            // other nodes' selections.
            fileNode.FileSelectedEvent += fileNode_FileSelectedEvent;
            container.Controls.Add(fileNode);
            showResentFiles = false;
            Arrange();
        }
        public void RemoveFile(FileNode fileNode)
        {
            fileNode.FileSelectedEvent -= fileNode_FileSelectedEvent;
            Helpers.Remove(container.Controls, fileNode, true);
            Arrange();
        }

        void fileNode_FileSelectedEvent(object sender, FileSelectedEventArgs e)
        {
            container.SuspendLayout();
            // Clears the selection of every node except the sender, so at most one node keeps a
            // selection; suspending layout batches the changes into one relayout.
            foreach (FileNode file in container.Controls)
            {
                if (file != sender)
                {
                    file.ClearSelection();
                }
            }
            container.ResumeLayout();
        }
        
        #endregion list node

        private void OnLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            LinkLabel link = (LinkLabel)sender;
            // Tag is set only on links that ReloadRecentList enabled, and only enabled links can
            // be clicked.
            string filename = link.Tag.ToString();
            RecentFileEventArgs args = new RecentFileEventArgs(filename);
            if (RecentFileClick != null)
            {
                RecentFileClick(this, args);
            }
            // When a handler sets ClickFailed, the path is removed from the list and from
            // settings, matched without regard to case; otherwise the recent view is marked
            // hidden.
            if (args.ClickFailed)
            {
                int i = _recentFiles.FindIndex((string s) => string.Compare(filename, s, true) == 0);
                if (i != -1)
                {
                    _recentFiles.RemoveAt(i);
                }
                SaveRecentList();
                ReloadRecentList();
            }
            else
            {
                showResentFiles = false;
            }
        }

        private void OnLinkResize(object sender, EventArgs e)
        {
            LinkLabel link = (LinkLabel)sender;
            if (link.Tag == null)
            {
                return;
            }
            // Rebuilds the text from the file name with its extension and shortens it with an end
            // ellipsis to fit the new width; blank links keep their text.
            link.Text = Ellipsis.Compact(System.IO.Path.GetFileName(link.Tag.ToString()), link, EllipsisFormat.EndEllipsis);
        }

        private void btnShowRecent_Click(object sender, EventArgs e)
        {
            // Deletion is handed to the selected node's view; without a selected node or view the
            // click does nothing.
            if(AppCore.testBrowser.browserController.SelectedNode==null || 
                AppCore.testBrowser.browserController.SelectedNode.View==null)
            {
                return;
            }
            AppCore.testBrowser.browserController.SelectedNode.View.Delete();
            
        }

        /// <summary>
        /// Hides the recent list and rearranges the panels, so any file nodes take its place.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            showResentFiles = false;
            Arrange();
        }
    }


}
