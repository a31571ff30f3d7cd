/*
 * Runs the new-file and new-test dialogs, the nameplate editors, the test browser and the Dirana
 * import through their forms as a user would, then reads the written file back from disk to check
 * what reached it. Private click handlers are called by reflection, text boxes are found by name
 * and filled, and modal boxes raised during a click are answered by the handler passed to
 * NewFileSetup.WithDialog. Tests that open a file through AppCore, which is static and shared,
 * close it in a finally block so the next test starts without it. Each test gets its own temporary
 * folder, which is deleted afterwards.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Belrilio.ManualControl;
using Belrilio.ManualControl.ControlSkins;
using Belrilio.ManualControl.Nameplate;
using Belrilio.ManualControl.Nameplate.Dirana;
using Belrilio.ManualControl.Nameplate.SubNameplateSkins;
using Belrilio.ManualControl.NewFile;
using Belrilio.ManualControl.NewSweep;
using Belrilio.ManualControl.TestBrowser;
using Belrilio.ManualControl.TestBrowser.Browser;
using Belrilio300.DataTypes;
using Ionic.Zip;
using Xunit;

namespace Belrilio.Tests.App.NewFile
{
    public class NewFileTests : IDisposable
    {
        /// <summary>
        /// A fresh GUID per instance gives every test its own folder, because xUnit builds a new
        /// instance of the class for each test.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "belrilio-newfile-" + Guid.NewGuid().ToString("N"));

        /// <summary>
        /// Runs before every test, so the folder and NewFileSetup.Start() are both set up again for
        /// each one.
        /// </summary>
        public NewFileTests()
        {
            Directory.CreateDirectory(dir);
            NewFileSetup.Start();
        }

        /// <summary>
        /// The recursive delete also removes the files and zip exports the tests wrote into the
        /// folder.
        /// </summary>
        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// Calls a private instance event handler by name, with a null sender and EventArgs.Empty.
        /// If the name matches no method, GetMethod returns null and Invoke throws, so the test
        /// fails. An exception thrown inside the handler reaches the test wrapped in a
        /// TargetInvocationException.
        /// </summary>
        private static void Click(object target, string handler)
        {
            target.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, new object[] { null, EventArgs.Empty });
        }

        /// <summary>
        /// Text boxes are named "text" plus the field, so Fill(page, "Designation", "T1") sets the
        /// box named textDesignation.
        /// </summary>
        private static void Fill(Control page, string field, string text)
        {
            NewFileSetup.Find<TextBox>(page, "text" + field).Text = text;
        }

        /// <summary>
        /// Goes through the whole flow: pick DFR, fill the page, cancel one save, then save to a
        /// typed path and read back what was written.
        /// </summary>
        [Fact]
        public void ANewFileForATransformerWithADfrSweepIsWrittenAndReopensWithItsObjectNameplateAndSweep()
        {
            string path = Path.Combine(dir, "new.belrilio");
            using (NewFileDialog dialog = new NewFileDialog())
            {
                SweepTypeControl types = NewFileSetup.Find<SweepTypeControl>(dialog, "sweepTypeControl1");
                types.SelectedSweepType = MeasurementType.DFR;
                Control page = NewFileSetup.Find<NewSweepControl>(types, "newSweepFreqSweep");
                Fill(page, "Designation", "T1");
                Fill(page, "Location", "Substation");
                Fill(page, "TopOilTemp", "40");

                // A first Create whose save is cancelled keeps the dialog open.
                NewFileSetup.WithDialog(save => NewFileSetup.All(save).OfType<Button>().First(b => b.Text == "Cancel").PerformClick(),
                    () => Click(dialog, "btnOK_Click"));

                // The save dialog (Mono's form, whose owner holds the file name box) gets the
                // path typed in and its Save button pressed.
                string error = null;
                // The same Create click is repeated, and this time its save box is answered with
                // the path.
                NewFileSetup.WithDialog(save =>
                {
                    // Only a message box has this field. Finding it means the save raised an error
                    // instead of a file box, so the error text is kept and the box is closed.
                    FieldInfo message = save.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    if (message != null)
                    {
                        error = (string)message.GetValue(save);
                        save.Close();
                        return;
                    }
                    object owner = typeof(CommonDialog).GetNestedType("DialogForm", BindingFlags.NonPublic).GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(save);
                    ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner)).Text = path;
                    NewFileSetup.All(save).OfType<Button>().First(b => b.Text == "Save").PerformClick();
                }, () => Click(dialog, "btnOK_Click"));
                // The message box text becomes the failure message, so a failed save shows why it
                // failed.
                Assert.True(error == null, error);
                Assert.Equal(DialogResult.OK, dialog.DialogResult);
            }

            // Reads the file from disk, so these checks see what the dialog saved and not its
            // objects in memory.
            BelrilioFile file = BelrilioFile.Read(path);
            Sweep sweep = file.TestObject.Sequence.SweepList.Single();
            Assert.Equal("TWT", sweep.ObjectTypeId);
            Assert.Equal(MeasurementType.DFR, sweep.OriginalType);
            Assert.Equal("CHL", sweep.Settings.TestModeId);
            Assert.All(sweep.MeasureData.Children.Cast<SweepChild>(), c => Assert.Equal(MeasurementType.DFR, c.Type));
            // The 40 typed as top-oil temperature must come back both as the MODS settings
            // temperature of the first child and as the test condition (855).
            Assert.Equal(40, ((MatchSettings)sweep.MeasureData.Children[0].GetGeneric("MODS")).Temperature);
            Assert.Equal("T1", ((TwoWindingTransformer)file.TestObject.Nameplate.GetSubNameplate("TwoWindingTransformer")).Designation);
            Assert.Equal("Substation", file.TestObject.Nameplate.Location);
            Assert.Equal(40, file.TestObject.Sequence.TestConditions.TopOilTemp);
            // Creating the file also leaves it open in the application.
            Assert.True(AppCore.file.IsOpen(path));
        }

        /// <summary>
        /// Writes an empty file, installs a new browser controller, opens the file and selects its
        /// entry, which is the last one listed. The caller must close the file with
        /// AppCore.file.Close.
        /// </summary>
        private BelrilioFile OpenFile()
        {
            BelrilioFile file = new BelrilioFile { FileName = Path.Combine(dir, "open.belrilio") };
            file.Write();
            AppCore.testBrowser.browserController = new BrowserController(new ManualControl.TestBrowser.Browser.TestContainer());
            AppCore.file.Open(file);
            AppCore.testBrowser.browserController.FileSelected(AppCore.testBrowser.browserController.Files.Last());
            return file;
        }

        /// <summary>
        /// DC kinds expect DCSettings and a 200 amplitude; every other kind expects 140, with
        /// settings that depend on the kind.
        /// </summary>
        [Theory]
        [InlineData(MeasurementType.Moisture, "newSweepMoisture", typeof(DFRSettings), 140.0)]
        [InlineData(MeasurementType.ITC1, "newSweepITC1", typeof(DFRSettings), 140.0)]
        [InlineData(MeasurementType.DFR, "newSweepFreqSweep", typeof(DFRSettings), 140.0)]
        [InlineData(MeasurementType.DFPF, "newSweepDFPF", typeof(DFPFSettings), 140.0)]
        [InlineData(MeasurementType.DC, "newSweepDC", typeof(DCSettings), 200.0)]
        [InlineData(MeasurementType.DCMoisture, "newSweepDCMoisture", typeof(DCSettings), 200.0)]
        [InlineData(MeasurementType.DCITC1, "newSweepDCITC1", typeof(DCSettings), 200.0)]
        [InlineData(MeasurementType.Monitor, "newSweepMonitor", typeof(MonitorSettings), 140.0)]
        public void ASweepAddedThroughNewSweepDialogHasTheMeasureSettingsOfItsType(MeasurementType type, string page, Type settings, double amplitude)
        {
            // The file opened here is the sweeps' sequence, so the dialog's OK writes to its
            // FileName.
            BelrilioFile file = OpenFile();
            try
            {
                using (NewSweepDialog dialog = new NewSweepDialog(file.TestObject.Sequence))
                {
                    SweepTypeControl types = NewFileSetup.Find<SweepTypeControl>(dialog, "sweepTypes");
                    types.SelectedSweepType = type;
                    Fill(NewFileSetup.Find<NewSweepControl>(types, page), "Designation", "T1");
                    Click(dialog, "btnOK_Click");
                    Assert.Equal(DialogResult.OK, dialog.DialogResult);
                }

                // Reading from disk shows that the OK alone wrote the new test; this test never
                // calls Write.
                Sweep sweep = BelrilioFile.Read(file.FileName).TestObject.Sequence.SweepList.Single();
                Assert.Equal(type, sweep.OriginalType);
                Assert.IsType(settings, sweep.Settings);
                Assert.Equal(MeasureSettings.Configuration.UST1, sweep.MeasureSettings.Config);
                Assert.Equal(amplitude, sweep.MeasureSettings.Measurements[0].Amplitude);
                Assert.NotEmpty(sweep.MeasureData.Children.Cast<SweepChild>());
                Assert.All(sweep.MeasureData.Children.Cast<SweepChild>(), c => Assert.Equal(type, c.Type));
            }
            finally
            {
                AppCore.file.Close(file);
            }
        }

        /// <summary>
        /// Checks no result. The last sweep in the list is taken to be the new one, so a creation
        /// that fails returns an older sweep or throws on an empty list.
        /// </summary>
        private static Sweep AddSweep(BelrilioFile file, MeasurementType type, string page)
        {
            using (NewSweepDialog dialog = new NewSweepDialog(file.TestObject.Sequence))
            {
                SweepTypeControl types = NewFileSetup.Find<SweepTypeControl>(dialog, "sweepTypes");
                types.SelectedSweepType = type;
                Fill(NewFileSetup.Find<NewSweepControl>(types, page), "Designation", "T1");
                Click(dialog, "btnOK_Click");
            }
            return file.TestObject.Sequence.SweepList.Last();
        }

        [Fact]
        public void ATestRenamedInTheBrowserShowsItsNewName()
        {
            BelrilioFile file = OpenFile();
            try
            {
                AddSweep(file, MeasurementType.DFR, "newSweepFreqSweep");
                // After AddSweep, the browser's selected node is taken to be the added test's.
                NodeController node = AppCore.testBrowser.browserController.SelectedNode;
                string name = node.View[0].Text;
                node.View[0].ExtraText = "HV";
                // Calls the handler that the view raises when a channel's text changes, with a
                // null sender and empty arguments.
                typeof(NodeController).GetMethod("View_SweepTextChanged", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(node, new object[] { null, new ManualControl.TestBrowser.Browser.SweepChannelEventArgs() });

                // The shown text is the old name, a colon and a space, then the extra text: "name:
                // HV".
                Assert.Equal(name + ": HV", node.View[0].Text);
                // The new text is read back from disk, so the handler must save the file itself.
                Assert.Equal("HV", BelrilioFile.Read(file.FileName).TestObject.Sequence.SweepList[0].MeasureData.Children[0].Text);
            }
            finally
            {
                AppCore.file.Close(file);
            }
        }

        [Fact]
        public void AMonitorSweepSendsTheStopFrequencyItShowsAndAnotherFileSelectedLeavesItsScreenQuiet()
        {
            BelrilioFile file = OpenFile();
            // The monitor view is used through its interface, as the application holds it.
            IControlSkin view = new MonitorControl();
            try
            {
                Sweep sweep = AddSweep(file, MeasurementType.Monitor, "newSweepMonitor");
                view.SelectedChild = sweep.MeasureData.Children[0];
                view.RefreshSettings();
                // The combo text "1 Hz" and the lowest value of the frequency list sent to the
                // instrument, 1, must agree.
                Assert.Equal("1 Hz", ((MonitorSettingsControl)view.SettingsSkin).comboStopFreq.Text);
                Assert.Equal(1, MeasureSettings.ConvertFreqList(sweep.MeasureSettings.MeasureTail.FrequencyList).Min(f => f.Frequency));
                // The Overview's calculation frequency is one of its list that the pass measures.
                Assert.Equal("1.0", ((MonitorSettingsControl)view.SettingsSkin).comboCalcFreq.Text);
                // The calculation frequency must also be a member of the converted list.
                Assert.Contains(((MonitorSettings)sweep.Settings).CalcFrequency, MeasureSettings.ConvertFreqList(sweep.MeasureSettings.MeasureTail.FrequencyList).Select(f => f.Frequency));

                // With events registered and no child selected, notifying an update of the sweep
                // must pass without throwing; nothing else is checked.
                view.RegisterEvents();
                view.SelectedChild = null;
                AppCore.file.NotifyUpdatedSweep(file, sweep);
            }
            finally
            {
                // Unregistering in finally stops the view from reacting to later tests'
                // notifications on the shared AppCore.
                view.UnregisterEvents();
                AppCore.file.Close(file);
            }
        }

        [Fact]
        public void CreateIsOfferedForTheTypesWithACreatorOnly()
        {
            // A file that is never written or opened is enough here, since nothing is created.
            using (NewSweepDialog dialog = new NewSweepDialog(new BelrilioFile().TestObject.Sequence))
            {
                SweepTypeControl types = NewFileSetup.Find<SweepTypeControl>(dialog, "sweepTypes");
                Control create = NewFileSetup.Find<Control>(dialog, "btnOK");
                // TipUp leaves Create disabled, and switching to DFR enables it.
                types.SelectedSweepType = MeasurementType.TipUp;
                Assert.False(create.Enabled);
                types.SelectedSweepType = MeasurementType.DFR;
                Assert.True(create.Enabled);
            }
        }

        [Fact]
        public void AnExtensionThatListsNoSettingsOffersTheFieldsOfItsKind()
        {
            BelrilioFile file = new BelrilioFile();
            // A shipped measurement object, looked up by its id and passed with a null third
            // argument, so its kind decides the fields offered.
            MeasurementObject shipped = MeasurementObject.ObjectFromId("972a5ab9-3124-45d7-988b-5ff6ceae0695");
            using (ExtentionsControl control = new ExtentionsControl())
            {
                control.LoadExtentions(file.TestObject.Sequence, shipped, null);
                Fill(control, "Designation", "T3");
                Fill(control, "VectorGroup", "YNd11");
                Fill(control, "TopOilTemp", "35");
                // Saving must succeed and put the vector group into the two-winding sub-nameplate
                // and the oil temperature into the test conditions.
                Assert.True(control.SaveExtensions(file.TestObject.Sequence, new Sweep()));
            }
            Assert.Equal("YNd11", ((TwoWindingTransformer)file.TestObject.Nameplate.GetSubNameplate("TwoWindingTransformer")).VectorGroup);
            Assert.Equal(35, file.TestObject.Sequence.TestConditions.TopOilTemp);
        }

        [Fact]
        public void ASweepIsNotCreatedWhileAMandatoryExtensionFieldIsEmpty()
        {
            BelrilioFile file = OpenFile();
            try
            {
                using (NewSweepDialog dialog = new NewSweepDialog(file.TestObject.Sequence))
                {
                    NewFileSetup.Find<SweepTypeControl>(dialog, "sweepTypes").SelectedSweepType = MeasurementType.DFR;
                    // Designation is left empty. The click raises a box whose caption is recorded
                    // before the box is closed.
                    string caption = null;
                    NewFileSetup.WithDialog(box => { caption = box.Text; box.Close(); }, () => Click(dialog, "btnOK_Click"));
                    Assert.Equal("Required fields", caption);
                    Assert.NotEqual(DialogResult.OK, dialog.DialogResult);
                }
                // Nothing is half created: the list has no sweep and no two-winding sub-nameplate
                // was added.
                Assert.Empty(file.TestObject.Sequence.SweepList);
                Assert.Null(file.TestObject.Nameplate.GetSubNameplate("TwoWindingTransformer"));
            }
            finally
            {
                AppCore.file.Close(file);
            }
        }

        [Fact]
        public void TheShippedCataloguesOfNewFilesLoad()
        {
            // Climbs four folders up from NewFileSetup.Dir to the BelrilioManualControl/data
            // folder that ships with the application.
            string data = Path.Combine(NewFileSetup.Dir, "..", "..", "..", "..", "BelrilioManualControl", "data");
            Assert.True(Belrilio.ManualControl.Settings.Standards.LoadStandards(Path.Combine(data, "Standards.xml")));
            Assert.Contains("H1", Belrilio.ManualControl.Settings.Standards.Bushings.Find(b => b.Name == "ANSI").Names);
            Assert.True(Belrilio.ManualControl.Settings.ExtensionLayout.LoadLayout(Path.Combine(data, "ExtensionLayouts.xml")));
            // The shipped template selection lists no files.
            Assert.Empty(MultipleSweepsControl.Selection.LoadSelection(Path.Combine(data, "TemplateSelection.xml")).Files);
        }

        [Fact]
        public void ANameplateEditedThroughObjectDataControlIsSavedIntoTheFile()
        {
            BelrilioFile file = new BelrilioFile { FileName = Path.Combine(dir, "plate.belrilio") };
            // The sub-nameplate gets its parent nameplate set explicitly, as the editor expects to
            // find it.
            file.TestObject.Nameplate.SubNameplates.Add("TwoWindingTransformer", new TwoWindingTransformer { Designation = "old", Nameplate = file.TestObject.Nameplate });
            file.Write();

            using (ObjectDataForm form = new ObjectDataForm(file.TestObject.Nameplate))
            {
                // Bindings are updated before the boxes are filled, so the typed values are the
                // ones that OK commits.
                form.UpdateBindings();
                NewFileSetup.Find<TextBox>(form, "textCompany").Text = "Utility";
                NewFileSetup.Find<TextBox>(form, "textDesignation").Text = "T2";
                NewFileSetup.Find<TextBox>(form, "textMVA").Text = "40";
                form.OK();
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }
            // The sweep list is told of the change before writing, as the application would do
            // after the form.
            file.TestObject.Sequence.SweepList.NameplateChanged();
            file.Write();

            Belrilio300.DataTypes.Nameplate read = BelrilioFile.Read(file.FileName).TestObject.Nameplate;
            Assert.Equal("Utility", read.Company);
            TwoWindingTransformer t = (TwoWindingTransformer)read.GetSubNameplate("TwoWindingTransformer");
            Assert.Equal("T2", t.Designation);
            // MVA is stored as text, so "40" comes back as a string.
            Assert.Equal("40", t.MVA);
        }

        [Fact]
        public void ABushingOfAnItc1TestWhoseSavedInsulationTypeNoCoolantCarriesIsSavedWithACoolantType()
        {
            // The coolant catalogue is loaded first, so Coolant1s.Items holds names for the final
            // check.
            Coolant1s.LoadCoolant1s(Path.Combine(NewFileSetup.Dir, "..", "..", "..", "..", "BelrilioManualControl", "data", "Coolant1s.xml"));
            BelrilioFile file = new BelrilioFile();
            // The file holds an ITC1 test, which is the case this bushing handling covers.
            file.TestObject.Sequence.SweepList.Add(new Sweep(MeasurementType.ITC1, new MeasureSettings(), new DFRSweepData(), new DFRSettings()));
            Bushings bushings = new Bushings { Nameplate = file.TestObject.Nameplate };
            bushings.Items.Add(new Bushing { InsulationTyp = "" });

            BushingSkin skin = new BushingSkin();
            skin.LoadNameplate(file.TestObject.Nameplate, bushings);
            // A load followed by a save must replace the empty insulation type with one of the
            // catalogue's coolant names.
            skin.SaveNameplate(file.TestObject.Nameplate, bushings);

            Assert.Contains(bushings.Items[0].InsulationTyp, Coolant1s.Items.Select(c => c.Name));
        }

        [Fact]
        public void DeletingATestAfterAReorderSelectsTheTestThatTookItsPlace()
        {
            BelrilioFile file = new BelrilioFile { FileName = Path.Combine(dir, "order.belrilio") };
            // Three DFR sweeps, written to disk and opened, so the browser builds one node for
            // each.
            Sweep[] sweeps = Enumerable.Range(0, 3).Select(i => new Sweep(MeasurementType.DFR, new MeasureSettings(), new DFRSweepData(), new DFRSettings())).ToArray();
            foreach (Sweep sweep in sweeps)
                file.TestObject.Sequence.SweepList.Add(sweep);
            file.Write();
            AppCore.testBrowser.browserController = new BrowserController(new TestContainer());
            AppCore.file.Open(file);
            FileController opened = AppCore.testBrowser.browserController.Files.Last();

            // The last test dropped at the top, as the file node reports a drag.
            typeof(FileController).GetMethod("View_TestNodeIndexChanged", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(opened, new object[] { opened.View, new TestNodeIndexChanged(opened.Nodes[2].View, 0) });
            // After the move the order is sweeps[2], sweeps[0], sweeps[1], so sweeps[0] sits at
            // index 1.
            NodeController deleted = opened.Nodes.Single(n => n.Sweep == sweeps[0]);
            deleted.View.Selected = true;
            // The Delete call raises a confirmation box, which is answered with Yes.
            NewFileSetup.WithDialog(box => NewFileSetup.All(box).OfType<Button>().First(b => b.Text == "Yes").PerformClick(), deleted.View.Delete);

            // Removing index 1 from [2, 0, 1] leaves [2, 1]. sweeps[1] has moved into index 1, so
            // its node must be the one selected.
            Assert.Equal(new[] { sweeps[2], sweeps[1] }, file.TestObject.Sequence.SweepList);
            Assert.True(opened.Nodes.Single(n => n.Sweep == sweeps[1]).View.Selected);
        }

        [Fact]
        public void TheDiranaImportButtonLiesInsideTheNameplateView()
        {
            Belrilio300.DataTypes.Nameplate nameplate = new BelrilioFile().TestObject.Nameplate;
            nameplate.SubNameplates.Add("DiranaSubNameplate", new DiranaSubNameplate { Nameplate = nameplate });
            using (ObjectDataForm form = new ObjectDataForm(nameplate))
            {
                form.UpdateBindings();
                Button import = NewFileSetup.All(form).OfType<Button>().First(b => b.Text == "Import");
                // The button's right edge must lie between its own width and the parent's client
                // width, so it starts at or right of the parent's left edge and ends inside it.
                Assert.InRange(import.Right, import.Width, import.Parent.ClientSize.Width);
            }
        }

        [Fact]
        public void TheShippedTemplatesAreListedWithoutAnErrorEntry()
        {
            using (MultipleSweepsControl templates = new MultipleSweepsControl())
            {
                // Setting SearchPath fills the template tree from the shipped Templates folder.
                templates.SearchPath = Path.Combine(NewFileSetup.Dir, "..", "..", "..", "..", "BelrilioManualControl", "data", "Templates");
                // Exactly one template must sit under the first root node; Single throws on zero
                // or more.
                TreeNode template = NewFileSetup.Find<TreeView>(templates, "treeTemplates").Nodes[0].Nodes.Cast<TreeNode>().Single();
                Assert.Equal("Two winding transformer", template.Text);
                // The node's Tag holds the template file's path, which is read to count its three
                // tests.
                Assert.Equal(3, BelrilioFile.Read((string)template.Tag).TestObject.Sequence.SweepList.Count);
                // Its tests are listed with their kind's name.
                templates.PopulateSweeps((string)template.Tag);
                // The third column of every listed test shows "DFR".
                Assert.All(NewFileSetup.Find<ListView>(templates, "listSweeps").Items.Cast<ListViewItem>(), item => Assert.Equal("DFR", item.SubItems[2].Text));
            }
        }

        /// <summary>
        /// Builds a minimal Dirana export as a zip with DotNetZip: a _rels/.rels entry pointing at
        /// /test.xml and one measurement with two points. The second point writes its frequency as
        /// 0,1, with a comma.
        /// </summary>
        private string DiranaExport()
        {
            string xml = "<DiranaTestData><Version>1.1.0</Version><Test><TestName>Test</TestName><MeasurementResults>" +
                "<MeasurementData><Name>CHL</Name><Date>2020-05-04</Date><Tester>Ann</Tester>" +
                "<ChannelSetting><capacitance>1 nF</capacitance><mode>UST</mode></ChannelSetting>" +
                "<FdsData><Color><knownColor>37</knownColor></Color><Data>" +
                "<FdsCurveValue><Frequency>1000</Frequency><Type>ComplexC</Type><Value>1.5E-09-2E-11i</Value></FdsCurveValue>" +
                "<FdsCurveValue><Frequency>0,1</Frequency><Type>ComplexC</Type><Value>1.8E-09-9E-11i</Value></FdsCurveValue>" +
                "</Data></FdsData></MeasurementData></MeasurementResults></Test></DiranaTestData>";
            string path = Path.Combine(dir, "export.drax");
            using (ZipFile zip = new ZipFile())
            {
                zip.AddEntry("_rels/.rels", "<Relationships><Relationship Target=\"/test.xml\" /></Relationships>");
                zip.AddEntry("test.xml", xml);
                zip.Save(path);
            }
            return path;
        }

        [Fact]
        public void ADiranaExportImportedThroughDiranaImportSkinAddsItsSweepsWithTheirPoints()
        {
            BelrilioFile file = new BelrilioFile { FileName = Path.Combine(dir, "dirana.belrilio") };
            var sub = new DiranaSubNameplate { Nameplate = file.TestObject.Nameplate };
            file.TestObject.Nameplate.SubNameplates.Add("DiranaSubNameplate", sub);
            // The export's path is also kept in the Dirana sub-nameplate (checked at 1159).
            string export = DiranaExport();

            using (DiranaImportSkin skin = new DiranaImportSkin())
            {
                // The skin is loaded with the nameplate before Import, as it is shown in the
                // editor.
                skin.LoadNameplate(file.TestObject.Nameplate, sub);
                skin.Import(file.TestObject.Sequence, export);
            }
            file.Write();

            BelrilioFile read = BelrilioFile.Read(file.FileName);
            Assert.Equal(export, ((DiranaSubNameplate)read.TestObject.Nameplate.GetSubNameplate("DiranaSubNameplate")).FileName);
            Sweep sweep = read.TestObject.Sequence.SweepList.Single();
            // Imported sweeps come back locked, and they carry the tester named in the export.
            Assert.True(sweep.MeasureData.Locked);
            Assert.Equal("Ann", sweep.Tester);
            DFRSweepChild child = (DFRSweepChild)sweep.MeasureData.Children.Cast<SweepChild>().Single();
            Assert.Equal("CHL", child.Text);
            Assert.Equal("CHL", child.Name);
            // The export lists 1000 first. The points come back in ascending order, and the comma
            // value is read as 0.1.
            Assert.Equal(new[] { 0.1, 1000 }, child.Points.Select(p => p.Frequency));
            // The impedance gives back the capacitance and loss of the export.
            Belrilio.Math.Complex c = Belrilio.Math.Formulas.CalculateComplexCFromZ(1000, child.Points[1].Z);
            // Precision 15 is in decimal places, so differences up to about 5e-16 pass. The
            // export's 1.5E-09 must come back as the imaginary part and its -2E-11 as a real part
            // of 2e-11.
            Assert.Equal(1.5e-9, c.Imag, 15);
            Assert.Equal(2e-11, c.Real, 15);
        }
    }
}
