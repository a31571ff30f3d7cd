/*
 * Loads the report settings into the controls when the dialog opens. The user can then choose a
 * paper size, a logo image file and which summary graphs to include. Only OK writes those choices
 * back to the shared Settings store and saves it; Cancel or closing the window discards them. The
 * logo preview is rebuilt from the path text by UpdateLogoImage after loading, selecting or
 * resetting, and shows the built-in resource image when the path is empty or cannot be loaded.
 */
using System;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using Belrilio.ManualControl.Settings;
using Belrilio.Controls;
using System.Drawing.Printing;

namespace Belrilio.ManualControl
{
    public partial class ReportSettingsDialog : Form
    {
        public ReportSettingsDialog()
        {
            InitializeComponent();
            Translate.TranslateControls(this);
            // Save window position between sessions.
            Jalrera.Settings.SettingsManager.AutoSaveLoadPlacement(Name, this, null);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The index follows the designer's Items order: 0 is A4, 1 is Letter, 2 is Legal. An
            // index of -1 (nothing selected) falls back to A4. Reordering Items means updating
            // both this switch and the one in Load.
            switch(comboPaperSize.SelectedIndex)
            {
                case 0: // A4
                    Settings.Settings.PaperSize = PaperKind.A4;
                    break;
                case 1: // Letter
                    Settings.Settings.PaperSize = PaperKind.Letter;
                    break;
                case 2:// Legal
                    Settings.Settings.PaperSize = PaperKind.Legal;
                    break;
                default:
                    Settings.Settings.PaperSize = PaperKind.A4;
                    break;
            }
            // After "Default file" this stores an empty string, which UpdateLogoImage treats as
            // the built-in logo.
            Settings.Settings.ReportLogoFilename = textBoxLogo.Text;
            Settings.Settings.ReportGraphGeneral = checkGeneral.Checked;
            Settings.Settings.ReportGraphItc1 = checkITC1.Checked;
            Settings.Settings.Save();
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void ReportSettingsDialog_Load(object sender, EventArgs e)
        {
            PaperKind ps = Settings.Settings.PaperSize;

            // Mirrors the mapping in btnOK_Click. Any stored PaperKind other than these three is
            // shown as A4 and becomes A4 if OK is pressed.
            switch(ps)
            {
                case PaperKind.Letter:
                    comboPaperSize.SelectedItem = comboPaperSize.Items[1];
                    break;
                case PaperKind.Legal:
                    comboPaperSize.SelectedItem = comboPaperSize.Items[2];
                    break;
                case PaperKind.A4:
                    comboPaperSize.SelectedItem = comboPaperSize.Items[0];
                    break;
                default:
                    comboPaperSize.SelectedItem = comboPaperSize.Items[0];
                    break;
            }
            textBoxLogo.Text = Settings.Settings.ReportLogoFilename;
            // Must follow the text assignment, because the preview is built from textBoxLogo.Text.
            UpdateLogoImage();

            checkGeneral.Checked = Settings.Settings.ReportGraphGeneral;
            checkITC1.Checked = Settings.Settings.ReportGraphItc1;
        }

        private void UpdateLogoImage()
        {
            Image img = ManualControl.Properties.Resources.DALLENO_LOGO_REDBLK_small15;

            // An empty path skips the file load. A path to a missing or non-image file makes the
            // Bitmap constructor throw, and the catch keeps the resource image.
            if(textBoxLogo.Text.Length > 0)
            {
                try
                {
                    img = new Bitmap(textBoxLogo.Text);
                }
                catch
                {
                    img = ManualControl.Properties.Resources.DALLENO_LOGO_REDBLK_small15;
                }
            }
            // Zoom fits the image into the 266x39 box while keeping its aspect ratio.
            pictureBoxLogo.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBoxLogo.Image = img;
        }

        private void pictureBoxLogo_Click(object sender, EventArgs e)
        {
            SelectAndLoadLogoFile();
        }

        private void btnSelectFile_Click(object sender, EventArgs e)
        {
            SelectAndLoadLogoFile();
        }

        private void SelectAndLoadLogoFile()
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = Translate.T("Image Files") + "|*.jpg; *.jpeg; *.gif; *.bmp; *.wmf";
            openFileDialog.Title = Translate.T("Image Files");
            // Opens the file dialog on the current logo path.
            openFileDialog.FileName = textBoxLogo.Text;

            // Cancelling the file dialog leaves the current path and preview unchanged.
            if(openFileDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            if(openFileDialog.FileName == "")
            {
                return;
            }
            
            string fileName = openFileDialog.FileName;
            textBoxLogo.Text = fileName;
            UpdateLogoImage();
        }

        private void btnResetFile_Click(object sender, EventArgs e)
        {
            // Clearing the path reverts the preview to the built-in logo.
            textBoxLogo.Text = "";
            UpdateLogoImage();
        }
    }
}
