/*
 * Runs a wizard that turns a list of parsed source tests into sweeps on a BelrilioFile and then
 * saves that file. The list `files` and the 1-based cursor `testNo` are the shared state:
 * `Populate` shows the test at the cursor, and Next calls `Save` to build or update that test's
 * sweep before it moves on. After the last test, the nameplate page is shown, and the source file
 * can be attached as base64. Finish adds every sweep to the sequence, copies the parsed points
 * into sweep children, asks for a path and writes the file. The first `Populate` runs from the
 * `Shown` handler.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Belrilio.ManualControl.NewSweep.Factory;
using Belrilio300.DataTypes;
using Jalrera.Settings;

namespace Belrilio.ManualControl.FileConvert
{
    public partial class FileConvertDialog : Form
    {
        #region FileInfo class
        /// <summary>
        /// One source test: its parsed measure sweeps, mode, time, display name, raw contents for
        /// the form view, and type strings used to pick measurement objects. `Sweep` stays null
        /// until `Save` first creates it.
        /// </summary>
        public class FileInfo
        {
            public List<Belrilio.Parser.Data.MeasureSweep> Data { get; set; }
            public string TestMode { get; set; }
            public DateTime TestTime { get; set; }
            public Belrilio300.DataTypes.Sweep Sweep { get; set; }
            public string Name { get; set; }
            public string Contents { get; set; }
            public string[] Types { get; set; }

            public FileInfo()
            {
                // Starts empty, so Finish can compare `Data.Count` for a test that has no parsed
                // sweeps.
                this.Data = new List<Belrilio.Parser.Data.MeasureSweep>();
            }
        }
        #endregion
        #region Fields
        private string filename;
        private BelrilioFile file = null;
        #endregion
        #region Constructors
        public FileConvertDialog(string filename, BelrilioFile file, FileInfo[] files)
        {
            this.filename = filename;
            this.file = file;
            // The `files` field initializer runs before this body, so `AddRange` has a list to
            // fill. A null `files` argument would throw here.
            this.files.AddRange(files);
            InitializeComponent();
            // Translation
            Translate.TranslateControls(this);
            // Hook up events
            testSettingsControl1.MeasurementObjectChanged += new MeasurementObjectChanged(OnMeasurementObjectChanged);
            // Load setttings
            SettingsManager.AutoSaveLoadPlacement("FileConvertDialog", this);
        }
        #endregion
        #region Public properties
        public string FileName
        {
            get { return filename; }
            set { filename = value; }
        }
        public BelrilioFile File
        {
            get { return file; }
        }
        #endregion
        #region Private properties
        private FileInfo TestInfo
        {
            // `testNo` counts from 1, so test 1 reads `files[0]`. With an empty list, any read
            // throws `ArgumentOutOfRangeException`, starting with the first `Populate`.
            get { return files[testNo - 1]; }
        }
        #endregion
        #region Private methods
        private List<FileInfo> files = new List<FileInfo>();
        private int testNo = 1;
        /// <summary>
        /// Returns the first candidate that supports SkinE or SkinK and has the same `Type` as the
        /// object of an existing sweep. Files are scanned in order, and every file is checked, not
        /// just the current one. For example, if files[0] has no sweep and files[1]'s sweep maps to
        /// type X, the first SkinE-capable candidate of type X wins. `selected` is never assigned,
        /// so no match gives null.
        /// </summary>
        private MeasurementObject FindCommonMeasurementObject(MeasurementObject[] objects)
        {
            if (objects == null || objects.Length == 0)
            {
                return null;
            }
            else
            {
                // Determine measurement object
                MeasurementObject selected = null;
                foreach (FileInfo info in files)
                {
                    if (info.Sweep != null)
                    {
                        MeasurementObject obj = MeasurementObject.ObjectFromId(info.Sweep.ObjectTypeId);
                        foreach (MeasurementObject o in objects)
                        {
                            if ((o.MeasurementTypes.Contains(MeasurementType.SkinE) ||
                                o.MeasurementTypes.Contains(MeasurementType.SkinK)) &&
                                obj.Type == o.Type)
                            {
                                return o;
                            }
                        }
                    }
                }
                return selected;
            }
        }
        private void Populate()
        {
            // Each call returns to the sweeps page, because Prev and Next reuse this method for
            // every test.
            wizard.SelectedPage = pageSweeps;
            // Set progress label
            labelProgress.Text = Translate.T("Test ({0}/{1}): {2}", this.testNo, this.files.Count, Path.GetFileNameWithoutExtension(TestInfo.Name));
            // Populate test settings control
            List<MeasurementObject> list = new List<MeasurementObject>();
            foreach (string type in TestInfo.Types)
            {
                list.AddRange(MeasurementObject.ObjectFromType(type));
            }
            // If no type string yields an object, all SkinE objects are offered instead.
            MeasurementObject[] objects = (list.Count == 0 ? MeasurementObject.ObjectsForSkin(MeasurementType.SkinE) : list.ToArray());
            testSettingsControl1.SetMeasurementObjects(objects);
            testSettingsControl1.DefaultTestMode = TestInfo.TestMode;
            testSettingsControl1.TestObject = FindCommonMeasurementObject(objects);
            testSettingsControl1.MeasureObjectType = MeasurementType.SkinE;
            // Navigation buttons
            btnNext.Enabled = true;
            btnNext.Visible = true;
            btnFinish.Visible = false;
            // Prev is only usable from the second test on.
            btnPrev.Enabled = (this.testNo > 1);
            btnPrev.Visible = true;
            // Text
            testSettingsControl1.Text = ( // Text needs to be set after TestMode
                TestInfo.Sweep == null ?
                Path.GetFileNameWithoutExtension(TestInfo.Name) :
                TestInfo.Sweep.MeasureData.Children[0].Text);
            // Load BELRILIO 4 contents
            formView1.Silent = true;
            // `Silent` is set to true on the line before this load.
            formView1.LoadForm(TestInfo.Contents, false);
        }
        #endregion
        #region FileConvertDialog events
        /// <summary>
        /// Reloads the extension editors for the chosen object and the current sweep, which is null
        /// until `Save` runs for this test. The top-docked panel is then resized to fit, and the
        /// picture box fills the rest.
        /// </summary>
        private void OnMeasurementObjectChanged(object sender, MeasurementObject testObject)
        {
            extentionsControl1.LoadExtentions(file.TestObject.Sequence, testObject, this.TestInfo.Sweep);
            belrilioLayoutPanel1.Height = extentionsControl1.Height + extentionsControl1.Margin.Vertical;
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
        private void btnNext_Click(object sender, EventArgs e)
        {
            // Navigation only happens when `Save` succeeds; a failed extension save keeps the user
            // on this test.
            if (Save())
            {
                if (testNo < files.Count)
                {
                    ++testNo;
                    Populate();
                }
                else
                {
                    // Remove unused subnameplates
                    List<Sweep> used = new List<Sweep>();
                    // Reaching this branch means `Save` ran for every test in order, so each
                    // `Sweep` is set.
                    foreach (FileInfo info in files)
                    {
                        used.Add(info.Sweep);
                    }
                    Helpers.RemoveUnusedSubNameplates(this.file, used.ToArray());
                    // Proceed to nameplate page
                    wizard.SelectedPage = pageNameplate;
                    objectDataControl1.LoadNameplate(this.file.TestObject.Nameplate, this.file.TestObject.Sequence);
                    btnPrev.Enabled = false;
                    btnPrev.Visible = false;
                    btnNext.Enabled = false;
                    btnNext.Visible = false;
                    btnFinish.Visible = true;
                    // Prompt for attachment
                    DialogResult result = MessageBox.Show(
                        Translate.T("Would you like to add the original file as an attachment to this converted file?"),
                        Translate.T("Add {0} as an attachement", Path.GetFileName(FileName)),
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question);
                    // Reads the whole source file into memory and stores it as line-broken base64
                    // in a new nameplate attachment. Any exception during the read is shown and
                    // ends the handler, leaving the nameplate page open with no attachment.
                    if (result == DialogResult.Yes)
                    {
                        // Read file into base64 string
                        string output = "";
                        try
                        {
                            using (FileStream input = new FileStream(FileName, FileMode.Open, FileAccess.Read))
                            {
                                byte[] buffer = new byte[input.Length];
                                input.Read(buffer, 0, Convert.ToInt32(input.Length));
                                output = Convert.ToBase64String(buffer, Base64FormattingOptions.InsertLineBreaks);
                            }
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, Translate.T("Failed to add attachment"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        Attachment attachment = new Attachment();
                        attachment.Filename = Path.GetFileName(FileName);
                        attachment.Contents = output;
                        this.file.TestObject.Nameplate.Attachments.Files.Add(attachment);
                        // Reloading the nameplate makes the new attachment visible in the control.
                        objectDataControl1.LoadNameplate(this.file.TestObject.Nameplate, this.file.TestObject.Sequence);
                    }
                }
            }
        }
        /// <summary>
        /// Creates a SkinE sweep the first time a test is saved and copies the chosen time, mode,
        /// object and config into it. It then stores the extensions, and their failure returns
        /// false before anything else changes. Finally it names the children, generates the sweep
        /// and pushes the nameplate into its data.
        /// </summary>
        private bool Save()
        {
            if (TestInfo.Sweep == null)
            {
                TestInfo.Sweep = SweepFactory.GetCreator(MeasurementType.SkinE).CreateSweepInstance();
            }
            // Alias
            Sweep sweep = TestInfo.Sweep;
            // Set sweep settings
            sweep.DateTime = TestInfo.TestTime;
            // Storing the mode name back lets `Populate` offer it as the default when this test is
            // revisited.
            TestInfo.TestMode = testSettingsControl1.TestMode.name;
            TestInfo.Sweep.Settings.TestModeId = testSettingsControl1.TestMode.id;
            TestInfo.Sweep.ObjectTypeId = testSettingsControl1.TestObject.Id;
            TestInfo.Sweep.MeasureSettings.Config = testSettingsControl1.TestMode.config;
            TestInfo.Sweep.MeasureData.DataProcessor.SettingsChanged();
            // Save extensions
            if (!extentionsControl1.SaveExtensions(file.TestObject.Sequence, sweep))
            {
                return false;
            }
            // Set sub-names
            foreach (SweepChild child in TestInfo.Sweep.MeasureData.Children)
            {
                child.Text = testSettingsControl1.Text;
                child.Type = MeasurementType.SkinE;
            }
            // Finish generation
            SweepFactory.GetCreator(MeasurementType.SkinE).GenerateSweep(ref sweep, file.TestObject.Sequence);
            foreach (SweepChild child in sweep.MeasureData.Children)
            {
                child.Text = testSettingsControl1.Text;
            }
            // Set nameplate
            TestInfo.Sweep.MeasureData.NameplateChanged(File.TestObject.Nameplate);
            return true;
        }
        private void btnPrev_Click(object sender, EventArgs e)
        {
            if (testNo > 1)
            {
                --testNo;
                Populate();
            }
        }
        /// <summary>
        /// Adds each test's sweep to the sequence and saves the nameplate before the path prompt.
        /// If that prompt is cancelled, these changes stay, but `Contains` stops a second Finish
        /// from adding the sweeps twice.
        /// </summary>
        private void btnFinish_Click(object sender, EventArgs e)
        {
            // Save current test
            {
                foreach (FileInfo temp in files)
                {
                    if (!file.TestObject.Sequence.SweepList.Contains(temp.Sweep))
                        file.TestObject.Sequence.SweepList.Add(temp.Sweep);
                }
                objectDataControl1.SaveNameplate(file.TestObject.Nameplate, this.file.TestObject.Sequence);
            }
            // Prompt for save path
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.FileName = Path.GetFileNameWithoutExtension(FileName);
            // Opens in the user's saved TestBrowser directory, or in My Documents if none is
            // stored.
            dialog.InitialDirectory = SettingsManager.UserSettings.Get("TestBrowser", "SaveDirectory", Helpers.GetMyDocumentsPath());
            dialog.DefaultExt = ".belrilio";
            dialog.AddExtension = true;
            dialog.Filter = Translate.T("Belrilio files (*.belrilio)") + "|*.belrilio|" + Translate.T("All files (*.*)") + "|*.*";
            dialog.FilterIndex = 1;
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                // Copy data into sweeps
                foreach (FileInfo temp in files)
                {
                    DFRSweepData data = temp.Sweep.MeasureData as DFRSweepData;
                    // When there are more parsed sweeps than children, new children are added
                    // using the first child's text and a cloned copy of its MODS settings. For
                    // example, 3 parsed sweeps and 1 child gives 2 new children. With 1 parsed
                    // sweep and 2 children, the extra child keeps no points.
                    if (temp.Data.Count > data.Children.Count)
                    {
                        data.Locked = true;
                        while (temp.Data.Count > data.Children.Count)
                        {
                            // Add new child
                            DFRSweepChild child = new DFRSweepChild();
                            child.Type = MeasurementType.SkinE;
                            child.Color = CurveColor.GetNext();
                            child.NameHandler = new ChildTestModeNameHandler() { Channel = 1 };
                            child.Text = data.Children[0].Text;
                            child.Generic["MODS"] = Helpers.CloneObject((data.Children[0] as DFRSweepChild).GetGeneric("MODS") as MatchSettings);
                            data.Children.Add(child);
                        }
                    }
                    int numsweeps = System.Math.Min(temp.Data.Count, data.Children.Count);
                    for (int j = 0; j < numsweeps; j++)
                    {
                        DFRSweepChild child = data.Children[j] as DFRSweepChild;
                        Belrilio.Parser.Data.MeasureSweep input = temp.Data[j];
                        // Set label
                        child.Text = (child.Text.Length > 0 ? input.Label + ", " + child.Text : input.Label);
                        // Copy points
                        for (int k = 0; k < input.Points.Length; k++)
                        {
                            Belrilio.Parser.Data.MeasurePoint point = input.Points[k];
                            // The parsed X value becomes the frequency and the Y value becomes Z.
                            child.Points.Add(new DFRMeasPoint() { Frequency = point.XValue, Z = point.YValue });
                        }
                    }
                }
                // Save file
                File.FileName = dialog.FileName;
                // `ReadOnly` is cleared before `Write`, under the path chosen in the dialog.
                File.ReadOnly = false;
                File.Write();
                // Done.
                DialogResult = DialogResult.OK;
                Close();
            }
        }
        private void FileConvertDialog_Shown(object sender, EventArgs e)
        {
            Populate();
            // `MeasureObjectType` is set again here after `Populate` has already run.
            testSettingsControl1.MeasureObjectType = MeasurementType.SkinE;
        }
        #endregion
    }
}
