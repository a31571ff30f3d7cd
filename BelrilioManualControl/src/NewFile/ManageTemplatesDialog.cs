/*
 * Lists the .belrilio file names in the Templates folder under the application data path. Add
 * copies a chosen file into that folder, and Delete removes the selected file after a yes/no
 * question. Every change is followed by RefreshList, which rebuilds the list from the folder's
 * contents, so the list always matches the folder. The folder is created only when a template is
 * added.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Belrilio.Controls;

namespace Belrilio.ManualControl.NewFile
{
    /// <summary>
    /// The user templates (the .belrilio files in the Templates folder of the application data):
    /// add a copy of a file as a template, or delete one.
    /// </summary>
    public class ManageTemplatesDialog : Form
    {
        private readonly ListBox listTemplates = new ListBox();
        private readonly BelrilioButton btnAdd = new BelrilioButton();
        private readonly BelrilioButton btnDelete = new BelrilioButton();
        private readonly BelrilioButton btnClose = new BelrilioButton();

        public ManageTemplatesDialog()
        {
            Text = "Manage Templates";
            StartPosition = FormStartPosition.CenterParent;
            ShowIcon = false;
            ShowInTaskbar = false;
            MinimizeBox = false;
            ClientSize = new Size(420, 360);
            Panel buttons = new Panel { Dock = DockStyle.Bottom, Height = 50, Padding = new Padding(8) };
            // Controls docked to the left that are added later sit further left, so the buttons
            // read Add, Delete, Close from the left.
            foreach (BelrilioButton b in new BelrilioButton[] { btnClose, btnDelete, btnAdd })
            {
                b.Dock = DockStyle.Left;
                b.Width = 90;
                buttons.Controls.Add(b);
            }
            btnAdd.Text = "Add";
            btnAdd.Click += btnAdd_Click;
            btnDelete.Text = "Delete";
            btnDelete.Click += btnDelete_Click;
            btnClose.Text = "Close";
            btnClose.Click += delegate { DialogResult = DialogResult.OK; Close(); };
            listTemplates.Dock = DockStyle.Fill;
            // The list is added before the button panel, so the panel docks to the bottom first
            // and the list fills the remaining space.
            Controls.Add(listTemplates);
            Controls.Add(buttons);
            Translate.TranslateControls(this);
            RefreshList();
        }

        private static string TemplateFolder
        {
            get { return Helpers.GetAppDataPath() + "\\Templates"; }
        }

        private void RefreshList()
        {
            listTemplates.Items.Clear();
            // A missing folder simply gives an empty list.
            if (Directory.Exists(TemplateFolder))
                foreach (string file in Directory.GetFiles(TemplateFolder, "*.belrilio"))
                    listTemplates.Items.Add(Path.GetFileName(file));
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = Translate.T("Belrilio files (*.belrilio)") + "|*.belrilio";
            ofd.InitialDirectory = Jalrera.Settings.SettingsManager.UserSettings.Get("TestBrowser", "SaveDirectory", Helpers.GetMyDocumentsPath());
            if (ofd.ShowDialog(this) != DialogResult.OK)
                return;
            Directory.CreateDirectory(TemplateFolder);
            // A template with the same file name is overwritten.
            File.Copy(ofd.FileName, Path.Combine(TemplateFolder, Path.GetFileName(ofd.FileName)), true);
            RefreshList();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (listTemplates.SelectedItem == null)
                return;
            if (MessageBox.Show(this, Translate.T("Delete the template {0}?", listTemplates.SelectedItem), Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            // The list holds bare file names, so the full path is rebuilt from the folder.
            File.Delete(Path.Combine(TemplateFolder, (string)listTemplates.SelectedItem));
            RefreshList();
        }
    }
}
