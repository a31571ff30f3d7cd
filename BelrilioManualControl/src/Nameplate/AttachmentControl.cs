/*
 * Shows a nameplate's attached files in a list view and lets the user add, remove, open and export
 * them. Each attachment keeps its file contents as a Base64 string, and each list item carries its
 * Attachment in Tag. LoadAttachments fills the list from the nameplate, and SaveAttachments copies
 * the items back, so between those calls the list is the working copy. Files come in through the
 * Attach dialog or by drag and drop, and the same read-and-encode steps run in both paths.
 * LoadAttachments must run before a double-click, because it sets the temporary folder that
 * opening uses.
 */
using Belrilio.Controls;
using Belrilio300.DataTypes;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Belrilio.ManualControl.Nameplate
{
    public class AttachmentControl : UserControl
    {
        private bool readOnly;
        private IconListManager iconListManager;
        private IContainer components;
        private ListView listAttachments;
        private Panel panelActions;
        private BelrilioButton btnAttach;
        private BelrilioButton btnRemove;
        private BelrilioButton btnSave;
        /// <summary>
        /// Empty until LoadAttachments sets it to a folder under the system temp path.
        /// </summary>
        private string tempDirectory = "";
        private ImageList smallImageList = new ImageList();
        private ImageList largeImageList = new ImageList();

        /// <summary>
        /// Attachments added since this control was created.
        /// </summary>
        List<Attachment> addAttachments = new List<Attachment>();
        /// <summary>
        /// Removed attachments that were not added in this session, so they presumably came from
        /// the loaded nameplate.
        /// </summary>
        List<Attachment> removesAttachments = new List<Attachment>();

        public AttachmentControl()
        {
            InitializeComponent();
            Translate.TranslateControls(this);

            // 32-bit depth keeps the alpha channel of file-type icons.
            smallImageList.ColorDepth = ColorDepth.Depth32Bit;
            largeImageList.ColorDepth = ColorDepth.Depth32Bit;
            smallImageList.ImageSize = new Size(16, 16);
            largeImageList.ImageSize = new Size(32, 32);

            // AddFileIcon returns the image index that ListView.Items.Add uses, so both lists must
            // be the ones the list view shows.
            iconListManager = new IconListManager(smallImageList, largeImageList);

            listAttachments.SmallImageList = smallImageList;
            listAttachments.LargeImageList = largeImageList;
        }

        /// <summary>
        /// Hiding the panel disables attaching, removing and saving, but the list still accepts
        /// drops, so the drop handler checks this flag itself.
        /// </summary>
        public bool ReadOnly
        {
            get { return readOnly; }
            set 
            {
                readOnly = value;
                panelActions.Visible = !readOnly;
            }
        }

        /// <summary>
        /// Replaces the list contents with the nameplate's attachments in their stored order.
        /// </summary>
        public void LoadAttachments(Belrilio300.DataTypes.Nameplate nameplate)
        {
            listAttachments.Items.Clear();

            foreach (Attachment a in nameplate.Attachments.Files)
                listAttachments.Items.Add(a.Filename, iconListManager.AddFileIcon(a.Filename)).Tag = a;

            if (nameplate.TestObject != null && nameplate.TestObject.File != null)
                tempDirectory = Path.GetTempPath() + Path.GetFileName(nameplate.TestObject.File.FileName);
            else
                tempDirectory = Path.GetTempPath() + Path.GetRandomFileName();
        }

        /// <summary>
        /// Replaces the nameplate's file list with the list items' attachments in display order, so
        /// removals and additions made here take effect only now.
        /// </summary>
        public void SaveAttachments(Belrilio300.DataTypes.Nameplate nameplate)
        {
            nameplate.Attachments.Files.Clear();

            foreach (ListViewItem item in listAttachments.Items)
                nameplate.Attachments.Files.Add(item.Tag as Attachment);
        }

        private void listAttachments_DoubleClick(object sender, EventArgs e)
        {
            if (listAttachments.SelectedItems.Count == 0)
                return;

            // Does nothing if the folder already exists, so earlier extracted copies stay.
            Directory.CreateDirectory(tempDirectory);

            // using a directory to keep attachment file names are the the same
            // as original so when user saves the file it has the same name
            // and if the user opens another 3d and nameplate with a file of the same name
            // it works because it is in a different directory.

            foreach (ListViewItem item in listAttachments.SelectedItems)
            {
                string filepath;
                
                try
                {
                    // GetFileName drops any directory part of the item text, so the write stays
                    // inside tempDirectory. Names that are empty, "." or ".." are skipped.
                    string name = Path.GetFileName(item.Text);
                    filepath = tempDirectory + "\\" + name;

                    if (name.Length == 0 || name == "." || name == "..")
                        continue;

                    // Earlier copies were marked read-only below, so the flag has to be cleared
                    // before the delete can succeed.
                    if (File.Exists(filepath))
                    {
                        FileInfo fi = new FileInfo(filepath);
                        fi.IsReadOnly = false;
                        File.Delete(filepath);
                    }

                    Attachment a = item.Tag as Attachment;
                    byte[] bytes = Convert.FromBase64String(a.Contents);
                    // CreateNew throws if the file exists, and the delete above is what allows the
                    // rewrite.
                    FileStream fs = new FileStream(filepath, FileMode.CreateNew, FileAccess.Write, FileShare.None);
                    fs.Write(bytes, 0, bytes.Length);
                    fs.Close();

                    FileInfo fi2 = new FileInfo(filepath);
                    fi2.IsReadOnly = true;
                }
                catch
                {
                    continue;
                }

                // The desktop opens the file with the program associated with its extension.
                Helpers.OpenWithDesktop(filepath);
            }
        }

        /// <summary>
        /// Save is also enabled for several selected items; btnSave_Click rejects that case itself.
        /// </summary>
        private void listAttachments_SelectedIndexChanged(object sender, EventArgs e)
        {
            btnRemove.Enabled = listAttachments.SelectedItems.Count > 0;
            btnSave.Enabled = listAttachments.SelectedItems.Count > 0;
        }

        private void btnAttach_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Multiselect = true;
            // The start folder comes from the user settings, with My Documents as the default.
            openFileDialog.InitialDirectory = Jalrera.Settings.SettingsManager.UserSettings.Get("Attachments", "Directory", Helpers.GetMyDocumentsPath());
            openFileDialog.Filter = Translate.T("All files (*.*)") + "|*.*";
            if (openFileDialog.ShowDialog() != DialogResult.OK)
                return;

            // FileName is the first selected file, so its folder becomes the next start folder for
            // both Attach and Save As.
            Jalrera.Settings.SettingsManager.UserSettings.Set("Attachments", "Directory", Path.GetDirectoryName(openFileDialog.FileName));

            foreach (string file in openFileDialog.FileNames)
            {
                string encodedFile = "";

                try
                {
                    FileStream fs = new FileStream(file, FileMode.Open, FileAccess.Read);
                    byte[] byteBuffer = new byte[fs.Length];
                    fs.Read(byteBuffer, 0, Convert.ToInt32(fs.Length));
                    fs.Close();
                    // InsertLineBreaks wraps the Base64 text into lines of 76 characters;
                    // FromBase64String ignores that whitespace when decoding.
                    encodedFile = Convert.ToBase64String(byteBuffer, Base64FormattingOptions.InsertLineBreaks);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, Translate.T("Failed to add attachment"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // A read failure stops the loop, so files earlier in the selection stay
                    // attached and later ones are not added.
                    break;
                }

                Attachment a = new Attachment();
                a.Filename = Path.GetFileName(file);
                a.Contents = encodedFile;
                addAttachments.Add(a);
                listAttachments.Items.Add(a.Filename, iconListManager.AddFileIcon(a.Filename)).Tag = a;
            }
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(Translate.T("Are you sure you want to remove the selected attached files?"), Translate.T("Remove Attachments?"),
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;

            // can't use a foreach loop because we are changing the selection of the list view control
            while (listAttachments.SelectedItems.Count > 0)
            {
                ListViewItem item = listAttachments.SelectedItems[0];
                Attachment a = item.Tag as Attachment;

                // If a newly attached file is removed again, it only leaves addAttachments. If a
                // loaded file is removed, it is recorded in removesAttachments.
                if(!addAttachments.Remove(a))
                    removesAttachments.Add(a);

                listAttachments.Items.Remove(item);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (listAttachments.SelectedItems.Count > 1)
            {
                MessageBox.Show(Translate.T("You can only save one attachment at a time.\nPlease select only one attachment and try again."), 
                    Translate.T("Select only one attachment"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The button is enabled only when something is selected, and the check above leaves
            // exactly one item.
            Attachment a = listAttachments.SelectedItems[0].Tag as Attachment;
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.FileName = a.Filename;
            saveFileDialog.DefaultExt = Path.GetExtension(a.Filename);
            saveFileDialog.InitialDirectory = Jalrera.Settings.SettingsManager.UserSettings.Get("Attachments", "Directory", Helpers.GetMyDocumentsPath());
            saveFileDialog.Filter = Translate.T("All files (*.*)") + "|*.*";

            if (saveFileDialog.ShowDialog() != DialogResult.OK)
                return;

            try
            {
                // Clearing the read-only flag lets an existing file, for example one extracted
                // earlier, be replaced.
                if (File.Exists(saveFileDialog.FileName))
                {
                    FileInfo fi = new FileInfo(saveFileDialog.FileName);
                    fi.IsReadOnly = false;
                    File.Delete(saveFileDialog.FileName);
                }

                byte[] bytes = Convert.FromBase64String(a.Contents);
                FileStream fs = new FileStream(saveFileDialog.FileName, FileMode.CreateNew, FileAccess.Write, FileShare.None);
                fs.Write(bytes, 0, bytes.Length);
                fs.Close();

                FileInfo fi2 = new FileInfo(saveFileDialog.FileName);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Translate.T("Failed to save attachment"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Only file drops get the Copy effect. Any other data leaves the effect unchanged, so the
        /// drop is refused.
        /// </summary>
        private void listAttachments_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.Copy;
            }
        }

        private void listAttachments_DragDrop(object sender, DragEventArgs e)
        {
            // The list still accepts drops while the action panel is hidden, so read-only mode is
            // enforced here.
            if (ReadOnly)
            {
                MessageBox.Show(Translate.T("You must click on \"Edit Nameplate\" to add attachments."),
                    Translate.T("Not allowed to add attachments"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);
            // Follows the same read, encode and append steps as btnAttach_Click, including
            // stopping at the first failing file.
            foreach (string file in files)
            {
                string encodedFile = "";

                try
                {
                    FileStream fs = new FileStream(file, FileMode.Open, FileAccess.Read);
                    byte[] byteBuffer = new byte[fs.Length];
                    fs.Read(byteBuffer, 0, Convert.ToInt32(fs.Length));
                    fs.Close();
                    encodedFile = Convert.ToBase64String(byteBuffer, Base64FormattingOptions.InsertLineBreaks);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, Translate.T("Failed to add attachment"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
                }

                Attachment a = new Attachment();
                a.Filename = Path.GetFileName(file);
                a.Contents = encodedFile;
                addAttachments.Add(a);
                listAttachments.Items.Add(a.Filename, iconListManager.AddFileIcon(a.Filename)).Tag = a;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: the list fills the space above a 30-pixel action panel docked at the
        /// bottom. Attach and Delete dock right and Save As docks left. Delete and Save As start
        /// disabled until the selection handler enables them.
        /// </summary>
        private void InitializeComponent()
        {
            listAttachments = new ListView();
            panelActions = new Panel();
            btnAttach = new BelrilioButton();
            btnRemove = new BelrilioButton();
            btnSave = new BelrilioButton();
            panelActions.SuspendLayout();
            SuspendLayout();

            listAttachments.AllowDrop = true;
            listAttachments.Dock = DockStyle.Fill;
            listAttachments.HideSelection = false;
            listAttachments.Location = new Point(0, 0);
            listAttachments.Name = "listAttachments";
            listAttachments.Size = new Size(452, 197);
            listAttachments.TabIndex = 0;
            listAttachments.UseCompatibleStateImageBehavior = false;
            listAttachments.SelectedIndexChanged += new EventHandler(listAttachments_SelectedIndexChanged);
            listAttachments.DragDrop += new DragEventHandler(listAttachments_DragDrop);
            listAttachments.DragEnter += new DragEventHandler(listAttachments_DragEnter);
            listAttachments.DoubleClick += new EventHandler(listAttachments_DoubleClick);

            panelActions.Controls.Add(btnSave);
            panelActions.Controls.Add(btnAttach);
            panelActions.Controls.Add(btnRemove);
            panelActions.Dock = DockStyle.Bottom;
            panelActions.Location = new Point(0, 197);
            panelActions.Name = "panelActions";
            panelActions.Size = new Size(452, 30);
            panelActions.TabIndex = 1;

            btnAttach.AdjustColor = false;
            btnAttach.BackColor = Color.FromArgb(157, 222, 88);
            btnAttach.BorderColor = Color.Black;
            btnAttach.BorderFlashColor = Color.Empty;
            btnAttach.Dock = DockStyle.Right;
            btnAttach.Font = new Font("Arial", 9.75f, FontStyle.Bold);
            btnAttach.Font2 = null;
            btnAttach.Location = new Point(252, 0);
            btnAttach.Name = "btnAttach";
            btnAttach.RoundCorners = Corners.All;
            btnAttach.Size = new Size(100, 30);
            btnAttach.Split = false;
            btnAttach.SplitFont = new Font("Microsoft Sans Serif", 8.25f);
            btnAttach.SplitSize = 30;
            btnAttach.SplitText = null;
            btnAttach.TabIndex = 1;
            btnAttach.Text = "Attach";
            btnAttach.Text2 = null;
            btnAttach.TextFlashColor = Color.Empty;
            btnAttach.Click += new EventHandler(btnAttach_Click);

            btnRemove.AdjustColor = false;
            btnRemove.BackColor = Color.FromArgb(255, 111, 111);
            btnRemove.BorderColor = Color.Black;
            btnRemove.BorderFlashColor = Color.Empty;
            btnRemove.Dock = DockStyle.Right;
            btnRemove.Enabled = false;
            btnRemove.Font = new Font("Arial", 9.75f, FontStyle.Bold);
            btnRemove.Font2 = null;
            btnRemove.Location = new Point(352, 0);
            btnRemove.Name = "btnRemove";
            btnRemove.RoundCorners = Corners.All;
            btnRemove.Size = new Size(100, 30);
            btnRemove.Split = false;
            btnRemove.SplitFont = new Font("Microsoft Sans Serif", 8.25f);
            btnRemove.SplitSize = 30;
            btnRemove.SplitText = null;
            btnRemove.TabIndex = 2;
            btnRemove.Text = "Delete";
            btnRemove.Text2 = null;
            btnRemove.TextFlashColor = Color.Empty;
            btnRemove.Click += new EventHandler(btnRemove_Click);

            btnSave.AdjustColor = false;
            btnSave.BackColor = Color.FromArgb(255, 192, 128);
            btnSave.BorderColor = Color.Black;
            btnSave.BorderFlashColor = Color.Empty;
            btnSave.Dock = DockStyle.Left;
            btnSave.Enabled = false;
            btnSave.Font = new Font("Arial", 9.75f, FontStyle.Bold);
            btnSave.Font2 = null;
            btnSave.Location = new Point(0, 0);
            btnSave.Name = "btnSave";
            btnSave.RoundCorners = Corners.All;
            btnSave.Size = new Size(100, 30);
            btnSave.Split = false;
            btnSave.SplitFont = new Font("Microsoft Sans Serif", 8.25f);
            btnSave.SplitSize = 30;
            btnSave.SplitText = null;
            btnSave.TabIndex = 3;
            btnSave.Text = "Save As...";
            btnSave.Text2 = null;
            btnSave.TextFlashColor = Color.Empty;
            btnSave.Click += new EventHandler(btnSave_Click);

            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(listAttachments);
            Controls.Add(panelActions);
            Name = "AttachmentControl";
            Size = new Size(452, 227);
            panelActions.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
