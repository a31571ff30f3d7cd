/*
 * Shows the file a nameplate's Dirana sweeps came from and lets the user import another export.
 * LoadNameplate must run first, because it stores the nameplate and its Dirana sub-nameplate,
 * which the import path then uses. On a click, the user picks a file and Import parses it. Import
 * turns every curve into a locked DFR sweep in the test object's sequence and records the file
 * name. The click handler then adds the sweeps to the test browser when it shows the same file,
 * and writes the file.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Belrilio.Controls;
using Belrilio.Math;
using Belrilio.ManualControl.Nameplate.SubNameplateSkins;
using Belrilio.Parser;
using Belrilio300.DataTypes;

namespace Belrilio.ManualControl.Nameplate.Dirana
{
    /// <summary>
    /// The Dirana part of a nameplate: the export its sweeps came from, and a button that imports
    /// the curves of an export as DFR sweeps of the file.
    /// </summary>
    public class DiranaImportSkin : UserControl, ISubNameplateSkin
    {
        private readonly Label labelFile = new Label();
        private readonly BelrilioButton btnImport = new BelrilioButton();
        /// <summary>
        /// Set only by LoadNameplate; an import before that finds both fields null.
        /// </summary>
        private Belrilio300.DataTypes.Nameplate nameplate;
        private DiranaSubNameplate subNameplate;

        public DiranaImportSkin()
        {
            Width = 406;
            labelFile.SetBounds(6, 12, 300, 20);
            labelFile.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            btnImport.Text = "Import";
            btnImport.SetBounds(310, 6, 90, 32);
            btnImport.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnImport.Click += btnImport_Click;
            Controls.Add(labelFile);
            Controls.Add(btnImport);
            Height = 44;
            Translate.TranslateControls(this);
        }

        public bool Collapsable { get { return true; } }

        /// <summary>
        /// The skin never starts collapsed, and FixedHeight matches the Height set in the
        /// constructor.
        /// </summary>
        public bool Collapsed { get { return false; } }

        public bool AutoHeight { get { return false; } }

        public int FixedHeight { get { return 44; } }

        public string FriendlyName { get { return Translate.T("Dirana import"); } }

        public bool ReadOnly
        {
            // Read-only is held only as the import button's disabled state.
            get { return !btnImport.Enabled; }
            set { btnImport.Enabled = !value; }
        }

        public Control Skin { get { return this; } }

        public Sweep SelectedSweep { get; set; }

        /// <summary>
        /// Returns a single key/value pair; the cast throws if the sub-nameplate is not a
        /// DiranaSubNameplate.
        /// </summary>
        public List<Tuple<string, string>> ExportNameplate(SubNameplate nameplate)
        {
            List<Tuple<string, string>> list = new List<Tuple<string, string>>();
            list.Add(new Tuple<string, string>("Nameplate.DiranaSubNameplate.FileName", ((DiranaSubNameplate)nameplate).FileName));
            return list;
        }

        public void LoadNameplate(Belrilio300.DataTypes.Nameplate nameplate, SubNameplate subNameplate)
        {
            this.nameplate = nameplate;
            this.subNameplate = (DiranaSubNameplate)subNameplate;
            labelFile.Text = this.subNameplate.FileName;
        }

        /// <summary>
        /// Nothing to copy back, since Import writes the file name straight into the stored
        /// sub-nameplate.
        /// </summary>
        public void SaveNameplate(Belrilio300.DataTypes.Nameplate nameplate, SubNameplate subNameplate)
        {
        }

        /// <summary>
        /// Adds one locked DFR sweep per curve of the export to the sequence, each point's
        /// complex capacitance turned into the impedance the sweeps hold.
        /// </summary>
        internal List<Sweep> Import(Sequence sequence, string fileName)
        {
            List<Sweep> sweeps = new List<Sweep>();
            foreach (DiranaFile file in DiranaFileParser.ParseFile(fileName))
            {
                // Null entries from the parser are skipped rather than failing the import.
                if (file == null)
                    continue;
                foreach (DiranaSweep diranaSweep in file)
                {
                    // Every curve becomes its own sweep with locked DFR data, fresh DFR settings
                    // and measure settings from the application.
                    Sweep sweep = new Sweep(MeasurementType.DFR, AppCore.application.GetMeasureSettings(140.0, true),
                        new DFRSweepData { Locked = true }, new DFRSettings());
                    DFRSweepChild child = new DFRSweepChild { Type = MeasurementType.DFR, Color = diranaSweep.Color, Name = diranaSweep.Name, Text = diranaSweep.Name };
                    // Each point's capacitance C becomes Z = 1/(j·2πf·C), since (-Imag, Real) is
                    // j·C. For example, a real 1 nF at 50 Hz gives about -j·3.18 MΩ.
                    foreach (DiranaSweep.DiranaFdsPoint p in diranaSweep)
                        child.Points.Add(new DFRMeasPoint
                        {
                            Frequency = p.Frequency,
                            Z = 1 / (2 * System.Math.PI * p.Frequency * new Complex(-p.ComplexC.Imag, p.ComplexC.Real))
                        });
                    sweep.MeasureData.Children.Add(child);
                    DateTime date;
                    // A date that does not parse falls back to the time of import.
                    sweep.DateTime = DateTime.TryParse(diranaSweep.Date, out date) ? date : DateTime.Now;
                    sweep.Tester = diranaSweep.Tester;
                    sequence.SweepList.Add(sweep);
                    sweeps.Add(sweep);
                }
            }
            // The name is recorded only after every curve has been added. A parse error thrown
            // earlier leaves the shown name unchanged.
            subNameplate.FileName = fileName;
            labelFile.Text = fileName;
            return sweeps;
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = Translate.T("Dirana files (*.drax)") + "|*.drax|" + Translate.T("All files (*.*)") + "|*.*";
            if (ofd.ShowDialog(this) != DialogResult.OK)
                return;
            // The file is taken before importing so it can be compared with the browser's
            // selection and then written.
            BelrilioFile file = nameplate.TestObject.File;
            List<Sweep> sweeps;
            try
            {
                sweeps = Import(nameplate.TestObject.Sequence, ofd.FileName);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, Translate.T("Import failed"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Sweeps are added to the browser only when it shows this same file, keeping its view
            // in step. Otherwise the sweeps are only saved.
            if (AppCore.testBrowser.browserController != null && AppCore.testBrowser.browserController.SelectedFile != null &&
                AppCore.testBrowser.browserController.SelectedFile.File == file)
                foreach (Sweep sweep in sweeps)
                    AppCore.testBrowser.browserController.SelectedFile.AddSweep(sweep);
            // Saves the new sweeps and the recorded file name; a failed import returns before
            // this.
            file.Write();
        }
    }
}
