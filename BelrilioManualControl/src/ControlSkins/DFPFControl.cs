/*
 * Shows a table of voltage, current, frequency, capacitance, DF or PF, watts and inductance for a
 * selected measurement sweep, and keeps a separate settings panel in step with that sweep. Setting
 * SelectedChild stores the sweep; RefreshSettings then copies its stored settings into the panel
 * and draws the table, and PopulateMeasureSettings copies the panel back into the sweep's
 * measurement parameters before a run. Measurement start and finish events lock and unlock the
 * panel's inputs, and sweep update events redraw the table when they concern the stored sweep. The
 * column headed DF or PF, and the matching report value, follow the global TanDPFSel choice and
 * switch when it changes.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

using DevAge.Drawing;
using SourceGrid;
using SourceGrid.Cells;
using SourceGrid.Cells.Editors;
using SourceGrid.Cells.Views;

using Belrilio.Controls;
using Belrilio.ManualControl.ControlSkins;
using Belrilio.ManualControl.Settings;

using Belrilio.Math;

using SoltaVia;
using Belrilio300.DataTypes;

using Cell = SourceGrid.Cells.Cell;
using ColumnHeader = SourceGrid.Cells.ColumnHeader;
using ContentAlignment = DevAge.Drawing.ContentAlignment;


namespace Belrilio.ManualControl.ControlSkins
{
    internal class DFPFControl : UserControl, IControlSkin
    {
        /// <summary>
        /// Never assigned, so it keeps the default 0 and the row-number column is the grid's first
        /// column.
        /// </summary>
        private readonly int ColNo;

        /// <summary>
        /// The sweep whose data fills the table; set through SelectedChild and read by RenderTable,
        /// RefreshSettings, PopulateMeasureSettings and the event handlers.
        /// </summary>
        private Sweep mSelectedSweep;
        /// <summary>
        /// Null when the child passed to SelectedChild is not a PFSweepChild; in that case
        /// RenderTable finds no match and leaves the grid unchanged.
        /// </summary>
        private PFSweepChild mSelectedChild;
        private SweepChild mMeasuringChild;

        private System.ComponentModel.IContainer components;
        private Belrilio.Controls.BelrilioSquare belrilioSquare1;
        private SourceGrid.Grid grid1;

        public string Caption => Translate.T("%PF / %DF");
        /// <summary>
        /// One tooltip instance is shared by RefreshSettings and comboMode_Click to describe the
        /// test mode currently shown in the combo.
        /// </summary>
        private ToolTipEx tooltip = new ToolTipEx();

        /// <summary>
        /// Column indices for the data columns; together with ColNo they fill the eight columns set
        /// in the constructor.
        /// </summary>
        private readonly int ColVoltage = 1;
        private readonly int ColCurrent = 2;
        private readonly int ColFrequency = 3;
        private readonly int ColCapacitance = 4;
        private readonly int ColDFPF = 5;
        private readonly int ColWatts = 6;
        private readonly int ColInductance = 7;

        /// <summary>
        /// The settings panel is created here and returned through SettingsSkin; the constructor
        /// wires its combo and temperature box to this control's handlers.
        /// </summary>
        private DFPFSettingsControl mSettingsSkin = new DFPFSettingsControl();

        public DFPFControl()
        {
            InitializeComponent();

            // One fixed row holds the headers; RenderTable later adds one row for each point
            // group.
            grid1.ColumnsCount = 8;
            grid1.FixedRows = 1;
            grid1.RowsCount = 1;

            // This overrides the Row selection mode set in InitializeComponent, which runs first.
            grid1.SelectionMode = GridSelectionMode.Column;

            grid1[0, ColNo] = new ColumnHeader(Translate.T("No."));
            // With auto-size off, the AutoSize call in grid1_Layout leaves this column at 60
            // pixels.
            grid1.Columns[ColNo].AutoSizeMode = SourceGrid.AutoSizeMode.None;
            grid1.Columns[ColNo].Width = 60;

            grid1[0, ColVoltage] = new ColumnHeader(Translate.T("Voltage (V)"));
            grid1[0, ColVoltage].View.TextAlignment = ContentAlignment.MiddleCenter;

            grid1[0, ColCurrent] = new ColumnHeader(Translate.T("Current (mA)"));
            grid1[0, ColCurrent].View.TextAlignment = ContentAlignment.MiddleCenter;

            grid1[0, ColFrequency] = new ColumnHeader(Translate.T("Frequency (Hz)"));
            grid1[0, ColFrequency].View.TextAlignment = ContentAlignment.MiddleCenter;

            grid1[0, ColCapacitance] = new ColumnHeader(Translate.T("Capacitance (pF)"));
            grid1[0, ColCapacitance].View.TextAlignment = ContentAlignment.MiddleCenter;

            grid1[0, ColDFPF] = new ColumnHeader(Translate.T("%DF"));
            grid1[0, ColDFPF].View.TextAlignment = ContentAlignment.MiddleCenter;

            grid1[0, ColWatts] = new ColumnHeader(Translate.T("Watts (mW)"));
            grid1[0, ColWatts].View.TextAlignment = ContentAlignment.MiddleCenter;

            grid1[0, ColInductance] = new ColumnHeader(Translate.T("Inductance (H)"));
            grid1[0, ColInductance].View.TextAlignment = ContentAlignment.MiddleCenter;

            mSettingsSkin.comboMode.Click += comboMode_Click;
            mSettingsSkin.textTemperature.TextChanged += textTemperature_TextChanged;
            // A static event, so this handler keeps this control referenced for as long as the
            // event source lives.
            Settings.Settings.TanDPFChanged += Settings_TanDPFChanged;

            // The cue text appears when the box is empty, which is how a NaN temperature is
            // displayed.
            CueProvider.SetCue(mSettingsSkin.textTemperature, "---");

            tooltip.EnableAutoClose = false;
            tooltip.CenteredText = true;
        }

        /// <summary>
        /// Updates only the DF/PF header text here; the cell values are rebuilt by RenderTable,
        /// which reads the same selection again.
        /// </summary>
        private void Settings_TanDPFChanged(object sender, StringEventArgs e)
        {
            switch (Settings.Settings.TanDPFSel)
            {
                case "%DF":
                    grid1[0, ColDFPF].Value = Translate.T("%DF");
                    break;

                case "%TD":
                    grid1[0, ColDFPF].Value = Translate.T("%TD");
                    break;

                case "%PF":
                    grid1[0, ColDFPF].Value = Translate.T("%PF");
                    break;

                default:
                    grid1[0, ColDFPF].Value = "----";
                    break;
            }

            if (mSelectedSweep != null)
                RenderTable(mSelectedSweep);
        }

        private void OnColumnVisibleChange(object sender, EventArgs e)
        {
           
        }

        /// <summary>
        /// Finds the one-based position of the selected child in the data processor's children,
        /// e.g. the third child gives channel 3, then fills one row per point group from the first
        /// child, calculated for that channel. If the selected child is not in the list, the grid
        /// is left as it was.
        /// </summary>
        private void RenderTable(Sweep sweep)
        {
            var childIndex = -1;
            for (var i = 0; i < sweep.MeasureData.DataProcessor.Children.Count; ++i)
            {
                if (sweep.MeasureData.DataProcessor.Children[i].Equals(mSelectedChild))
                {
                    childIndex = i;
                    break;
                }
            }

            if (childIndex == -1)
                return;

            ++childIndex;

            var data = sweep.MeasureData.DataProcessor.Children[0] as PFSweepChild;
            var points = data.Points;

            // Layout is suspended while every cell is replaced, so grid1_Layout runs its auto-size
            // once at ResumeLayout and not for each cell.
            grid1.SuspendLayout();
            grid1.RowsCount = points.Length + 1;

            var row = 0;

            foreach (var group in points)
            {
                ++row;

                var calc = group.Calculate(childIndex);

                grid1[row, ColNo] = new Cell(row.ToString());
                // Stored values are divided by √2 for display, e.g. 141.42 becomes 100.0;
                // PopulateMeasureSettings multiplies the entered voltage by √2 again.
                grid1[row, ColVoltage] = new Cell(Number.ToString(calc.Voltage / System.Math.Sqrt(2), 4, false, "", null));
                grid1[row, ColVoltage].View.TextAlignment = ContentAlignment.MiddleCenter;
                // Divided by √2 and then scaled by 1000 to match the mA header, e.g. 0.01414
                // becomes 10.0.
                grid1[row, ColCurrent] = new Cell(Number.ToString(calc.Current / System.Math.Sqrt(2) * 1000, 4, false, "", null));
                grid1[row, ColCurrent].View.TextAlignment = ContentAlignment.MiddleCenter;
                grid1[row, ColFrequency] = new Cell(calc.Frequency.ToString());
                grid1[row, ColFrequency].View.TextAlignment = ContentAlignment.MiddleCenter;
                // Negative capacitance shows dashes; otherwise farads are scaled by 1e12 to
                // picofarads, e.g. 1e-9 F shows as 1000.
                grid1[row, ColCapacitance] = new Cell(calc.Capacitance < 0 ? "---" : Number.ToString(calc.Capacitance * 1e12, 6, false, "", null));
                grid1[row, ColCapacitance].View.TextAlignment = ContentAlignment.MiddleCenter;

                // %DF and %TD both show the DF value; only %PF shows PF, and any other selection
                // shows dashes.
                switch (Settings.Settings.TanDPFSel)
                {
                    case "%DF":
                    case "%TD":
                        grid1[row, ColDFPF] = new Cell(Number.ToString(calc.DF * 100, 4, false, "", null));
                        break;

                    case "%PF":
                        grid1[row, ColDFPF] = new Cell(Number.ToString(calc.PF * 100, 4, false, "", null));
                        break;

                    default:
                        grid1[row, ColDFPF] = new Cell("---");
                        break;
                }

                grid1[row, ColDFPF].View.TextAlignment = ContentAlignment.MiddleCenter;
                grid1[row, ColWatts] = new Cell(Number.ToString(calc.Watts * 1000, 4, false, "", null));
                grid1[row, ColWatts].View.TextAlignment = ContentAlignment.MiddleCenter;
                // Inductance is shown only when capacitance is zero or negative, so at exactly
                // zero both the capacitance and inductance columns hold numbers.
                grid1[row, ColInductance] = new Cell(calc.Capacitance > 0 ? "---" : Number.ToString(calc.Inductance, 6, false, "", null));
                grid1[row, ColInductance].View.TextAlignment = ContentAlignment.MiddleCenter;
            }

            // The mode combo stays usable only while the table has no data rows, i.e. the point
            // list was empty.
            mSettingsSkin.comboMode.Enabled = grid1.RowsCount == 1;
            grid1.ResumeLayout();
            grid1.Refresh();
        }

        #region IControlSkin Members

        public IControlSettingsSkin SettingsSkin => mSettingsSkin;
        public bool Measured { get; set; }

        #region Assignments

        /// <summary>
        /// Write-only; the sweep is taken from the child whenever the value is not null, even when
        /// the cast to PFSweepChild fails.
        /// </summary>
        public SweepChild SelectedChild
        {
            set
            {
                mSelectedChild = value as PFSweepChild;

                if (value != null)
                {
                    mSelectedSweep = value.SweepData.Sweep;
                }
            }
        }

        public SweepChild MeasuringChild
        {
            set
            {
                mMeasuringChild = value;
            }
        }

        #endregion

        public MeasureSettings MeasureSettings => null;

        public void DrawExportGraph(System.Drawing.Graphics graphics, Belrilio300.DataTypes.SweepChild child, int width, int height, int index)
        {
        }

        /// <summary>
        /// Adds report parameters for every channel of every point group. The keys carry the
        /// channel number but not the group, so with several groups the same key is added once per
        /// group. Returns early if no child is selected or the sweep's data is not PFSweepData.
        /// </summary>
        public void ExportReport(ReportGenerator.Generator generator)
        {
            if (mSelectedChild == null)
                return;

            // Reads mSelectedSweep without a null check, so it relies on SelectedChild having set
            // it together with the child.
            if (!(mSelectedSweep.MeasureData is Belrilio300.DataTypes.PFSweepData))
                return;

            var points = mSelectedChild.Points;

            foreach (var group in points)
            {
                for (var channel = 1; channel <= group.Channels; ++channel)
                {
                    var point = group.Calculate(channel);

                    generator.AddParameter("SelectedSweep.DFPF.Channel" + channel + ".Voltage", Number.ToString(point.Voltage / System.Math.Sqrt(2), 4, false, "", null));
                    generator.AddParameter("SelectedSweep.DFPF.Channel" + channel + ".Current", Number.ToString(point.Current / System.Math.Sqrt(2) * 1000, 4, false, "", null));
                    generator.AddParameter("SelectedSweep.DFPF.Channel" + channel + ".Frequency", point.Frequency.ToString());
                    generator.AddParameter("SelectedSweep.DFPF.Channel" + channel + ".Cap", point.Capacitance < 0 ? "---" : Number.ToString(point.Capacitance * 1e12, 6, false, "", null));
                    generator.AddParameter("SelectedSweep.DFPF.Channel" + channel + ".Inductance", point.Capacitance > 0 ? "---" : Number.ToString(point.Inductance, 6, false, "", null));
                    generator.AddParameter("SelectedSweep.DFPF.Channel" + channel + ".DF", Number.ToString(point.DF * 100, 4, false, "", null));
                    generator.AddParameter("SelectedSweep.DFPF.Channel" + channel + ".PF", Number.ToString(point.PF * 100, 4, false, "", null));

                    // Mirrors RenderTable's choice, so the combined DF/PF value matches the table
                    // column, while the separate DF and PF keys are always both written.
                    switch (Settings.Settings.TanDPFSel)
                    {
                        case "%DF":
                        case "%TD":
                            generator.AddParameter("SelectedSweep.DFPF.Channel" + channel + ".DF/PF", Number.ToString(point.DF * 100, 4, false, "", null));
                            break;

                        case "%PF":
                            generator.AddParameter("SelectedSweep.DFPF.Channel" + channel + ".DF/PF", Number.ToString(point.PF * 100, 4, false, "", null));
                            break;

                        default:
                            generator.AddParameter("SelectedSweep.DFPF.Channel" + channel + ".DF/PF", "---");
                            break;
                    }

                    generator.AddParameter("SelectedSweep.DFPF.Channel" + channel + ".Watts", Number.ToString(point.Watts * 1000, 4, false, "", null));
                }
            }
        }

        public void VerifyStartable(SweepChild child)
        {
        }


        /// <summary>
        /// Needs mSelectedSweep set and its Settings to be DFPFSettings; otherwise the cast throws.
        /// </summary>
        public void RefreshSettings()
        {
            var settings = (DFPFSettings)mSelectedSweep.Settings;

            // The mode flagged first becomes the fallback tag, and a mode whose id matches the
            // stored TestModeId replaces it and ends the loop. If the match comes before the
            // flagged mode, the loop stops there.
            foreach (Belrilio300.DataTypes.MeasurementObject.TestMode tst in Belrilio300.DataTypes.MeasurementObject.ObjectFromId(mSelectedSweep.ObjectTypeId).Modes)
            {
                if (tst.first)
                    mSettingsSkin.comboMode.Tag = tst;

                if (tst.id == settings.TestModeId)
                {
                    tooltip.SetToolTipTitle(mSettingsSkin.comboMode, tst.name);
                    tooltip.SetToolTip(mSettingsSkin.comboMode, MeasureSettings.ConfigToNiceString(tst.config));
                    mSettingsSkin.comboMode.Tag = tst;
                    // Each ampersand is doubled because a single one in a WinForms Text marks a
                    // mnemonic and would not be shown.
                    mSettingsSkin.comboMode.Text = tst.name.Replace("&", "&&");
                    mSelectedSweep.MeasureSettings.Config = tst.config;
                    break;
                }
            }

            // NaN shows as an empty box so the "---" cue appears; an empty box is turned back into
            // NaN by textTemperature_TextChanged.
            mSettingsSkin.textTemperature.Text = double.IsNaN(settings.Temperature) ? "" : settings.Temperature.ToString();
            mSettingsSkin.textFrequency.Text = settings.Frequency.ToString();
            // The stored amplitude is shown divided by √2, with at most two decimals.
            mSettingsSkin.textVoltage.Text = (mSelectedSweep.MeasureSettings.MeasureTail.Amplitude / System.Math.Sqrt(2)).ToString("0.##");
            RenderTable(mSelectedSweep);
        }

        public void PopulateMeasureSettings(MeasCapabilities capabilities)
        {
            var settings = (DFPFSettings)mSelectedSweep.Settings;
            // The combo's Tag must hold a TestMode; otherwise the as-cast yields null and reading
            // id throws.
            settings.TestModeId = (((mSettingsSkin.comboMode.Tag as Belrilio300.DataTypes.MeasurementObject.TestMode).id));
            settings.Frequency = Helpers.ParseDouble(mSettingsSkin.textFrequency.Text);

            var freqString = settings.Frequency.ToString();

            // When the entered frequency equals the network frequency, two frequencies are
            // measured instead, e.g. 50 gives "47 54".
            if (settings.Frequency == Settings.Settings.NetFreq)
                freqString = string.Format("{0} {1}", settings.Frequency - 3, settings.Frequency + 4);

            mSelectedSweep.MeasureSettings.FrequencyLine = Settings.Settings.NetFreq;
            mSelectedSweep.MeasureSettings.Measurements = new MeasureSettings.MeasurePart[]
                {
                    new MeasureSettings.MeasurePart
                    {
                        // Amplitude is the entered voltage times √2, the inverse of the display in
                        // RefreshSettings. Commas in the frequency list are changed to dots, since
                        // double.ToString can produce commas under some cultures.
                        Method = MeasureSettings.MeasureMethod.Voltage,
                        Amplitude = Helpers.ParseDouble(mSettingsSkin.textVoltage.Text) * System.Math.Sqrt(2),
                        FrequencyList = freqString.Replace(',', '.'),
                        Repeat = 1
                    }
                };
        }

        /// <summary>
        /// Must be paired with UnregisterEvents; registering twice without unregistering makes each
        /// handler run twice per event.
        /// </summary>
        public void RegisterEvents()
        {
            AppCore.measureEventRouter.MeasStartedEvent += OnMeasStartedEvent;
            AppCore.measureEventRouter.MeasFinishedEvent += OnMeasFinishedEvent;
            AppCore.file.SweepUpdatedEvent += OnSweepUpdatedEvent;
        }

        public void UnregisterEvents()
        {
            AppCore.measureEventRouter.MeasStartedEvent -= OnMeasStartedEvent;
            AppCore.measureEventRouter.MeasFinishedEvent -= OnMeasFinishedEvent;
            AppCore.file.SweepUpdatedEvent -= OnSweepUpdatedEvent;
        }

        #endregion

        /// <summary>
        /// Re-enables the voltage and frequency boxes, but the mode combo only when the table still
        /// has no data rows, the same rule RenderTable applies.
        /// </summary>
        private void OnMeasFinishedEvent(object sender, MeasFinishedEventArgs e)
        {
            mSettingsSkin.comboMode.UIThread(delegate()
            {
                mSettingsSkin.comboMode.Enabled = grid1.RowsCount == 1;
            });

            mSettingsSkin.textVoltage.UIThread(delegate()
            {
                mSettingsSkin.textVoltage.Enabled = true;
            });

            mSettingsSkin.textFrequency.UIThread(delegate()
            {
                mSettingsSkin.textFrequency.Enabled = true;
            });
        }

        /// <summary>
        /// Locks the mode, voltage and frequency inputs for the whole run so the sweep's settings
        /// cannot change during the measurement.
        /// </summary>
        private void OnMeasStartedEvent(object sender, MeasStartedEventArgs e)
        {
            mSettingsSkin.comboMode.UIThread(delegate()
            {
                mSettingsSkin.comboMode.Enabled = false;
            });

            mSettingsSkin.textVoltage.UIThread(delegate()
            {
                mSettingsSkin.textVoltage.Enabled = false;
            });

            mSettingsSkin.textFrequency.UIThread(delegate()
            {
                mSettingsSkin.textFrequency.Enabled = false;
            });
        }

        private void OnSweepUpdatedEvent(object sender, SweepUpdatedEventArgs e)
        {
            // A reference comparison, so updates for any other sweep are ignored.
            if (e.Sweep != mSelectedSweep)
                return;

            RenderTable(e.Sweep);
        }

        /// <summary>
        /// Writes to the sweep of the browser's selected node, not to mSelectedSweep, and saves the
        /// file on every text change; empty text is stored as NaN.
        /// </summary>
        private void textTemperature_TextChanged(object sender, EventArgs e)
        {
            var file = AppCore.testBrowser.browserController.SelectedFile.File;
            (AppCore.testBrowser.browserController.SelectedNode.Sweep.Settings as DFPFSettings).Temperature = mSettingsSkin.textTemperature.Text == "" ? double.NaN : Helpers.ParseDouble(mSettingsSkin.textTemperature.Text);
            file.Write();
        }

        /// <summary>
        /// Opens the mode dialog at the current mode; on OK it stores the new mode in the combo,
        /// tooltip and sweep, tells the data processor that the settings changed, saves the file
        /// and sends the sweep update, which redraws the table through OnSweepUpdatedEvent when it
        /// is the selected sweep.
        /// </summary>
        private void comboMode_Click(object sender, EventArgs e)
        {
            var dlg = new TestObjectModeDialog(MeasurementObject.ObjectFromId(mSelectedSweep.ObjectTypeId),
                (MeasurementObject.TestMode)mSettingsSkin.comboMode.Tag);

            if (dlg.ShowDialog() != DialogResult.OK)
                return;

            mSettingsSkin.comboMode.Tag = dlg.TestMode;
            mSettingsSkin.comboMode.Text = dlg.TestMode.name.Replace("&", "&&");

            var file = AppCore.testBrowser.browserController.SelectedFile.File;
            var sweep = AppCore.testBrowser.browserController.SelectedFile.Selected.Sweep;

            tooltip.SetToolTipTitle(mSettingsSkin.comboMode, dlg.TestMode.name);
            tooltip.SetToolTip(mSettingsSkin.comboMode, MeasureSettings.ConfigToNiceString(dlg.TestMode.config));

            sweep.Settings.TestModeId = dlg.TestMode.id;
            sweep.MeasureSettings.Config = dlg.TestMode.config;
            sweep.MeasureData.DataProcessor.SettingsChanged();

            file.Write();
            AppCore.file.NotifyUpdatedSweep(file, sweep);
        }

        private void DFPFControl_Load(object sender, EventArgs e)
        {

        }

        private void listView1_ColumnReordered(object sender, ColumnReorderedEventArgs e)
        {

        }

        /// <summary>
        /// Runs on every grid layout: columns are sized to their content and then stretched to fill
        /// the width, apart from the fixed-width number column.
        /// </summary>
        private void grid1_Layout(object sender, LayoutEventArgs e)
        {
            grid1.Columns.AutoSize(true);
            grid1.Columns.StretchToFit();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the control: the grid fills a bordered square with rounded corners and 3 pixels
        /// of padding, and the grid's Layout event is wired to grid1_Layout.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.belrilioSquare1 = new Belrilio.Controls.BelrilioSquare(this.components);
            this.grid1 = new SourceGrid.Grid();
            this.belrilioSquare1.SuspendLayout();
            this.SuspendLayout();
            // 
            // belrilioSquare1
            // 
            this.belrilioSquare1.BorderColor = System.Drawing.Color.Black;
            this.belrilioSquare1.Controls.Add(this.grid1);
            this.belrilioSquare1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.belrilioSquare1.Location = new System.Drawing.Point(0, 0);
            this.belrilioSquare1.Name = "belrilioSquare1";
            this.belrilioSquare1.Padding = new System.Windows.Forms.Padding(3);
            this.belrilioSquare1.RoundCorners = Belrilio.Controls.Corners.All;
            this.belrilioSquare1.Size = new System.Drawing.Size(921, 685);
            this.belrilioSquare1.TabIndex = 48;
            // 
            // grid1
            // 
            this.grid1.BackColor = System.Drawing.SystemColors.Window;
            this.grid1.ClipboardMode = SourceGrid.ClipboardMode.Copy;
            this.grid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid1.EnableSort = true;
            this.grid1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.grid1.Location = new System.Drawing.Point(3, 3);
            this.grid1.Name = "grid1";
            this.grid1.OptimizeMode = SourceGrid.CellOptimizeMode.ForRows;
            this.grid1.SelectionMode = SourceGrid.GridSelectionMode.Row;
            this.grid1.Size = new System.Drawing.Size(915, 679);
            this.grid1.TabIndex = 0;
            this.grid1.TabStop = true;
            this.grid1.ToolTipText = "";
            this.grid1.Layout += new System.Windows.Forms.LayoutEventHandler(this.grid1_Layout);
            // 
            // DFPFControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.belrilioSquare1);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "DFPFControl";
            this.Size = new System.Drawing.Size(921, 685);
            this.Load += new System.EventHandler(this.DFPFControl_Load);
            this.belrilioSquare1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
