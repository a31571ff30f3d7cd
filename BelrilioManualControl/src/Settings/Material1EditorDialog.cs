/*
 * Edits the list of Coolant1 records held in Coolant1s.Items. A list view shows each record by
 * name, and selecting one loads a working Coolant1 into paired button and text box fields. Text
 * box edits write straight into that working record and set CoolantModified, which is the Save
 * button's Enabled state. Saving, importing and removing rewrite Coolant1s.Items and write the
 * whole collection to Coolant1s.xml under Helpers.GetAppDataPath(). Changing the selection,
 * creating a new record or closing with unsaved changes asks the user first, and export and import
 * move a single record through Coolant1File files.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Belrilio.Controls;
using Belrilio.Popup;
using Belrilio300.DataTypes;
using Jalrera.Settings;

namespace Belrilio.ManualControl.Settings
{
    public partial class Material1EditorDialog : Form
    {
        /// <summary>
        /// Index into comboBox1.Items used to build Coolant1.Types; it is -1 until New or a combo
        /// selection sets it.
        /// </summary>
        private int selectedIndex;

        public Material1EditorDialog()
        {
            InitializeComponent();
            selectedIndex = -1;
            // Runs after InitializeComponent so that the designer's texts exist to be translated.
            Translate.TranslateControls(this);

            // Each field button and its text box point at each other through Tag; ButtonClick
            // reads the button's Tag to find the text box to reveal.
            btnCoolantName.Tag = textCoolantName;
            textCoolantName.Tag = btnCoolantName;

            btnCoolantTemp.Tag = textCoolantTemp;
            textCoolantTemp.Tag = btnCoolantTemp;

            btnCoolantActEnergy.Tag = textCoolantActEnergy;
            textCoolantActEnergy.Tag = btnCoolantActEnergy;

            // Fills the list with nothing selected, so no record is loaded and the field buttons
            // keep the disabled state set by the designer.
            PopulateCoolant1s(null);

            // Registers this form with SettingsManager under the key "Material1EditorDialog".
            SettingsManager.AutoSaveLoadPlacement("Material1EditorDialog", this);
            // The keyboard popup is attached only to the name box here; the temperature and
            // activation energy boxes get none.
            PopupInjector.InjectKeyboard(textCoolantName, ContentAlignment.BottomCenter);
        }

        #region Properties

        /// <summary>
        /// The working record being edited. Text box handlers write into it directly, and
        /// SaveCoolant and Export read from it; it is null until a record is loaded or New is
        /// clicked.
        /// </summary>
        private Coolant1 Coolant1
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the selected coolant
        /// </summary>
        private Coolant1 SelectedCoolant1
        {
            get
            {
                // With no selection this returns null; otherwise it returns the record stored in
                // the first selected item's Tag by PopulateCoolant1s.
                if (listCoolant1s.SelectedItems.Count < 1) return null;
                return listCoolant1s.SelectedItems[0].Tag as Coolant1;
            }
        }

        /// <summary>
        /// gets or sets the CoolantModified
        /// </summary>
        private bool CoolantModified
        {
            // The dirty flag has no field of its own: it is the Save button's Enabled state, so
            // EnableCoolantButtons changes it as a side effect.
            get { return btnCoolantSave.Enabled; }
            set { btnCoolantSave.Enabled = value; }
        }

        #endregion

        public void PopulateMaterials(MaterialDatabase select)
        {
        }

        public void PopulateMaterial(MaterialDatabase material)
        {
        }

        /// <summary>
        /// Populates coolant selector dialog
        /// </summary>
        public void PopulateCoolant1s(Coolant1 select)
        {
            // Rebuilds the list from Coolant1s.Items in order. Matching the record to select is by
            // Id, so a clone or an imported record still selects its list entry.
            listCoolant1s.Items.Clear();
            foreach (Coolant1 coolant in Coolant1s.Items)
            {
                ListViewItem item = listCoolant1s.Items.Add(coolant.Name);
                item.Tag = coolant;

                if (select != null && coolant.Id == select.Id)
                    item.Selected = true;
            }
        }

        /// <summary>
        /// Populates information about a selected coolant
        /// </summary>
        public void PopulateCoolant(Coolant1 coolant)
        {
            // A null record is ignored, and the fields keep their current values.
            if (coolant == null)
                return;

            comboBox1.Items.Clear();
            // Coolant1 must be assigned before the text boxes are set, because their TextChanged
            // handlers read Coolant1. For the name, the handler then sees equal values and
            // computes CoolantModified as false.
            Coolant1 = Helpers.CloneObject(coolant);
            textCoolantName.Text = Coolant1.Name;
            btnCoolantName.Text = Coolant1.Name;

            textCoolantTemp.Text = Coolant1.Temperature.ToString();
            btnCoolantTemp.Text = Coolant1.Temperature.ToString();

            textCoolantActEnergy.Text = Coolant1.ActivationEnergy.ToString();
            btnCoolantActEnergy.Text = Coolant1.ActivationEnergy.ToString();

            // Only the record's first type is offered; setting SelectedItem fires
            // comboBox1_SelectedIndexChanged, which writes that same single entry back into Types.
            string type = Coolant1.Types[0];
            comboBox1.Items.Add(type);
            comboBox1.SelectedItem = comboBox1.Items[0];
        }

        /// <summary>
        /// Evaluates whether or not to enable coolant buttons based on if a coolant is selected
        /// </summary>
        /// <param name="enable"></param>
        private void EnableCoolantButtons(bool enable)
        {
            // Enabling also enables Save, which marks the record as modified; the selection
            // handler clears the flag afterwards, while New leaves it set.
            btnCoolantName.Enabled = enable;
            btnCoolantActEnergy.Enabled = enable;
            btnCoolantTemp.Enabled = enable;
            btnCoolantExport.Enabled = enable;
            btnCoolantSave.Enabled = enable;
            btnCoolantRemove.Enabled = enable;
            if (!enable)
            {
                // Only the buttons get the "---" placeholder; the hidden text boxes keep their
                // previous text.
                btnCoolantName.Text = "---";
                btnCoolantActEnergy.Text = "---";
                btnCoolantTemp.Text = "---";
            }
        }

        /// <summary>
        /// Handles the process of showing textboxes and hiding the buttons to edit data
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonClick(object sender, EventArgs e)
        {
            // Swaps the clicked button for the text box linked through its Tag, so the value
            // becomes editable in place.
            Control button = sender as Control;
            (button.Tag as Control).Visible = true;
            button.Visible = false;
        }

        /// <summary>
        /// Saves the currently selected coolant
        /// </summary>
        private void SaveCoolant()
        {
            // look for the selected material and insert it there
            bool found = false;
            // Finds the stored record by Id. For example, if the stored Ids are A, B and C and the
            // working Id is B, Items[1] is replaced and found is set.
            for (int i = 0; i < Coolant1s.Items.Length; i++)
            {
                if (Coolant1s.Items[i].Id == Coolant1.Id)
                {
                    found = true;
                    Coolant1s.Items[i] = Coolant1;
                    break;
                }
            }

            // if not found, add a new material
            if (!found)
            {
                // The array has a fixed length, so it is copied into a list, the record is
                // appended, and a new array is assigned back. This path is taken for a record made
                // by New, which has a fresh Guid.
                List<Coolant1> coolant1 = new List<Coolant1>(Coolant1s.Items) { Coolant1 };
                Coolant1s.Items = coolant1.ToArray();
            }
            else
            {
                for (int i = 0; i < listCoolant1s.Items.Count; i++)
                {
                    // Re-points the Tag of each list item whose record AreSame as the saved one,
                    // so SelectedCoolant1 returns the stored object. Item text is not changed
                    // here.
                    if (listCoolant1s.Items[i].Tag != null && ((Coolant1)listCoolant1s.Items[i].Tag).AreSame(Coolant1))
                    {
                        listCoolant1s.Items[i].Tag = Coolant1;
                    }
                }
            }
            // The whole collection is written on every save, not just the changed record.
            Coolant1s.SaveCoolants(Helpers.GetAppDataPath() + @"\Coolant1s.xml");
            CoolantModified = false;
            this.Refresh();
        }

        private void listCoolants_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CoolantModified)
            {
                if (MessageBox.Show(Translate.T("Changes have been made to material \"{0}\"!\nWould you like to save your changes?" , new object[] { Coolant1.Name}), Translate.T("Save your changes"), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                {
                    SaveCoolant();
                    PopulateCoolant(SelectedCoolant1);
                }
            }

            if (listCoolant1s.SelectedItems.Count == 0)
            {
                EnableCoolantButtons(false);
                this.Refresh();
                return;
            }
            
            EnableCoolantButtons(true);
            PopulateCoolant(SelectedCoolant1);
            
            CoolantModified = false;
        }

        private void listCoolant1s_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CoolantModified)
            {
                // The prompt names the record being left. Yes saves it; No drops its edits,
                // because PopulateCoolant below replaces the working record.
                if (MessageBox.Show(Translate.T("Changes have been made to material \"{0}\"!\nWould you like to save your changes?" , new object[]{Coolant1.Name}), Translate.T("Save your changes"), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                {
                    SaveCoolant();
                    PopulateCoolant(SelectedCoolant1);
                }
            }

            // ListView also raises this event while the old item is deselected, with nothing
            // selected. That pass disables the fields, and the next pass re-enables and reloads
            // them.
            if (listCoolant1s.SelectedItems.Count == 0)
            {
                EnableCoolantButtons(false);
                return;
            }
            
            EnableCoolantButtons(true);
            PopulateCoolant(SelectedCoolant1);
            
            // Clears the flag that EnableCoolantButtons(true) just set, so a freshly loaded record
            // counts as unmodified.
            CoolantModified = false;
        }

        private void btnCoolantImport_Click(object sender, EventArgs e)
        {
            // get file
            OpenFileDialog diag = new OpenFileDialog();
            diag.Filter = "Material Export File (*.BelrilioCoolant)|*.BelrilioCoolant";
            if (diag.ShowDialog() != DialogResult.OK)
                return;

            // Reads the single record from the chosen export file.
            Coolant1File file = Coolant1File.Load(diag.FileName);
            
            // if duplicated, request overwrite
            int replaceIndex = -1;
            for (int i = 0; i < Coolant1s.Items.Length; i++)
            {
                // A matching Id marks a duplicate; declining the overwrite returns before anything
                // is changed or written.
                if (Coolant1s.Items[i].Id == file.Coolant1.Id)
                {
                    replaceIndex = i;
                    if (MessageBox.Show(Translate.T("This material already exists in your material database.\nWould you like to overwrite your existing material?"), Translate.T("Duplicate material detected"), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) != DialogResult.Yes)
                        return;
                }
            }

            // if it cannot be found in databse, add it
            if (replaceIndex == -1)
            {
                List<Coolant1> coolant1 = new List<Coolant1>(Coolant1s.Items) { file.Coolant1 };
                Coolant1s.Items = coolant1.ToArray();
            }
            else // else replace the material
            {
                Coolant1s.Items[replaceIndex] = file.Coolant1;
            }

            // Rebuilds the list with the imported record selected by Id, then writes the
            // collection.
            PopulateCoolant1s(file.Coolant1);
            Coolant1s.SaveCoolants(Helpers.GetAppDataPath() + @"\Coolant1s.xml");
        }

        private void btnCoolantRemove_Click(object sender, EventArgs e)
        {
            // Declining leaves the collection and the file untouched.
            if (MessageBox.Show(Translate.T("Are you sure you would like to remove this material?"), Translate.T("Permanently remove material"), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) != DialogResult.Yes)
                return;

            try
            {
                List<Coolant1> coolant1 = new List<Coolant1>(Coolant1s.Items);
                // Removes the first stored record whose Id matches the selected one.
                for (int i = 0; i < coolant1.Count; i++)
                {
                    if (coolant1[i].Id == SelectedCoolant1.Id)
                    {
                        coolant1.RemoveAt(i);
                        break;
                    }
                }

                Coolant1s.Items = coolant1.ToArray();
                // Rebuilds the list with no selection and resets the fields to their disabled
                // placeholder state.
                PopulateCoolant1s(null);
                EnableCoolantButtons(false);
                Coolant1s.SaveCoolants(Helpers.GetAppDataPath() + @"\Coolant1s.xml");
            }
            catch
            {
            }
        }

        private void btnCoolantSave_Click(object sender, EventArgs e)
        {
            // SaveCoolant clears the dirty flag first, so rebuilding the list does not trigger the
            // save prompt. Repopulating then shows a changed name and reselects the record by Id.
            SaveCoolant();
            listCoolant1s.Refresh();
            PopulateCoolant1s(Coolant1);
        }
        /// <summary>
        /// Action when coolant name is changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textCoolantName_TextChanged(object sender, EventArgs e)
        {
            // The comparison is against the working record, which each keystroke has already
            // updated. Any real edit therefore sets the flag, and only a reload with the same
            // value leaves it false.
            CoolantModified = (Coolant1.Name != textCoolantName.Text);
            Coolant1.Name = textCoolantName.Text;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (CoolantModified)
            {
                // The question asks whether to discard. No keeps the dialog open; Yes closes it
                // with OK without saving.
                if (MessageBox.Show(Translate.T("You have made changes to your materials.\n\nDiscard your changes?"), Translate.T("Changes has been made"), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
                    return;
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCoolantExport_Click(object sender, EventArgs e)
        {
            Coolant1File file = new Coolant1File();
            // Exports the working record, including any unsaved edits, and uses its name as the
            // suggested file name.
            file.Coolant1 = Helpers.CloneObject(Coolant1);
            SaveFileDialog diag = new SaveFileDialog();
            diag.Filter = "Material Export File (*.BelrilioCoolant)|*.BelrilioCoolant";
            diag.FileName = file.Coolant1.Name;
            // Appends .BelrilioCoolant when the user omits an extension.
            diag.AddExtension = true;
            if (diag.ShowDialog() != DialogResult.OK)
                return;

            Coolant1File.Save(file, diag.FileName);
        }

        private void btnCoolantNew_Click(object sender, EventArgs e)
        {
            if (CoolantModified)
            {
                if (MessageBox.Show(Translate.T("Changes have been made to material \"{0}\"!\nWould you like to save your changes?" , new object[]{Coolant1.Name}), Translate.T("Save your changes"), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                {
                    // Saves the record being left and reselects it before the new one replaces the
                    // working record.
                    SaveCoolant();
                    PopulateCoolant1s(Coolant1);
                }
            }

            // New records take their type from the first combo entry.
            selectedIndex = 0;
            comboBox1.Items.Clear();
            // The combo box is filled with friendly type names of the objects
            // MeasurementObject.ObjectsForSkin returns for MeasurementType.CoolanrKast1.
            List<MeasurementObject> list = null;
            if (list == null)
                list = new List<MeasurementObject>(MeasurementObject.ObjectsForSkin(MeasurementType.CoolanrKast1));
            else
                // filter list
                list = new List<MeasurementObject>(MeasurementObject.ObjectsForSkin(list.ToArray(), MeasurementType.CoolanrKast1));
            
            foreach (MeasurementObject obj in list)
            {
                if (comboBox1.Items.Count > 0)
                {
                    // FindString returns the first entry starting with the name, or -1. For
                    // example, with entries ["X", "Y"] and an object of friendly type "Y" named
                    // "n", index is 1 and "Y(n)" is added.
                    int index = comboBox1.FindString(AppCore.application.GetObjectTypeFriendlyName(obj.Type));
                    if (index == 1 && obj.Name.ToString() != "")
                        comboBox1.Items.Add(AppCore.application.GetObjectTypeFriendlyName(obj.Type) + "(" + obj.Name + ")");
                    else if (index != 1)
                        comboBox1.Items.Add(AppCore.application.GetObjectTypeFriendlyName(obj.Type));
                    else
                        comboBox1.Items.Add(AppCore.application.GetObjectTypeFriendlyName(obj.Type));
                }
                else
                {
                    comboBox1.Items.Add(AppCore.application.GetObjectTypeFriendlyName(obj.Type));
                }
            }
            // When no objects are found, two fixed type names are offered instead.
            if (comboBox1.Items.Count == 0)
            {
                comboBox1.Items.Add(AppCore.application.GetObjectTypeFriendlyName("Bushings"));
                comboBox1.Items.Add(AppCore.application.GetObjectTypeFriendlyName("Current Transformer with Test Tap"));
            }

            Coolant1 = new Coolant1();
            // A fresh Guid means SaveCoolant finds no match and appends the record.
            Coolant1.Id = Guid.NewGuid();
            Coolant1.Default = false;
            // Coolant1 is assigned before this line because setting SelectedItem fires
            // comboBox1_SelectedIndexChanged, which writes Coolant1.Types.
            comboBox1.SelectedItem = comboBox1.Items[0];
            Coolant1.Types = new string[] { comboBox1.Items[selectedIndex].ToString() };
            // Default values for a new record: 20 for temperature and 0.90 for activation energy,
            // plus the threshold texts shown below.
            Coolant1.Temperature = 20;
            Coolant1.ActivationEnergy = (double)0.90;
            Coolant1.CapChange = 5;
            Coolant1.Green_TD = 1;
            Coolant1.GreenText_TD = Translate.T("As new");
            Coolant1.Yellow_TD = 1;
            Coolant1.YellowText_TD = Translate.T("Good");
            Coolant1.Orange_TD = 1;
            Coolant1.OrangeText_TD = Translate.T("Service aged");
            Coolant1.RedText_TD = Translate.T("Deteriorated");
            PopulateCoolantForNew(Coolant1);
            // This enables Save, so the new record counts as modified until it is saved.
            EnableCoolantButtons(true);
        }

        /// <summary>
        /// Loads the fields like PopulateCoolant but leaves comboBox1 as New filled it.
        /// </summary>
        private void PopulateCoolantForNew(Coolant1 coolant)
        {
            if (coolant == null)
                return;
            Coolant1 = Helpers.CloneObject(coolant);
            textCoolantName.Text = Coolant1.Name;
            btnCoolantName.Text = Coolant1.Name;

            textCoolantTemp.Text = Coolant1.Temperature.ToString();
            btnCoolantTemp.Text = Coolant1.Temperature.ToString();

            textCoolantActEnergy.Text = Coolant1.ActivationEnergy.ToString();
            btnCoolantActEnergy.Text = Coolant1.ActivationEnergy.ToString();
        }

        private void textCoolantTemp_TextChanged(object sender, EventArgs e)
        {
            // For example, with a stored temperature of 20, typing "25" sets the flag and stores
            // 25.
            CoolantModified = (Coolant1.Temperature != Helpers.ParseDouble(textCoolantTemp.Text));
            Coolant1.Temperature = Helpers.ParseDouble(textCoolantTemp.Text);
        }

        private void textCoolantActEnergy_TextChanged(object sender, EventArgs e)
        {
            // Works like the temperature handler, for activation energy.
            CoolantModified = (Coolant1.ActivationEnergy != Helpers.ParseDouble(textCoolantActEnergy.Text));
            Coolant1.ActivationEnergy = Helpers.ParseDouble(textCoolantActEnergy.Text);
        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Replaces Types with a single entry holding the chosen text. CoolantModified is not
            // touched, so changing only the test object does not enable Save.
            selectedIndex = comboBox1.SelectedIndex;
            Coolant1.Types = new string[] { comboBox1.Items[selectedIndex].ToString() };
        }
    }
}
