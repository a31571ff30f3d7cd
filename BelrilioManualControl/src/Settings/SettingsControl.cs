/*
 * Builds the settings page as a two-column table of labelled editors, one row per setting, each
 * given the current value and a setter lambda on the shared Settings object. Combo boxes and check
 * boxes write the setting and call Settings.Save on every change. Number and text boxes write only
 * when focus leaves and the value differs from the last one written. The bushing rows edit the
 * names of the standard chosen in Settings and save them to Standards.xml under the app data path.
 * The instrument row stays empty until SetConnectionHandler is called.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Belrilio.Controls;
using Belrilio300.DataTypes;

namespace Belrilio.ManualControl.Settings
{
    /// <summary>
    /// The settings page of the main window. Each edit is written to <see cref="Settings"/>, whose
    /// setter raises the setting's Changed event, and saved at once. The buttons open the limit,
    /// material and frequency-range editors.
    /// </summary>
    public class SettingsControl : UserControl
    {
        /// <summary>
        /// Raised when the names of the selected bushing standard were edited and saved.
        /// </summary>
        public static event EventHandler<StringEventArgs> BushingStandardEdited;

        private readonly TableLayoutPanel table = new TableLayoutPanel();
        private readonly Label labelInstrument = new Label();
        private readonly TextBox textBushingNames = new TextBox();
        /// <summary>
        /// Set by SetConnectionHandler, which is also the only place ShowInstrument is subscribed
        /// and called, so ShowInstrument runs only after this is set.
        /// </summary>
        private ConnectionHandler connectionHandler;

        public SettingsControl()
        {
            table.Dock = DockStyle.Fill;
            table.AutoScroll = true;
            table.ColumnCount = 2;
            // The first column sizes to the widest label; the second takes all remaining width for
            // the editors.
            table.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            Controls.Add(table);
        }

        /// <summary>
        /// The rows are built when the page is first shown, after start-up has loaded the settings,
        /// test leads and standards they list.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            labelInstrument.AutoSize = true;
            // Rows are appended in call order, so the order of these calls is the order on the
            // page.
            AddRow(Translate.T("Instrument"), labelInstrument);

            // Each combo casts the chosen item back to the setting's type, so the items must be of
            // that type: doubles here, strings or enum values below.
            AddCombo("comboNetFreq", Translate.T("Line frequency (Hz)"), new object[] { 50.0, 60.0 }, Settings.NetFreq, v => Settings.NetFreq = (double)v);
            AddCombo("comboTempUnit", Translate.T("Temperature unit"), new object[] { "°C", "°F" }, Settings.TempUnit, v => Settings.TempUnit = (string)v);
            AddCombo("comboTanDPF", Translate.T("Show DF or PF"), new object[] { "%DF", "%PF" }, Settings.TanDPFSel, v => Settings.TanDPFSel = (string)v);
            AddCombo("comboTanDPFAnalysis", Translate.T("Oil analysis"), new object[] { "Cond", "Res", "%DF", "%PF" }, Settings.TanDPFAnalysisSel, v => Settings.TanDPFAnalysisSel = (string)v);
            // With no test leads loaded the list is empty instead of failing, and the combo then
            // has no selection.
            AddCombo("comboTestLead", Translate.T("Test lead"), (TestLeads.Items ?? new TestLead[0]).Select(t => (object)t.Name).ToArray(), Settings.TestLead, v => Settings.TestLead = (string)v);
            AddCombo("comboGenerator", Translate.T("Generator"), new object[] { MeasureSettings.VoltageSource.None, MeasureSettings.VoltageSource.Internal10vpeak, MeasureSettings.VoltageSource.Internal200vpeak, MeasureSettings.VoltageSource.External }, Settings.GeneratorSel, v => Settings.GeneratorSel = (MeasureSettings.VoltageSource)v);
            // No value and no setter are passed, so AddCombo neither selects nor saves; the
            // setting stores a position in the list, which is handled just below.
            AddCombo("comboITCFreq", Translate.T("ITC frequency (Hz)"), MeasureSettings.ConvertFreqList(Settings.ITCFrequencyList).Select(f => (object)f.ToString()).ToArray(), null, null);
            ComboBox comboITC = (ComboBox)table.Controls["comboITCFreq"];
            // A stored index beyond the list, such as 5 when three frequencies are listed, is
            // ignored and the combo stays unselected.
            if (Settings.ITCFreqIndex < comboITC.Items.Count)
                comboITC.SelectedIndex = Settings.ITCFreqIndex;
            // Attached after the initial selection so that loading the page does not save the
            // settings.
            comboITC.SelectedIndexChanged += (s, e) => { Settings.ITCFreqIndex = comboITC.SelectedIndex; Settings.Save(); };
            AddCombo("comboTimeFormat", Translate.T("Monitoring time"), new object[] { MeasureSettings.TimeFormat.ComputerTime, MeasureSettings.TimeFormat.ProcessTime }, Settings.MonitoringTimeFormat, v => Settings.MonitoringTimeFormat = (MeasureSettings.TimeFormat)v);
            AddNumber("numberSleepTime", Translate.T("Monitoring sleep time (s)"), Settings.MonitoringSleepTime, v => Settings.MonitoringSleepTime = v);
            AddNumber("numberCapFeedback", Translate.T("Capacitance feedback"), Settings.CapFeedback, v => Settings.CapFeedback = v);
            AddNumber("numberSwitchFrequency", Translate.T("Switch frequency (Hz)"), Settings.SwitchFrequency, v => Settings.SwitchFrequency = v);
            AddText("textFrequencyList", Translate.T("Frequencies (Hz)"), Settings.FrequencyList, v => Settings.FrequencyList = v);
            AddText("textFileNaming", Translate.T("Report file name"), Settings.FileNamingFormat, v => Settings.FileNamingFormat = v);
            AddCheck("checkKeypads", Translate.T("On-screen keypads"), Settings.Keypads, v => Settings.Keypads = v);
            AddCheck("checkExtendedDC", Translate.T("Extended DC sweep options"), Settings.ExtendedDC, v => Settings.ExtendedDC = v);
            AddCheck("checkEnablePDC", Translate.T("PDC measurement"), Settings.EnablePDC, v => Settings.EnablePDC = v);
            AddCheck("checkOscilloscope", Translate.T("Oscilloscope"), Settings.Oscilloscope, v => Settings.Oscilloscope = v);
            AddCheck("checkModelC", Translate.T("Model C'"), Settings.ModelC, v => Settings.ModelC = v);
            AddCheck("checkModelCbis", Translate.T("Model C''"), Settings.ModelCbis, v => Settings.ModelCbis = v);
            AddCheck("checkModelTand", Translate.T("Model DF"), Settings.ModelTand, v => Settings.ModelTand = v);
            AddCheck("checkModelPF", Translate.T("Model PF"), Settings.ModelPF, v => Settings.ModelPF = v);
            AddCheck("checkMultiTone", Translate.T("Multi-tone"), Settings.MultiTone, v => Settings.MultiTone = v);
            AddText("textMultiToneFreqs", Translate.T("Multi-tone frequencies (Hz)"), Settings.MultiToneFreqs, v => Settings.MultiToneFreqs = v);
            AddCheck("checkLogToFile", Translate.T("Log to file"), Settings.LogToFile, v => Settings.LogToFile = v);

            // Changing the standard also refreshes the names box, so the box shows the names of
            // the standard now in Settings.
            AddCombo("comboBushingStandard", Translate.T("Bushing standard"), Standards.Bushings.Select(b => (object)b.Name).ToArray(), Settings.BushingStandard, v => { Settings.BushingStandard = (string)v; ShowBushingNames(); });
            textBushingNames.Name = "textBushingNames";
            textBushingNames.Multiline = true;
            textBushingNames.Height = 80;
            textBushingNames.Dock = DockStyle.Fill;
            // Names are saved when the box loses focus, not on each keystroke.
            textBushingNames.Leave += (s, e) => SaveBushingNames();
            AddRow(Translate.T("Bushing names"), textBushingNames);
            ShowBushingNames();

            // Only the analysis-limits editor saves Settings after OK; the other editors are shown
            // modally and nothing is saved here afterwards.
            AddButton(Translate.T("Analysis limits..."), () => { if (new EditAnalysisForm().ShowDialog() == DialogResult.OK) Settings.Save(); });
            AddButton(Translate.T("DF/PF limits..."), () => new EditAnalysisForm1().ShowDialog());
            AddButton(Translate.T("Materials and coolants..."), () => new Material1EditorDialog().ShowDialog());
            // Both stop-frequency buttons share EditAutoFreq and differ only in which setting
            // string they read and write.
            AddButton(Translate.T("Stop frequency by temperature..."), () => EditAutoFreq(Settings.AutoFreqVals, v => Settings.AutoFreqVals = v));
            AddButton(Translate.T("ITC1 stop frequency by temperature..."), () => EditAutoFreq(Settings.AutoFreqVals1, v => Settings.AutoFreqVals1 = v));
        }

        /// <summary>
        /// The page shows the serial number of the connected instrument.
        /// </summary>
        public void SetConnectionHandler(ConnectionHandler handler)
        {
            connectionHandler = handler;
            // ShowInstrument moves itself onto the UI thread, so this event may be raised from any
            // thread.
            connectionHandler.ConnectionChangedEvent += (s, e) => ShowInstrument();
            ShowInstrument();
        }

        private void ShowInstrument()
        {
            // Off the UI thread it queues itself with BeginInvoke and returns, so the label is
            // only touched on the thread that owns it.
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(ShowInstrument));
                return;
            }
            labelInstrument.Text = connectionHandler.IsConnected ? connectionHandler.SerialNo : Translate.T("Not connected");
        }

        private void ShowBushingNames()
        {
            // If no loaded standard has the name stored in Settings, the box is empty and
            // read-only.
            BushingNameStandard standard = Standards.Bushings.Find(b => b.Name == Settings.BushingStandard);
            textBushingNames.Lines = standard == null ? new string[0] : standard.Names.ToArray();
            textBushingNames.ReadOnly = standard == null || !standard.Editable;
        }

        private void SaveBushingNames()
        {
            BushingNameStandard standard = Standards.Bushings.Find(b => b.Name == Settings.BushingStandard);
            // Nothing is written when the standard is missing, not editable or unchanged, so
            // tabbing through the box does not rewrite Standards.xml or raise the event.
            if (standard == null || !standard.Editable || standard.Names.SequenceEqual(textBushingNames.Lines))
                return;
            // The standard in Standards.Bushings is updated in place before the whole list is
            // saved, and subscribers receive the standard's name.
            standard.Names = textBushingNames.Lines.ToList();
            Standards.SaveStandards(Helpers.GetAppDataPath() + "\\Standards.xml");
            if (BushingStandardEdited != null)
                BushingStandardEdited(this, new StringEventArgs(standard.Name));
        }

        private void EditAutoFreq(string values, Action<string> set)
        {
            AutoFreqRangeForm form = new AutoFreqRangeForm(Helpers.ConvertDoubleList(values));
            // Cancel leaves the setting untouched. On OK the values are joined with single spaces
            // in the invariant culture, so 0.5 and 1000 become "0.5 1000" whatever the user's
            // decimal separator.
            if (form.ShowDialog() != DialogResult.OK)
                return;
            set(string.Join(" ", form.autoFreqVals.Select(v => v.ToString(System.Globalization.CultureInfo.InvariantCulture))));
            Settings.Save();
        }

        private void AddRow(string text, Control editor)
        {
            // The label and the editor share the row at index RowCount; the count is then raised
            // so the next call uses the following row.
            table.Controls.Add(new Label { Text = text, AutoSize = true, Anchor = AnchorStyles.Left }, 0, table.RowCount);
            table.Controls.Add(editor, 1, table.RowCount);
            table.RowCount++;
        }

        private void AddCombo(string name, string text, object[] items, object value, Action<object> set)
        {
            ComboBox combo = new ComboBox { Name = name, DropDownStyle = ComboBoxStyle.DropDownList, Width = 250 };
            combo.Items.AddRange(items);
            // Matches by Equals, so a boxed 50.0 setting finds the 50.0 item, and a value not in
            // the list leaves nothing selected.
            combo.SelectedItem = items.FirstOrDefault(i => i.Equals(value));
            // The selection is made before the handler is attached, so the initial value does not
            // trigger a save; without a setter the combo only displays.
            if (set != null)
                combo.SelectedIndexChanged += (s, e) => { set(combo.SelectedItem); Settings.Save(); };
            AddRow(text, combo);
        }

        private void AddNumber(string name, string text, double value, Action<double> set)
        {
            NumberBox box = new NumberBox { Name = name, Width = 250, Value = value };
            PopupInjector.InjectNumpad(box);
            // The lambda captures value and updates it on each write, so it holds the last saved
            // number and leaving an unchanged box saves nothing.
            box.Leave += (s, e) => { if (box.Value != value) { value = box.Value; set(value); Settings.Save(); } };
            AddRow(text, box);
        }

        private void AddText(string name, string text, string value, Action<string> set)
        {
            TextBox box = new TextBox { Name = name, Dock = DockStyle.Fill, Text = value };
            // Same rule as for number boxes: only a changed text is written and saved.
            box.Leave += (s, e) => { if (box.Text != value) { value = box.Text; set(value); Settings.Save(); } };
            AddRow(text, box);
        }

        private void AddCheck(string name, string text, bool value, Action<bool> set)
        {
            CheckBox check = new CheckBox { Name = name, Checked = value, AutoSize = true };
            // Unlike number and text boxes, every toggle saves at once.
            check.CheckedChanged += (s, e) => { set(check.Checked); Settings.Save(); };
            AddRow(text, check);
        }

        private void AddButton(string text, Action open)
        {
            Button button = new Button { Text = text, AutoSize = true };
            button.Click += (s, e) => open();
            // Buttons go in the editor column with no label, each on its own row.
            table.Controls.Add(button, 1, table.RowCount);
            table.RowCount++;
        }
    }
}
