/*
 * Lists template files in a tree and shows the sweeps of the chosen file in a checkable list. The
 * tree holds the user templates folder under the app data path, then the contents of SearchPath.
 * Picking a file node reloads the stored check states from TemplateSelection.xml through the
 * nested Selection class, and each check change writes them back. CreateFile re-reads the selected
 * template, drops the unchecked sweeps, trims bushings and asks for nameplate or extension data.
 * PopulateSweeps must run before any check change, since it is what loads selection.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Belrilio.Math;
using Jalrera.Settings;
using Belrilio.Controls;
using Belrilio.Communication;
using Belrilio.ManualControl.Nameplate;
using Belrilio300.DataTypes;
using System.Xml.Serialization;

namespace Belrilio.ManualControl.NewFile
{
    public partial class MultipleSweepsControl : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Setting SearchPath rebuilds the tree at once, including while the default empty value is
        /// in use.
        /// </summary>
        private String searchPath = "";
        [Browsable(true)]
        public string SearchPath { get { return searchPath; } set { searchPath = value; RefreshTree(); } }
        /// <summary>
        /// Set only by CreateFile, after a dialog was accepted; GetExtentionExports returns it as
        /// is.
        /// </summary>
        private ExtentionExport[] extentionInfo;
        /// <summary>
        /// Reloaded from disk on every PopulateSweeps call and null until the first one.
        /// </summary>
        private Selection selection;
        /// <summary>
        /// Read from user settings at construction. PopulatePath uses it to reselect the remembered
        /// file, and only a completed CreateFile writes it back.
        /// </summary>
        private String selectedPath = SettingsManager.UserSettings.Get("General", "MultipleSweepsSelectedPath", "");

        public MultipleSweepsControl()
        {
            InitializeComponent();
            // Stays off until a template with at least one sweep is loaded.
            this.checkSelectAll.Enabled = false;
        }

        #region Splitter events

        /// <summary>
        /// Fixing the splitter turns off its built-in drag, so MouseMove below moves it by hand
        /// while the button is held.
        /// </summary>
        private void splitter_MouseDown(object sender, MouseEventArgs e)
        {
            ((SplitContainer)sender).IsSplitterFixed = true;
        }
        private void splitter_MouseMove(object sender, MouseEventArgs e)
        {
            if (((SplitContainer)sender).IsSplitterFixed)
            {
                // A move without the left button means the release was missed, so the splitter is
                // unfixed here as MouseUp would do.
                if (e.Button.Equals(MouseButtons.Left))
                {
                    if (((SplitContainer)sender).Orientation.Equals(Orientation.Vertical))
                    {
                        // Positions at the edges are ignored. With width 463, e.X of 300 sets the
                        // distance to 300, while 0 or 463 leave it unchanged.
                        if (e.X > 0 && e.X < ((SplitContainer)sender).Width)
                            ((SplitContainer)sender).SplitterDistance = e.X;
                    }
                    else if (e.Y > 0 && e.Y < ((SplitContainer)sender).Height)
                        ((SplitContainer)sender).SplitterDistance = e.Y;
                    ((SplitContainer)sender).Refresh();
                }
                else ((SplitContainer)sender).IsSplitterFixed = false;
            }
        }
        private void splitter_MouseUp(object sender, MouseEventArgs e)
        {
            ((SplitContainer)sender).IsSplitterFixed = false;
        }

        #endregion

        /// <summary>
        /// Adds subfolders first, each filled by recursion, then the .belrilio files. Folder nodes
        /// get icon 0 and a null Tag; file nodes get icon 2 and the full path as Tag, and that Tag
        /// is what selection handling reads.
        /// </summary>
        private void PopulatePath(TreeNode root, String path)
        {
            try
            {
                foreach (String folder in Directory.GetDirectories(path))
                {
                    String folderName = System.IO.Path.GetFileName(folder);
                    TreeNode subRoot = root.Nodes.Add(folderName);
                    subRoot.Tag = null;
                    subRoot.ImageIndex = 0;
                    subRoot.SelectedImageIndex = subRoot.ImageIndex;
                    PopulatePath(subRoot, folder);
                }

                foreach (String file in Directory.GetFiles(path, "*.belrilio"))
                {
                    TreeNode subRoot = root.Nodes.Add(System.IO.Path.GetFileNameWithoutExtension(file));
                    subRoot.Tag = file;
                    subRoot.ImageIndex = 2;
                    subRoot.SelectedImageIndex = subRoot.ImageIndex;
                    // Compared without case, so the remembered template is selected again after
                    // each rebuild.
                    if (String.Compare(selectedPath, file, true) == 0)
                    {
                        treeTemplates.SelectedNode = subRoot;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any listing error becomes one leaf node showing the message. The rest of that
                // folder is skipped, but nodes added before the error stay.
                TreeNode subRoot = root.Nodes.Add(ex.Message);
                subRoot.Tag = null;
                subRoot.ImageIndex = 2;
                subRoot.SelectedImageIndex = subRoot.ImageIndex;
            }
        }

        /// <summary>
        /// Rebuilds the whole tree. BeginUpdate and EndUpdate keep it from redrawing while nodes
        /// are cleared and added.
        /// </summary>
        public void RefreshTree()
        {
            this.treeTemplates.BeginUpdate();
            this.treeTemplates.Nodes.Clear();
            TreeNode root = this.treeTemplates.Nodes.Add(Translate.T("Templates"));
            root.ImageIndex = 0;

            String templateFolder = Helpers.GetAppDataPath() + "\\Templates";
            if (Directory.Exists(templateFolder))
            {
                // Added only when the folder exists; its files sit one level deeper than those
                // from SearchPath, which go straight under the root.
                TreeNode node = root.Nodes.Add(Translate.T("User Templates"));
                node.Tag = null;
                PopulatePath(node, templateFolder);
            }
            PopulatePath(root, searchPath);
            root.ExpandAll();
            this.treeTemplates.EndUpdate();
        }

        private void treeTemplates_AfterExpand(object sender, TreeViewEventArgs e)
        {
            // Only folder icons, 0 for closed and 1 for open, are swapped; file nodes with icon 2
            // keep theirs. Both handlers derive the icon from IsExpanded, so they stay in step.
            if (e.Node.ImageIndex == 0 || e.Node.ImageIndex == 1)
            {
                e.Node.ImageIndex = (e.Node.IsExpanded ? 1 : 0);
                e.Node.SelectedImageIndex = e.Node.ImageIndex;
            }
        }

        private void treeTemplates_AfterCollapse(object sender, TreeViewEventArgs e)
        {
            if (e.Node.ImageIndex == 0 || e.Node.ImageIndex == 1)
            {
                e.Node.ImageIndex = (e.Node.IsExpanded ? 1 : 0);
                e.Node.SelectedImageIndex = e.Node.ImageIndex;
            }
        }

        /// <summary>
        /// Clears and locks the list first, so a null path or an early return leaves it empty and
        /// disabled.
        /// </summary>
        public void PopulateSweeps(string path)
        {
            listSweeps.Items.Clear();
            listSweeps.Enabled = false;
            listSweeps.Visible = true;
            checkSelectAll.Enabled = false;

            // A missing or unreadable selection file yields an empty Selection rather than an
            // error.
            selection = Selection.LoadSelection(Helpers.GetAppDataPath() + @"\TemplateSelection.xml");

            if (path == null)
                return;

            Cursor.Current = Cursors.WaitCursor;
            try
            {
                BelrilioFile file = BelrilioFile.Read(path);
                TestObject testObject = file.TestObject;
                if (testObject == null) return;

                Sequence sequence = testObject.Sequence;
                if (sequence == null)
                    return;

                // Unknown files and sweeps get new entries, and new sweeps start selected, so a
                // template seen for the first time shows every sweep checked.
                Selection.TemplateFile templateFile = selection.GetFile(path);

                foreach (Sweep sweep in sequence.SweepList)
                {
                    Selection.TemplateSweep templateSweep = templateFile.GetSweep(sweep.Id);
                    List<MeasurementType> typeList = new List<MeasurementType>();
                    string name = "";

                    foreach (SweepChild measureData in sweep.MeasureData.Children)
                    {
                        // Each type is listed once, while every child name is kept. Children A and
                        // B of the same type give "A & B" as the name but one type.
                        if (!typeList.Contains(measureData.Type))
                            typeList.Add(measureData.Type);
                        name += measureData.Name + " & ";
                    }
                    // Cuts the trailing " & ": "A & B & " becomes "A & B". A sweep with no
                    // children leaves the string empty, and Remove then throws into the catch
                    // below.
                    name = name.Remove(name.Length - 3, 3);

                    string type = "";
                    foreach (MeasurementType mType in typeList)
                    {
                        type += Sweep.MeasurementTypeToString(mType) + " & ";
                    }
                    type = type.Remove(type.Length - 3, 3);

                    // The first column is left blank for the check box; the name and type go in
                    // the next two.
                    ListViewItem item = listSweeps.Items.Add("");
                    item.Tag = sweep;
                    item.Checked = templateSweep.Selected;
                    item.SubItems.Add(name);
                    item.SubItems.Add(type);
                }
                listSweeps.AutoResizeColumn(2, ColumnHeaderAutoResizeStyle.ColumnContent);
                // The Name column takes the remaining width. With client width 242, checkbox 30
                // and Type 60, Name gets 152.
                listSweeps.Columns[1].Width = listSweeps.ClientSize.Width - (listSweeps.Columns[0].Width + listSweeps.Columns[2].Width);

                listSweeps.Enabled = true;
                checkSelectAll.Enabled = listSweeps.Items.Count > 0;
            }
            catch (Exception e)
            {
                // label1 lies under the list in the same bounds, so hiding the list shows the
                // message in its place.
                label1.Text = e.Message;
                listSweeps.Visible = false;
                listSweeps.Items.Clear();
            }
            finally
            {
                // Runs on the early returns as well, so the wait cursor never stays.
                Cursor.Current = Cursors.Default;
            }
        }

        private void treeTemplates_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Folder and message nodes carry a null Tag, which clears the list; the remembered
            // path becomes null as well.
            PopulateSweeps((string)e.Node.Tag);
            selectedPath = (string)e.Node.Tag;
        }

        // Handle logic

        internal BelrilioFile CreateFile()
        {
            // Works on a fresh read of the selected template and gives up with null if that read
            // returns null.
            BelrilioFile belrilioFile = BelrilioFile.Read((string)treeTemplates.SelectedNode.Tag);
            if (belrilioFile == null)
                return null;

            foreach (ListViewItem item in listSweeps.Items)
            {
                if (!item.Checked)
                {
                    Sweep itemSweep = (Sweep)item.Tag;
                    // Sweeps are matched by Id, not by reference. The list items hold sweeps from
                    // an earlier read of the file, not from belrilioFile.
                    belrilioFile.TestObject.Sequence.SweepList.RemoveAll(delegate (Sweep sweep) { return sweep.Id.CompareTo(itemSweep.Id) == 0; });
                }
            }

            // From here on only the reset copy is changed and returned.
            BelrilioFile file = belrilioFile.Reset();

            // Unused bushings are removed, and an empty set drops the whole "Bushings" sub
            // nameplate. A numeric name n from 1 to the name count is replaced by BushingNames[n -
            // 1]: "2" becomes BushingNames[1], while "0", "abc" or a number past the count stay as
            // they are.
            Bushings bushings = (Bushings)file.TestObject.Nameplate.GetSubNameplate(typeof(Bushings));
            if (bushings != null)
            {
                bushings.RemoveUnused();
                if (bushings.Items.Count == 0)
                {
                    file.TestObject.Nameplate.SubNameplates.Remove("Bushings");
                }
                foreach (Bushing bushing in bushings.Items)
                {
                    Int32 number = -1;
                    if (Int32.TryParse(bushing.Name, out number))
                    {
                        if (number > 0)
                            if (Bushings.BushingNames.Count >= number)
                                bushing.Name = Bushings.BushingNames[number - 1];
                    }
                }
            }

            ExtentionDialog extForm = new ExtentionDialog(file);
            // Required extension fields show the extension dialog; otherwise the nameplate form is
            // shown. Cancelling either returns null and leaves the stored path unchanged.
            if (extForm.RequiredFields > 0)
            {
                if (extForm.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                    return null;
            }
            else
            {
                ObjectDataForm objDataForm = new ObjectDataForm(file.TestObject.Nameplate);
                objDataForm.UpdateBindings();
                if (objDataForm.ShowDialog() != DialogResult.OK)
                    return null;
            }

            // Read from the extension dialog even when only the nameplate form was shown.
            extentionInfo = extForm.GetExtentionExports();
            if (extentionInfo == null)
                return null;

            SettingsManager.UserSettings.Set("General", "MultipleSweepsSelectedPath", selectedPath);

            return file;
        }

        internal ExtentionExport[] GetExtentionExports()
        {
            return extentionInfo;
        }

        private void listSweeps_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            // Recomputes the summary from every item rather than from the changed one, and writes
            // each item's state into selection. Saving clears all flags, so later items save again
            // only if they changed something.
            bool someChecked = false;
            bool allChecked = true;


            foreach (ListViewItem item in listSweeps.Items)
            {
                if (item.Checked) someChecked = true;
                else allChecked = false;

                if (item.Tag == null) continue;

                Sweep sweep = (Sweep)item.Tag;
                Selection.TemplateFile templateFile = selection.GetFile(sweep.Sequence.TestObject.File.FileName);
                Selection.TemplateSweep templateSweep = templateFile.GetSweep(sweep.Id);
                templateSweep.Selected = item.Checked;

                if (templateFile.Modified)
                    Selection.SaveSelection(selection, Helpers.GetAppDataPath() + @"\TemplateSelection.xml");
            }
            // All checked gives Checked, none gives Unchecked, a mix gives Indeterminate. An empty
            // list leaves someChecked false and allChecked true, so it shows Indeterminate.
            checkSelectAll.CheckState = (allChecked && someChecked) ? CheckState.Checked : (!someChecked && !allChecked) ? CheckState.Unchecked : CheckState.Indeterminate;
        }

        private void checkSelectAll_Click(object sender, EventArgs e)
        {
            // AutoCheck is off, so the box never toggles itself. Unchecked or mixed checks every
            // item, Checked unchecks them, and each change fires ItemChecked, which sets the box
            // state.
            bool checkState = checkSelectAll.CheckState == CheckState.Indeterminate || checkSelectAll.CheckState == CheckState.Unchecked;
            foreach (ListViewItem item in listSweeps.Items)
            {
                item.Checked = checkState;
            }
        }
        private void btnManageTemplates_Click(object sender, EventArgs e)
        {
            ManageTemplatesDialog manageDialog = new ManageTemplatesDialog();
            manageDialog.ShowDialog();
            // Rebuilt after the dialog closes, however it was closed.
            RefreshTree();
        }

        private void treeTemplates_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.F5)
                return;
            RefreshTree();
            // The root has a null Tag, so selecting it clears the sweep list.
            this.treeTemplates.SelectedNode = this.treeTemplates.Nodes[0];
        }

        #region File and Sweep selection class

        /// <summary>
        /// Stored on disk as a bare TemplateFile array, not as a Selection element.
        /// </summary>
        public class Selection
        {
            [XmlElement]
            public TemplateFile[] Files { get; set; }

            public static Selection LoadSelection(string filename)
            {
                try
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(TemplateFile[]));
                    using (FileStream fs = new FileStream(filename, FileMode.Open, FileAccess.Read))
                    {
                        TemplateFile[] templateFiles = serializer.Deserialize(fs) as TemplateFile[];
                        foreach (TemplateFile file in templateFiles)
                        {
                            // The deserializer's setters raise the Modified flags, so they are
                            // cleared here to mark the data as matching the file.
                            file.ResetModified();
                        }
                        return new Selection() { Files = templateFiles };
                    }
                }
                catch
                {
                    // Any failure, such as a missing file, gives a Selection whose Files is null.
                    return new Selection();
                }
            }

            public static void SaveSelection(Selection selection, string filename)
            {
                XmlSerializer serializer = new XmlSerializer(typeof(TemplateFile[]));
                // FileMode.Create overwrites the whole file, and errors here are not caught in
                // this method.
                using (FileStream fs = new FileStream(filename, FileMode.Create))
                {
                    serializer.Serialize(fs, selection.Files);
                    foreach (TemplateFile file in selection.Files)
                    {
                        file.ResetModified();
                    }
                }
            }

            public TemplateFile GetFile(string filename)
            {
                // Paths under the executable's folder are stored relative to it, matched
                // case-insensitively. With exe folder "C:\App", the path "C:\App\Templates\a.belrilio"
                // is stored as "\Templates\a.belrilio". The original casing of the rest is kept.
                string phaseDir = Path.GetDirectoryName(Application.ExecutablePath).ToUpper();
                if (filename.ToUpper().StartsWith(phaseDir))
                {
                    filename = filename.Substring(phaseDir.Length);
                }

                if (Files != null)
                {
                    foreach (TemplateFile file in Files)
                    {
                        if (string.Compare(file.FileName, filename, true) == 0)
                            return file;
                    }
                }

                // The array is copied and grown by one for each new file. The FileName set in the
                // initializer differs from the empty default, so the entry counts as modified and
                // is saved on the next change.
                List<TemplateFile> tfList = Files == null ? new List<TemplateFile>() : new List<TemplateFile>(Files);
                TemplateFile newTemplateFile = new TemplateFile()
                {
                    FileName = filename
                };
                tfList.Add(newTemplateFile);
                Files = tfList.ToArray();

                return newTemplateFile;
            }

            public class TemplateFile
            {
                private string filename = string.Empty;
                private bool modified = false;

                [XmlIgnore]
                public bool Modified
                {
                    // True if the file name changed or any of its sweeps did.
                    get
                    {
                        if (modified) return true;
                        if (Sweeps != null)
                        {
                            foreach (TemplateSweep sweep in Sweeps)
                            {
                                if (sweep.Modified)
                                    return true;
                            }
                        }
                        return false;
                    }
                }
                [XmlAttribute("filename")]
                public string FileName { 
                    get { return filename; } 
                    set {
                        // Flags only a real change; assigning the same name again leaves the flag
                        // as it was.
                        if (filename != value)
                        {
                            modified = true;
                        }
                        filename = value; 
                    }
                }
                [XmlElement]
                public TemplateSweep[] Sweeps { get; set; }


                public void ResetModified()
                {
                    modified = false;
                    if (Sweeps == null)
                        return;
                    foreach (TemplateSweep sweep in Sweeps)
                    {
                        sweep.Modified = false;
                    }
                }


                /// <summary>
                /// Linear search by Id. A miss appends a new selected sweep, and setting its Id
                /// flags it as modified.
                /// </summary>
                internal TemplateSweep GetSweep(Guid id)
                {
                    if (Sweeps != null)
                    {
                        foreach (TemplateSweep sweep in this.Sweeps)
                        {
                            if (sweep.Id == id)
                                return sweep;
                        }
                    }
                    List<TemplateSweep> tsList = Sweeps == null ? new List<TemplateSweep>() : new List<TemplateSweep>(Sweeps);
                    TemplateSweep newtemplateSweep = new TemplateSweep()
                    {
                        Id = id
                    };
                    tsList.Add(newtemplateSweep);
                    Sweeps = tsList.ToArray();

                    return newtemplateSweep;
                }
            }

            public class TemplateSweep
            {
                [XmlIgnore]
                public bool Modified { get; set; }

                private Guid id = Guid.Empty;
                [XmlAttribute("id")]
                public Guid Id { 
                    get { return id; } 
                    set {
                        if (id != value)
                        {
                            Modified = true;
                        }
                        id = value; 
                    } 
                }

                /// <summary>
                /// Sweeps default to selected, so a missing attribute counts as selected.
                /// </summary>
                private bool selected = true;
                [XmlAttribute("selected")]
                public bool Selected { 
                    get { return selected; } 
                    set {
                        if (selected != value)
                        {
                            Modified = true;
                        }
                        selected = value; 
                    } 
                }

                /// <summary>
                /// Selected is already true, so its setter raises no flag, and Modified is cleared
                /// anyway so a new sweep starts unmodified.
                /// </summary>
                public TemplateSweep()
                {
                    Selected = true;
                    Modified = false;
                }
            }
        }

        #endregion
    }
}
