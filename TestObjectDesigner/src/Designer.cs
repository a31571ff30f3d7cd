/*
 * Keeps one TestObject in testObject and shows it in the form's controls: ShowObject refills every
 * control from the object, and each control's change handler writes its value straight back into
 * that same object. The updating flag keeps these two directions apart, so filling controls from
 * code fires handlers that write nothing. Extention edits build a new pair from the text boxes and
 * assign a whole array back, picture edits keep each mode's picture name in step with the picture
 * keys, and mode edits go through the TestMode selected in listModes. OpenFile and SaveFile are
 * the only places that change fileName, and both end by refilling the form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Belrilio300.DataTypes;

namespace TestObjectDesigner
{
   /// <summary>
   /// Edits one test object definition file through TestObject: its name, measurement types,
   /// extensions, hookup pictures and modes. The type comes from the opened file.
   /// </summary>
   public partial class Designer : Form
   {
      /// <summary>
      /// The object being edited; OpenFile swaps in a new instance, and every handler below reads
      /// and changes this one in place.
      /// </summary>
      TestObject testObject = new TestObject();
      /// <summary>
      /// Null until a file is opened or saved; while null, Save falls back to Save As and the title
      /// shows no file name.
      /// </summary>
      string fileName = null;
      // Set while the controls are filled from the object, so their change events write nothing back.
      bool updating = false;

      public Designer()
      {
         InitializeComponent();
         // The measurement types a definition can hold are those whose name reads back as the same type.
         foreach (MeasurementType type in Enum.GetValues(typeof(MeasurementType)))
         {
            // Only names that parse back to the same value are listed, so ItemCheck and ShowObject
            // can turn item text back into the type; when two values give the same name, Contains
            // keeps the first.
            string name = Sweep.MeasurementTypeToString(type);
            if (Sweep.ParseType(name) == type && !checkedListTypes.Items.Contains(name))
            {
               checkedListTypes.Items.Add(name);
            }
         }
         // Enum.GetValues lists an aliased value once per name, so Contains keeps one entry for
         // it; the items are the enum values themselves, which ModeField_Changed casts back from
         // the selection.
         foreach (MeasureSettings.Configuration config in Enum.GetValues(typeof(MeasureSettings.Configuration)))
         {
            if (!comboConfig.Items.Contains(config))
            {
               comboConfig.Items.Add(config);
            }
         }
         // Fills the controls from the new empty object, so the form starts out matching
         // testObject.
         ShowObject();
      }

      public void OpenFile(string filename)
      {
         // Loads into a fresh object and swaps it in only after Load returns, so a file that fails
         // leaves the current object and file name as they were; the exception goes on to the
         // caller.
         TestObject loaded = new TestObject();
         loaded.Load(filename);
         testObject = loaded;
         fileName = filename;
         ShowObject();
      }

      public void SaveFile(string filename)
      {
         // An exception from Save leaves fileName unchanged and propagates to the menu handler,
         // which does not catch it.
         testObject.Save(filename);
         fileName = filename;
         // Refilled so the title shows the new file name, for example "Test Object Designer -
         // obj.xml".
         ShowObject();
      }

      void ShowObject()
      {
         // Raised first, so setting Text, checks and selections below fires handlers that write
         // nothing back into the object.
         updating = true;
         Text = "Test Object Designer" + (fileName == null ? "" : " - " + Path.GetFileName(fileName));
         textName.Text = testObject.Name;
         textType.Text = testObject.Type;
         // The type is only set by loading a file, and Save needs it.
         saveToolStripMenuItem.Enabled = saveAsToolStripMenuItem.Enabled = testObject.Type != null;
         // Each item's text is parsed back to its type, the same lookup ItemCheck uses, and
         // checked when the object lists that type.
         for (int i = 0; i < checkedListTypes.Items.Count; i++)
         {
            checkedListTypes.SetItemChecked(i, testObject.MeasurementTypes.Contains(Sweep.ParseType((string)checkedListTypes.Items[i])));
         }
         ShowExtentions();
         ShowPictures();
         listModes.Items.Clear();
         foreach (TestObject.TestMode mode in testObject.Modes)
         {
            listModes.Items.Add(mode);
         }
         updating = false;
         // The flag is cleared before ShowMode, which raises and clears it itself; the mode list
         // was just refilled with no selection, so ShowMode blanks and disables the mode group.
         ShowMode();
      }

      #region File menu

      private void openToolStripMenuItem_Click(object sender, EventArgs e)
      {
         if (openFileDialog.ShowDialog(this) != DialogResult.OK)
            return;
         // OpenFile changes nothing until Load succeeds, so after this message the previous object
         // is still being edited.
         try
         {
            OpenFile(openFileDialog.FileName);
         }
         catch (Exception ex)
         {
            MessageBox.Show(this, "Failed to open " + openFileDialog.FileName + ":\n" + ex.Message, "Invalid file", MessageBoxButtons.OK, MessageBoxIcon.Error);
         }
      }

      private void saveToolStripMenuItem_Click(object sender, EventArgs e)
      {
         // A new object has no file name yet, so Save acts as Save As.
         if (fileName == null)
            saveAsToolStripMenuItem_Click(sender, e);
         else
            SaveFile(fileName);
      }

      private void saveAsToolStripMenuItem_Click(object sender, EventArgs e)
      {
         // A cancelled dialog leaves the object unsaved and fileName unchanged.
         if (saveFileDialog.ShowDialog(this) == DialogResult.OK)
            SaveFile(saveFileDialog.FileName);
      }

      private void exitToolStripMenuItem_Click(object sender, EventArgs e)
      {
         Close();
      }

      #endregion

      private void textName_TextChanged(object sender, EventArgs e)
      {
         if (!updating)
            testObject.Name = textName.Text;
      }

      private void checkedListTypes_ItemCheck(object sender, ItemCheckEventArgs e)
      {
         // ItemCheck fires before the check state changes, so the new state is read from
         // e.NewValue rather than from the list.
         if (updating)
            return;
         MeasurementType type = Sweep.ParseType((string)checkedListTypes.Items[e.Index]);
         // The type is removed in either case and added back only for a check, so checking a type
         // that is already listed once leaves one entry, not two.
         testObject.MeasurementTypes.Remove(type);
         if (e.NewValue == CheckState.Checked)
            testObject.MeasurementTypes.Add(type);
      }

      #region Extentions

      static string ExtentionText(ExtentionPair pair)
      {
         // For example, a pair named A with no second gives "A", and with a second named B gives
         // "A / B".
         return pair.First.Name + (pair.Second == null ? "" : " / " + pair.Second.Name);
      }

      void ShowExtentions()
      {
         // The list is rebuilt in array order, so list index i is array index i; the selection,
         // Apply and Remove handlers rely on that.
         listExtentions.Items.Clear();
         foreach (ExtentionPair pair in testObject.Extentions)
         {
            listExtentions.Items.Add(ExtentionText(pair));
         }
      }

      static void ShowExtention(Extention ext, TextBox name, TextBox settings, TextBox mandatory, TextBox important)
      {
         name.Text = ext == null ? "" : ext.Name;
         // The boxes hold the comma-joined text that ExtentionFromFields passes back to the
         // Extention constructor; a null extention blanks all four boxes.
         settings.Text = ext == null ? "" : string.Join(",", ext.Settings);
         mandatory.Text = ext == null ? "" : string.Join(",", ext.Mandatory);
         important.Text = ext == null ? "" : string.Join(",", ext.Important);
      }

      private void listExtentions_SelectedIndexChanged(object sender, EventArgs e)
      {
         // A negative index means nothing is selected, and then both halves are blanked.
         ExtentionPair pair = listExtentions.SelectedIndex < 0 ? null : testObject.Extentions[listExtentions.SelectedIndex];
         ShowExtention(pair == null ? null : pair.First, textFirstName, textFirstSettings, textFirstMandatory, textFirstImportant);
         ShowExtention(pair == null ? null : pair.Second, textSecondName, textSecondSettings, textSecondMandatory, textSecondImportant);
      }

      /// <summary>
      /// The pair made from the text boxes. A second extention is made only when it has a name.
      /// </summary>
      ExtentionPair ExtentionFromFields()
      {
         ExtentionPair pair = new ExtentionPair();
         // The first extention is always built, even when all its boxes are empty.
         pair.First = new Extention(textFirstName.Text, textFirstSettings.Text, textFirstMandatory.Text, textFirstImportant.Text);
         if (textSecondName.Text.Length > 0)
         {
            pair.Second = new Extention(textSecondName.Text, textSecondSettings.Text, textSecondMandatory.Text, textSecondImportant.Text);
         }
         return pair;
      }

      private void btnAddExtention_Click(object sender, EventArgs e)
      {
         // The array is copied into a list, extended and assigned back as a new array, so the
         // object gets the change through its setter.
         List<ExtentionPair> pairs = new List<ExtentionPair>(testObject.Extentions);
         pairs.Add(ExtentionFromFields());
         testObject.Extentions = pairs.ToArray();
         ShowExtentions();
         // Selecting the new last entry refills the text boxes from it through the selection
         // handler.
         listExtentions.SelectedIndex = pairs.Count - 1;
      }

      private void btnApplyExtention_Click(object sender, EventArgs e)
      {
         int index = listExtentions.SelectedIndex;
         if (index < 0)
            return;
         // Unlike Add and Remove, this changes the array from the getter in place and then sets it
         // back, so the setter sees the change whether or not the getter hands out the object's
         // own array.
         ExtentionPair[] pairs = testObject.Extentions;
         pairs[index] = ExtentionFromFields();
         testObject.Extentions = pairs;
         ShowExtentions();
         // ShowExtentions cleared the list, so the edited entry is reselected to keep the boxes on
         // it.
         listExtentions.SelectedIndex = index;
      }

      private void btnRemoveExtention_Click(object sender, EventArgs e)
      {
         if (listExtentions.SelectedIndex < 0)
            return;
         List<ExtentionPair> pairs = new List<ExtentionPair>(testObject.Extentions);
         // The list index can be used on the array because ShowExtentions builds the list in array
         // order.
         pairs.RemoveAt(listExtentions.SelectedIndex);
         testObject.Extentions = pairs.ToArray();
         ShowExtentions();
      }

      #endregion

      #region Hookup pictures

      void ShowPictures()
      {
         listPictures.Items.Clear();
         comboPicture.Items.Clear();
         // The leading empty entry stands for a mode with no picture; ShowMode and
         // ModeField_Changed map it to and from null.
         comboPicture.Items.Add("");
         foreach (string key in testObject.pictures.Keys)
         {
            listPictures.Items.Add(key);
            comboPicture.Items.Add(key);
         }
         // The rebuilt list has no selection, so the preview and name box are blanked to match.
         pictureHookup.Image = null;
         textPictureName.Text = "";
      }

      private void listPictures_SelectedIndexChanged(object sender, EventArgs e)
      {
         string key = (string)listPictures.SelectedItem;
         pictureHookup.Image = key == null ? null : testObject.pictures[key];
         textPictureName.Text = key ?? "";
      }

      private void btnAddPicture_Click(object sender, EventArgs e)
      {
         if (openImageDialog.ShowDialog(this) != DialogResult.OK)
            return;
         // For example, a chosen file hookup.png is stored under the key hookup.
         string key = Path.GetFileNameWithoutExtension(openImageDialog.FileName);
         // A picture of the same name is replaced.
         testObject.pictures[key] = new Bitmap(openImageDialog.FileName);
         ShowPictures();
         // ShowMode comes after ShowPictures because it selects the mode's picture in the newly
         // filled combo and must show a replaced image in the mode preview.
         ShowMode();
         // Selecting the key shows the new picture through the selection handler.
         listPictures.SelectedItem = key;
      }

      private void btnRemovePicture_Click(object sender, EventArgs e)
      {
         string key = (string)listPictures.SelectedItem;
         if (key == null)
            return;
         // Modes that named the removed picture are set to no picture, so ShowMode and
         // ModeField_Changed never look up a key that is gone.
         testObject.pictures.Remove(key);
         foreach (TestObject.TestMode mode in testObject.Modes)
         {
            if (mode.picture == key)
               mode.picture = null;
         }
         ShowPictures();
         ShowMode();
      }

      private void btnRenamePicture_Click(object sender, EventArgs e)
      {
         string key = (string)listPictures.SelectedItem;
         string name = textPictureName.Text;
         // Nothing happens without a selection, with an empty name, or when the name is already
         // taken, which includes renaming a picture to its own name.
         if (key == null || name.Length == 0 || testObject.pictures.ContainsKey(name))
            return;
         // The image is read before Remove and then re-added under the new key.
         Image image = testObject.pictures[key];
         testObject.pictures.Remove(key);
         testObject.pictures.Add(name, image);
         // Modes follow their picture to the new name.
         foreach (TestObject.TestMode mode in testObject.Modes)
         {
            if (mode.picture == key)
               mode.picture = name;
         }
         ShowPictures();
         ShowMode();
         listPictures.SelectedItem = name;
      }

      #endregion

      #region Modes

      TestObject.TestMode SelectedMode
      {
         // The list items are the TestMode objects themselves, so the selection is the mode to
         // edit; as gives null when nothing is selected.
         get { return listModes.SelectedItem as TestObject.TestMode; }
      }

      void ShowMode()
      {
         TestObject.TestMode mode = SelectedMode;
         // Raised so that filling the mode controls does not fire ModeField_Changed into the mode
         // being shown.
         updating = true;
         groupMode.Enabled = mode != null;
         textModeName.Text = mode == null ? "" : mode.name;
         // The cast to object gives both branches of the conditional one type; null clears the
         // combo.
         comboConfig.SelectedItem = mode == null ? null : (object)mode.config;
         checkDefault.Checked = mode != null && mode.first;
         comboPicture.SelectedItem = mode == null || mode.picture == null ? "" : mode.picture;
         // A missing channel label shows as an empty box, and ModeField_Changed turns an empty box
         // back into null.
         textChannel1.Text = mode == null ? "" : mode.channel1 ?? "";
         textChannel2.Text = mode == null ? "" : mode.channel2 ?? "";
         pictureMode.Image = mode == null || mode.picture == null ? null : testObject.pictures[mode.picture];
         updating = false;
      }

      /// <summary>
      /// Writes the mode fields back into the selected mode. Empty channel labels are left out of
      /// the file.
      /// </summary>
      private void ModeField_Changed(object sender, EventArgs e)
      {
         TestObject.TestMode mode = SelectedMode;
         if (updating || mode == null)
            return;
         mode.name = textModeName.Text;
         // With no config selected, the mode keeps the config it has.
         if (comboConfig.SelectedItem != null)
            mode.config = (MeasureSettings.Configuration)comboConfig.SelectedItem;
         mode.first = checkDefault.Checked;
         // The empty entry maps back to null, the same value the remove handler gives modes whose
         // picture is gone.
         mode.picture = (string)comboPicture.SelectedItem == "" ? null : (string)comboPicture.SelectedItem;
         mode.channel1 = textChannel1.Text.Length == 0 ? null : textChannel1.Text;
         mode.channel2 = textChannel2.Text.Length == 0 ? null : textChannel2.Text;
         pictureMode.Image = mode.picture == null ? null : testObject.pictures[mode.picture];
         // The same object is assigned to its slot again so the list shows the edited mode anew;
         // updating keeps any selection event this raises from calling ShowMode and resetting the
         // fields mid-edit.
         updating = true;
         listModes.Items[listModes.SelectedIndex] = mode;
         updating = false;
      }

      private void listModes_SelectedIndexChanged(object sender, EventArgs e)
      {
         // Guarded because ModeField_Changed and MoveMode change list items while they hold the
         // flag.
         if (!updating)
            ShowMode();
      }

      private void btnAddMode_Click(object sender, EventArgs e)
      {
         TestObject.TestMode mode = new TestObject.TestMode();
         // Named from the count, so a third mode gets "Mode 3"; after removing Mode 1 of two, the
         // next mode added is also named "Mode 2".
         mode.name = "Mode " + (testObject.Modes.Count + 1);
         // Only a mode added to an empty list starts with first set.
         mode.first = testObject.Modes.Count == 0;
         testObject.Modes.Add(mode);
         listModes.Items.Add(mode);
         // Selecting the mode fills the mode fields through listModes_SelectedIndexChanged.
         listModes.SelectedItem = mode;
      }

      private void btnRemoveMode_Click(object sender, EventArgs e)
      {
         TestObject.TestMode mode = SelectedMode;
         if (mode == null)
            return;
         // The object and the list hold the same instance, so it is removed from both; ShowMode
         // then reflects whatever selection the list is left with.
         testObject.Modes.Remove(mode);
         listModes.Items.Remove(mode);
         ShowMode();
      }

      private void btnModeUp_Click(object sender, EventArgs e)
      {
         // A step of -1 moves the mode one place toward the front of the list, and a step of 1
         // moves it one place toward the end.
         MoveMode(-1);
      }

      private void btnModeDown_Click(object sender, EventArgs e)
      {
         MoveMode(1);
      }

      void MoveMode(int step)
      {
         TestObject.TestMode mode = SelectedMode;
         if (mode == null)
            return;
         // Example: for the second of three modes, index 1, up gives 0 and down gives 2; moving
         // the first mode up gives -1, and nothing happens.
         int index = testObject.Modes.IndexOf(mode) + step;
         if (index < 0 || index >= testObject.Modes.Count)
            return;
         // Remove then Insert at the target index swaps the mode with its neighbour: for A, B, C,
         // moving B down gives A, C, B.
         testObject.Modes.Remove(mode);
         testObject.Modes.Insert(index, mode);
         // The list is moved the same way while updating is set, so the removal's selection change
         // does not run ShowMode; the final selection below then refills the fields.
         updating = true;
         listModes.Items.Remove(mode);
         listModes.Items.Insert(index, mode);
         updating = false;
         listModes.SelectedItem = mode;
      }

      #endregion
   }
}
