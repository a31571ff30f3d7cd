/*
 * Fills a report generator with named text parameters and a hook-up picture taken from one sweep
 * and its test sequence, and lets the user pick, create, edit, fill or delete Word templates in a
 * template folder. The constructor finds the folder, initialises the generator, clears its lists
 * and runs every export step once. After that, the button handlers only pass a template path to
 * the same generator, so every report uses the data gathered when the dialog opened. Table data
 * goes out twice: as per-row keys with a running 1-based index, and as one newline-joined string
 * per column. The generator is uninitialised when the form closes.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using Belrilio.Controls;
using Belrilio300.DataTypes;
using Jalrera.Settings;
namespace Belrilio.ManualControl
{
    class ReportDialog : Form
    {
        /// <summary>
        /// One generator per dialog. The constructor loads it with parameters, the Modify, Generate
        /// and New handlers use it, and ReportDialog_FormClosed uninitialises it.
        /// </summary>
        ReportGenerator.Generator generator = new ReportGenerator.Generator();

        /// <summary>
        /// Folder that holds the templates. It is set in the constructor and replaced by Browse.
        /// Populate lists it, and every button that builds a path combines it with an item's text
        /// plus ".doc".
        /// </summary>
        private String mReportPath;

        /// <summary>
        /// The order matters: the generator must be initialised and its lists cleared before any
        /// export adds parameters, and the list must be populated before the button state is set
        /// from the selection.
        /// </summary>
        public ReportDialog(Sweep sweep, ControlSkins.IControlSkin skin)
        {
            InitializeComponent();
            Translate.TranslateControls(this);

            //Assign the report template path
            String myDocPath = Helpers.GetMyDocumentsPath();
            // The language setting defaults to "en" and picks the language subfolder of the
            // default template path.
            String selLanguage = SettingsManager.UserSettings.Get("Localization", "Language", "en");
            // A saved "Report/directory" setting wins over the default. Without one, and with
            // language "en", the path becomes <MyDocuments>\ReportTemplates\en.
            mReportPath = SettingsManager.UserSettings.Get("Report", "directory", Path.Combine(myDocPath, "ReportTemplates", selLanguage));

            // When the chosen folder is missing, the language subfolder is dropped rather than
            // created. The parent ReportTemplates folder is created instead; CreateDirectory does
            // nothing if it already exists.
            if (Directory.Exists(mReportPath) == false)
            {
                mReportPath = Path.Combine(myDocPath, "ReportTemplates");

                try
                {
                    Directory.CreateDirectory(mReportPath);
                }
                catch (Exception e)
                {
                    // Returning here skips generator initialisation, every export, the template
                    // list and the saved placement, so the form opens with an empty list.
                    MessageBox.Show(e.Message, "Error");
                    return;
                }
            }

            //Load the report dll
            if (generator.Ininitialize() == false)
            {
                // Leaving at this point also skips the exports and Populate, so no template is
                // listed.
                MessageBox.Show(Translate.T("Report did not initialise correctly.\nPlease reinstall your BELRILIO software."), Translate.T("File load error"));
                return;
            }

            //Allow the generator to report errors / warnings
            generator.SetDebugMode(true);

            //Clear all grid information from the generator
            generator.ClearLists();

            //Nameplate Parameters export
            ExportNameplateParameters(sweep.Sequence.TestObject.Nameplate);

            //Selected Sweep Parameters export
            ExportSelectedSweepParameters(sweep, skin);

            //Bushing Sweep Parameters export
            ExportBushingSweepParameters(sweep.Sequence);

            //DFR parameters export
            ExportDFRSweepParameters(sweep.Sequence);

            //DF (Control)
            ExportDFPFSweepParameters(sweep.Sequence,false);

            //DF (Excitation)
            ExportDFPFSweepParameters(sweep.Sequence,true);

            //Populate list of files
            Populate();
            // Called directly with null arguments, which the handler ignores. Populate has just
            // cleared the list, so nothing is selected and Delete, Modify and Generate start
            // disabled.
            listView1_SelectedIndexChanged(null, EventArgs.Empty);

            //Get previous placement from previous instance of dialog
            SettingsManager.AutoSaveLoadPlacement("ReportDialog", this);
        }

        /// <summary>
        /// Maps null and empty strings to "" and returns any other text unchanged. The catch also
        /// yields "" if anything in the check throws.
        /// </summary>
        private String SafeText(String text)
        {
            try
            {
                if (String.IsNullOrEmpty(text))
                    return "";
                return text;
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Exports the nameplate data to the Report Generator through its AddParameter method.
        /// </summary>
        /// <param name="nameplate">The nameplate of the test object to export.</param>
        private void ExportNameplateParameters(Belrilio300.DataTypes.Nameplate nameplate)
        {
            // General fields and notes come from the top-level nameplate. NotesRtf carries the
            // stored notes text as is, while NotesTxt passes it through Helpers.ConvertToText.
            generator.AddParameter("Nameplate.General.Company", SafeText(nameplate.Company));
            generator.AddParameter("Nameplate.General.Division", SafeText(nameplate.Division));
            generator.AddParameter("Nameplate.General.Location", SafeText(nameplate.Location));
            generator.AddParameter("Nameplate.Notes.NotesRtf", SafeText(nameplate.Notes));
            generator.AddParameter("Nameplate.Notes.NotesTxt", Helpers.ConvertToText(nameplate.Notes));

            // These hold the common fields that are written under the Nameplate.Moisture keys
            // after the loop. Each starts as "", so a key is still written with an empty value
            // when no matching sub-nameplate exists.
            String Manufacturer = "";
            String Year = "";
            String Serial = "";
            String Voltage = "";
            String VectorGroup = "";
            String Mva = "";
            String Type = "";
            String Cooling = "";
            String CoolingClass = "";
            String CoreType = "";
            String Designation = "";
            String Freqency = "";
            String Material = "";

            // Sub-nameplates are visited in dictionary order, and each matching one overwrites the
            // common fields, so the last InstrumentTransformer or Transformer visited supplies the
            // final values.
            foreach (var pair in nameplate.SubNameplates)
            {
                var subNameplate = pair.Value;

                System.Type skinType;
                // Only sub-nameplates whose key has a registered skin type are exported; any other
                // is skipped entirely, common fields included.
                if (AppCore.application.SubNameplateSkins.TryGetValue(pair.Key, out skinType))
                {
                    // A new skin instance is created per sub-nameplate. Its ExportNameplate yields
                    // pairs whose first item is the parameter key and whose second is the value.
                    var skinInstance = Activator.CreateInstance(skinType) as Nameplate.SubNameplateSkins.ISubNameplateSkin;

                    //Use the skins ExportNameplate method to export the actual data
                    foreach (var nameplateArr in skinInstance.ExportNameplate(subNameplate))
                        generator.AddParameter(nameplateArr.Item1, nameplateArr.Item2);

                    //Allow user to include these common parameters in the report template
                    if (subNameplate is Belrilio300.DataTypes.InstrumentTransformer)
                    {
                        // InstrumentTransformer is tested before Transformer, so an object
                        // matching both takes this branch. This branch leaves VectorGroup and Mva
                        // untouched, so they keep any values set by an earlier Transformer
                        // sub-nameplate.
                        var iTrans = subNameplate as Belrilio300.DataTypes.InstrumentTransformer;

                        Manufacturer = SafeText(iTrans.Manufacturer);
                        Year = SafeText(iTrans.Year);
                        Serial = SafeText(iTrans.Serial);
                        Voltage = SafeText(iTrans.Voltage);
                        Type = SafeText(iTrans.Type);

                        // Cooling and Material are objects whose Name is exported; a null object
                        // gives "".
                        if (iTrans.Cooling != null)
                            Cooling = SafeText(iTrans.Cooling.Name);
                        else
                            Cooling = "";

                        CoolingClass = SafeText(iTrans.CoolingClass);
                        // Core type is cleared for instrument transformers, so a value from an
                        // earlier Transformer does not carry over.
                        CoreType = "";
                        Designation = SafeText(iTrans.Designation);
                        Freqency = SafeText(iTrans.Frequency);

                        if (iTrans.Material != null)
                            Material = SafeText(iTrans.Material.Name);
                        else
                            Material = "";
                    }
                    else if (subNameplate is Belrilio300.DataTypes.Transformer)
                    {
                        var trans = subNameplate as Belrilio300.DataTypes.Transformer;

                        Manufacturer = SafeText(trans.Manufacturer);
                        Year = SafeText(trans.Year);
                        Serial = SafeText(trans.Serial);
                        Voltage = SafeText(trans.Voltage);
                        // Only this branch fills VectorGroup, Mva and CoreType.
                        VectorGroup = SafeText(trans.VectorGroup);
                        Mva = SafeText(trans.MVA);
                        Type = SafeText(trans.Type);

                        if (trans.Cooling != null)
                            Cooling = SafeText(trans.Cooling.Name);
                        else
                            Cooling = "";

                        CoolingClass = SafeText(trans.CoolingClass);

                        if (trans.CoreType != null)
                            CoreType = SafeText(trans.CoreType.Name);
                        else
                            CoreType = "";

                        Designation = SafeText(trans.Designation);
                        Freqency = SafeText(trans.Frequency);

                        if (trans.Material != null)
                            Material = SafeText(trans.Material.Name);
                        else
                            Material = "";
                    }
                }
            }

            generator.AddParameter("Nameplate.Moisture.Manufacturer", Manufacturer);
            generator.AddParameter("Nameplate.Moisture.Year", Year);
            generator.AddParameter("Nameplate.Moisture.Serial", Serial);
            generator.AddParameter("Nameplate.Moisture.Voltage", Voltage);
            generator.AddParameter("Nameplate.Moisture.VectorGroup", VectorGroup);
            generator.AddParameter("Nameplate.Moisture.MVA", Mva);
            generator.AddParameter("Nameplate.Moisture.Type", Type);
            // Cooling, core type and material names pass through Translate.T on output. The other
            // common fields go out as entered.
            generator.AddParameter("Nameplate.Moisture.CoolingName", Translate.T(Cooling));
            generator.AddParameter("Nameplate.Moisture.CoolingClass", CoolingClass);
            generator.AddParameter("Nameplate.Moisture.CoreType", Translate.T(CoreType));
            generator.AddParameter("Nameplate.Moisture.Designation", Designation);
            generator.AddParameter("Nameplate.Moisture.Frequency", Freqency);
            generator.AddParameter("Nameplate.Moisture.Material", Translate.T(Material));
        }

        /// <summary>
        /// Exports the data from the selected sweep to the report generator.
        /// </summary>
        /// <param name="sweep">The sweep to export data from.</param>
        private void ExportSelectedSweepParameters(Sweep sweep,ControlSkins.IControlSkin skin)
        {
            // Exports the measurement object type, date, test conditions, application settings and
            // hook-up data for the one sweep the dialog was opened with. It then lets the control
            // skin add its own fields to the same generator.
            var sequence = sweep.Sequence;

            //Measurement object
            var measureObj = MeasurementObject.ObjectFromId(sweep.ObjectTypeId);
            // An unknown object type id yields null, and the type key is then not added.
            if (measureObj != null)
            {
                generator.AddParameter("SelectedSweep.MeasurementObject.Type", AppCore.application.GetObjectTypeFriendlyName(measureObj.Type));
            }

            //Measurement Date
            generator.AddParameter("SelectedSweep.Measurement.Date", sweep.DateTime.ToShortDateString());

            //Test Conditions
            generator.AddParameter("SelectedSweep.TestConditions.Tester", sequence.TestConditions.Tester);
            generator.AddParameter("SelectedSweep.TestConditions.Weather", sequence.TestConditions.Weather);        
            // Each temperature appears three ways. The plain key uses the configured screen unit,
            // the C key the stored value, and the F key ConvertCtoF of the stored value, so the
            // stored value is treated as Celsius. A NaN reading gives "" for all three.
            generator.AddParameter("SelectedSweep.TestConditions.AirTemp", Math.Number.CheckIfNaN(sequence.TestConditions.AirTemp) ? "" : Settings.Settings.StorageToScreenTemperature(sequence.TestConditions.AirTemp).ToString());
            generator.AddParameter("SelectedSweep.TestConditions.AirTempC", Math.Number.CheckIfNaN(sequence.TestConditions.AirTemp) ? "" : sequence.TestConditions.AirTemp.ToString());
            generator.AddParameter("SelectedSweep.TestConditions.AirTempF", Math.Number.CheckIfNaN(sequence.TestConditions.AirTemp) ? "" : Helpers.ConvertCtoF(sequence.TestConditions.AirTemp).ToString());            
            generator.AddParameter("SelectedSweep.TestConditions.TopOilTemp", Math.Number.CheckIfNaN(sequence.TestConditions.TopOilTemp) ? "" : Settings.Settings.StorageToScreenTemperature(sequence.TestConditions.TopOilTemp).ToString());
            generator.AddParameter("SelectedSweep.TestConditions.TopOilTempC", Math.Number.CheckIfNaN(sequence.TestConditions.TopOilTemp) ? "" : sequence.TestConditions.TopOilTemp.ToString());
            generator.AddParameter("SelectedSweep.TestConditions.TopOilTempF", Math.Number.CheckIfNaN(sequence.TestConditions.TopOilTemp) ? "" : Helpers.ConvertCtoF(sequence.TestConditions.TopOilTemp).ToString());   
            // Relative humidity is exported raw, with "" for NaN.
            generator.AddParameter("SelectedSweep.TestConditions.RH", Math.Number.CheckIfNaN(sequence.TestConditions.RH) ? "" : sequence.TestConditions.RH.ToString());           
            generator.AddParameter("ApplicationSettings.BushingStandard", Translate.T(Settings.Settings.BushingStandard));
            generator.AddParameter("ApplicationSettings.NetFreq", Settings.Settings.NetFreq.ToString());
            generator.AddParameter("ApplicationSettings.TempUnit", Translate.T(Settings.Settings.TempUnit));
            generator.AddParameter("ApplicationSettings.TanDPFSel", Translate.T(Settings.Settings.TanDPFSel));
            generator.AddParameter("ApplicationSettings.TanDPFAnalysisSel", Translate.T(Settings.Settings.TanDPFAnalysisSel));

            //Hook Up Data
            var measureObject = MeasurementObject.ObjectFromId(sweep.ObjectTypeId);
            // Hook-up keys need both a known measurement object and a test mode matching the
            // sweep's TestModeId; otherwise none of them is added.
            if (measureObject != null)
            {
                generator.AddParameter("SelectedSweep.Hook-Up.Object", measureObject.Name);
                var testMode = measureObject.GetTestMode(sweep.Settings.TestModeId);
                if (testMode != null)
                {
                    generator.AddParameter("SelectedSweep.Hook-Up.Label", testMode.name);
                    generator.AddParameter("SelectedSweep.Hook-Up.Config", MeasureSettings.ConfigToNiceString(testMode.config));

                    // The callback receives a Graphics and a target size and draws the whole
                    // test-mode picture stretched into that rectangle. The index argument is not
                    // used.
                    generator.AddPicture("SelectedSweep.Hook-up.Picture", 887, (graphics, width, height, index) =>
                    {
                        graphics.DrawImage(testMode.picture, new Rectangle(0, 0, width, height), new Rectangle(0, 0, testMode.picture.Width, testMode.picture.Height), GraphicsUnit.Pixel);
                        return;
                    });
                }
            }

            //Export skin specific fields
            skin.ExportReport(generator);
        }

        /// <summary>
        /// Exports nameplate and DFR values for every DFR child of every sweep whose measurement
        /// object type is "Bushings" or "Bushing". Each child gets keys under Bushings.Bushing{n}
        /// and adds one row to each column string. The column strings are published under
        /// Bushings.Bushings.* at the end, even when empty.
        /// </summary>
        private void ExportBushingSweepParameters(Sequence sequence)
        {
            // A 1-based row index shared across all bushing sweeps. It rises once per child, not
            // once per sweep.
            int iBushingCount = 1;
            String GString = "";
            String LineFreqFactor = "";
            String LineFreqCap = "";
            String FrequencyLine = "";
            String C1 = "";
            String C2 = "";
            String C = "";
            String CatalogNo = "";
            String Class = "";
            String CoolingName = "";
            String InsulationName = "";
            String GeometryName = "";
            String KV = "";
            String Manufacturer = "";
            String MaterialName = "";
            String Name = "";
            String PF1 = "";
            String PF2 = "";
            String PF = "";
            String Serial = "";
            String Type = "";
            String Year = "";

            foreach (Sweep sweep in sequence.SweepList)
            {
                var measureObject = MeasurementObject.ObjectFromId(sweep.ObjectTypeId);
                if (measureObject != null)
                {
                    // Both the plural and singular type strings count as a bushing sweep.
                    if ((measureObject.Type == "Bushings") || (measureObject.Type == "Bushing"))
                    {
                        var bushingGen = sweep.GetGeneric("Bushing") as BushingSweepGeneric;
                        // The sweep's "Bushing" generic gives the id used to find the bushing in
                        // the test object's Bushings sub-nameplate; that bushing's nameplate
                        // fields are exported for every child of this sweep.
                        var bushing = (sequence.TestObject.Nameplate.GetSubNameplate("Bushings") as Bushings).GetBushing(bushingGen.BushingId);
                        var testMode = measureObject.GetTestMode(sweep.Settings.TestModeId);

                        foreach (var swpChild in sweep.MeasureData.Children)
                        {
                            // The as cast yields null for a child that is not a DFRSweepChild.
                            // ExportDFR then returns at once and g, l, c and f stay "". The
                            // nameplate fields are still exported and the row index still
                            // advances.
                            var dChild = swpChild as DFRSweepChild;
                            {
                                String g = "";
                                String l = "";
                                String c = "";
                                String f = "";
                                ExportDFR(dChild, string.Format("Bushings.Bushing{0}", iBushingCount), ref g, ref l, ref c, ref f);
                                // Every row ends with "\r\n", so the rows of all columns stay
                                // aligned line by line; the trailing break is trimmed after the
                                // loop.
                                GString = GString + g + "\r\n";
                                LineFreqFactor = LineFreqFactor + l + "\r\n";
                                LineFreqCap = LineFreqCap + c + "\r\n";
                                FrequencyLine = FrequencyLine + f + "\r\n";

                                generator.AddParameter(string.Format("Bushings.Bushing{0}.Nameplate.C1", iBushingCount), bushing.C1);
                                C1 = C1 + bushing.C1 + "\r\n";
                                generator.AddParameter(string.Format("Bushings.Bushing{0}.Nameplate.C2", iBushingCount), bushing.C2);
                                C2 = C2 + bushing.C2 + "\r\n";
                                // The test mode id decides which nameplate capacitance appears
                                // under the generic C key: the first listed id uses C1, the second
                                // C2, and any other id gives "-". The PF switch below follows the
                                // same mapping with PF1 and PF2.
                                switch (testMode.id)
                                {
                                    case "dd840683-9c35-4faf-976a-340690741205":
                                        generator.AddParameter(string.Format("Bushings.Bushing{0}.Nameplate.C", iBushingCount), bushing.C1);
                                        C = C + bushing.C1 + "\r\n";
                                        break;
                                    case "c36d117b-7e78-4fc1-8e16-a4f1db541144":
                                        generator.AddParameter(string.Format("Bushings.Bushing{0}.Nameplate.C", iBushingCount), bushing.C2);
                                        C = C + bushing.C2 + "\r\n";
                                        break;
                                    default:
                                        generator.AddParameter(string.Format("Bushings.Bushing{0}.Nameplate.C", iBushingCount), "-");
                                        C = C + "-" + "\r\n";
                                        break;
                                }
                                generator.AddParameter(string.Format("Bushings.Bushing{0}.Nameplate.CatalogNo", iBushingCount), bushing.CatalogNo);
                                CatalogNo = CatalogNo + bushing.CatalogNo + "\r\n";
                                generator.AddParameter(string.Format("Bushings.Bushing{0}.Nameplate.Class", iBushingCount), bushing.Class);
                                Class = Class + bushing.Class + "\r\n";
                                // The indexed key gets the translated cooling name, but the column
                                // string keeps the untranslated name. Insulation, geometry and
                                // material follow the same pattern.
                                generator.AddParameter(string.Format("Bushings.Bushing{0}.Nameplate.Cooling.Name", iBushingCount), Translate.T(bushing.Cooling.Name));
                                CoolingName = CoolingName + bushing.Cooling.Name + "\r\n";
                                generator.AddParameter(string.Format("Bushings.Bushing{0}.Nameplate.Insulation.Name", iBushingCount), Translate.T(bushing.InsulationTyp));
                                InsulationName = InsulationName + bushing.InsulationTyp + "\r\n";
                                generator.AddParameter(string.Format("Bushings.Bushing{0}.Nameplate.Geometry.Name", iBushingCount), Translate.T(bushing.Geometry.Name));
                                GeometryName = GeometryName + bushing.Geometry.Name + "\r\n";
                                generator.AddParameter(string.Format("Bushings.Bushing{0}.Nameplate.KV", iBushingCount), bushing.KV);
                                KV = KV + bushing.KV + "\r\n";
                                generator.AddParameter(string.Format("Bushings.Bushing{0}.Nameplate.Manufacturer", iBushingCount), bushing.Manufacturer);
                                Manufacturer = Manufacturer + bushing.Manufacturer + "\r\n";
                                generator.AddParameter(string.Format("Bushings.Bushing{0}.Nameplate.Material.Name", iBushingCount), Translate.T(bushing.Material.Name));
                                MaterialName = MaterialName + bushing.Material.Name + "\r\n";
                                // A bushing named X measured in a test mode named Y appears as "X
                                // (Y)".
                                var bName = string.Format("{0} ({1})", bushing.Name, testMode.name);
                                generator.AddParameter(string.Format("Bushings.Bushing{0}.Nameplate.Name", iBushingCount), bName);
                                Name = Name + bName + "\r\n";
                                generator.AddParameter(string.Format("Bushings.Bushing{0}.Nameplate.PF1", iBushingCount), bushing.PF1);
                                PF1 = PF1 + bushing.PF1 + "\r\n";
                                generator.AddParameter(string.Format("Bushings.Bushing{0}.Nameplate.PF2", iBushingCount), bushing.PF2);
                                PF2 = PF2 + bushing.PF2 + "\r\n";
                                switch (testMode.id)
                                {
                                    case "dd840683-9c35-4faf-976a-340690741205":
                                        generator.AddParameter(string.Format("Bushings.Bushing{0}.Nameplate.PF", iBushingCount), bushing.PF1);
                                        PF = PF + bushing.PF1 + "\r\n";
                                        break;
                                    case "c36d117b-7e78-4fc1-8e16-a4f1db541144":
                                        generator.AddParameter(string.Format("Bushings.Bushing{0}.Nameplate.PF", iBushingCount), bushing.PF2);
                                        PF = PF + bushing.PF2 + "\r\n";
                                        break;
                                    default:
                                        generator.AddParameter(string.Format("Bushings.Bushing{0}.Nameplate.PF", iBushingCount), "-");
                                        PF = PF + "-" + "\r\n";
                                        break;
                                }
                                generator.AddParameter(string.Format("Bushings.Bushing{0}.Nameplate.Serial", iBushingCount), bushing.Serial);
                                Serial = Serial + bushing.Serial + "\r\n";
                                generator.AddParameter(string.Format("Bushings.Bushing{0}.Nameplate.Type", iBushingCount), bushing.Type);
                                Type = Type + bushing.Type + "\r\n";
                                generator.AddParameter(string.Format("Bushings.Bushing{0}.Nameplate.Year", iBushingCount), bushing.Year);
                                Year = Year + bushing.Year + "\r\n";
                                // The index moves on only after all keys for this row are written,
                                // so the next child gets the next Bushing{n}.
                                iBushingCount++;
                            }
                        }
                    }
                }
            }

            // TrimEnd removes the final row break and any further trailing spaces or empty rows.
            // For example, "10\r\n12\r\n" becomes "10\r\n12", and "10\r\n\r\n" becomes "10".
            char[] charsToTrim = { '\r', '\n',' ' };
            GString = GString.TrimEnd(charsToTrim);
            Name = Name.TrimEnd(charsToTrim);
            LineFreqFactor = LineFreqFactor.TrimEnd(charsToTrim);
            LineFreqCap = LineFreqCap.TrimEnd(charsToTrim);
            FrequencyLine = FrequencyLine.TrimEnd(charsToTrim);
            C1 = C1.TrimEnd(charsToTrim);
            C2 = C2.TrimEnd(charsToTrim);
            C = C.TrimEnd(charsToTrim);
            CatalogNo = CatalogNo.TrimEnd(charsToTrim);
            Class = Class.TrimEnd(charsToTrim);
            CoolingName = CoolingName.TrimEnd(charsToTrim);
            InsulationName = InsulationName.TrimEnd(charsToTrim);
            GeometryName = GeometryName.TrimEnd(charsToTrim);
            KV = KV.TrimEnd(charsToTrim);
            Manufacturer = Manufacturer.TrimEnd(charsToTrim);
            MaterialName = MaterialName.TrimEnd(charsToTrim);
            PF1 = PF1.TrimEnd(charsToTrim);
            PF2 = PF2.TrimEnd(charsToTrim);
            PF = PF.TrimEnd(charsToTrim);
            Serial = Serial.TrimEnd(charsToTrim);
            Type = Type.TrimEnd(charsToTrim);
            Year = Year.TrimEnd(charsToTrim);

            // The Name column key takes GString, which holds the DFR child names, not the composed
            // bushing-and-test-mode names.
            generator.AddParameter("Bushings.Bushings.Name", GString);
            generator.AddParameter("Bushings.Bushings.LineFreqFactor", LineFreqFactor);
            generator.AddParameter("Bushings.Bushings.LineFreqCap", LineFreqCap);
            generator.AddParameter("Bushings.Bushings.FrequencyLine", FrequencyLine);
            generator.AddParameter("Bushings.Bushings.C1", C1);
            generator.AddParameter("Bushings.Bushings.C2", C2);
            generator.AddParameter("Bushings.Bushings.C", C);
            generator.AddParameter("Bushings.Bushings.CatalogNo", CatalogNo);
            generator.AddParameter("Bushings.Bushings.Class", Class);
            generator.AddParameter("Bushings.Bushings.CoolingName", CoolingName);
            generator.AddParameter("Bushings.Bushings.InsulationName", InsulationName);
            generator.AddParameter("Bushings.Bushings.GeometryName", GeometryName);
            generator.AddParameter("Bushings.Bushings.KV", KV);
            generator.AddParameter("Bushings.Bushings.Manufacturer", Manufacturer);
            generator.AddParameter("Bushings.Bushings.MaterialName", MaterialName);
            generator.AddParameter("Bushings.Bushings.PF1", PF1);
            generator.AddParameter("Bushings.Bushings.PF2", PF2);
            generator.AddParameter("Bushings.Bushings.PF", PF);
            generator.AddParameter("Bushings.Bushings.Serial", Serial);
            generator.AddParameter("Bushings.Bushings.Type", Type);
            generator.AddParameter("Bushings.Bushings.Year", Year);
        }

        /// <summary>
        /// Exports every DFR child of every sweep with a known measurement object, bushing sweeps
        /// included, so those children appear under both the DFR and the Bushings keys. Rows are
        /// indexed as DFR.DFR{n} across the whole sequence, and the four column strings are
        /// published under DFR.DFR.*.
        /// </summary>
        private void ExportDFRSweepParameters(Sequence sequence)
        {
            int iDICount = 1;
            String LineFreqFactor = "";
            String LineFreqCap = "";
            String FrequencyLine = "";
            String GString = "";

            // Sweeps whose object type id is unknown are skipped, as are non-DFR children within a
            // sweep.
            foreach (Sweep sweep in sequence.SweepList)
            {
                var measureObject = MeasurementObject.ObjectFromId(sweep.ObjectTypeId);
                if (measureObject != null)
                {
                    foreach (var swpChild in sweep.MeasureData.Children)
                    {
                        if (swpChild is DFRSweepChild)
                        {
                            var dChild = swpChild as DFRSweepChild;
                            if (dChild != null)
                            {
                                // These "-" values stay only if ExportDFR leaves its outputs
                                // unchanged.
                                var gstr = "-";
                                var freqfact = "-";
                                var freqcap = "-";
                                var freq = "-";
                                // The prefix uses the running index, so the second DFR child found
                                // overall writes DFR.DFR2.Name and the other DFR.DFR2 keys.
                                ExportDFR(dChild, string.Format("DFR.DFR{0}", iDICount), ref gstr, ref freqfact, ref freqcap, ref freq);
                                GString = GString + gstr + "\r\n";
                                LineFreqFactor = LineFreqFactor + freqfact + "\r\n";
                                LineFreqCap = LineFreqCap + freqcap + "\r\n";
                                FrequencyLine = FrequencyLine + freq + "\r\n";
                                iDICount++;
                            }
                        }
                    }
                }
            }

            // Same trimming as for bushings: the final "\r\n" and any trailing blank rows are
            // removed before publishing.
            char[] charsToTrim = { '\r', '\n', ' ' };
            GString = GString.TrimEnd(charsToTrim);
            LineFreqFactor = LineFreqFactor.TrimEnd(charsToTrim);
            LineFreqCap = LineFreqCap.TrimEnd(charsToTrim);
            FrequencyLine = FrequencyLine.TrimEnd(charsToTrim);
            generator.AddParameter("DFR.DFR.Name", GString);
            generator.AddParameter("DFR.DFR.LineFreqFactor", LineFreqFactor);
            generator.AddParameter("DFR.DFR.LineFreqCap", LineFreqCap);
            generator.AddParameter("DFR.DFR.FrequencyLine", FrequencyLine);
        }

        /// <summary>
        /// Exports the line frequency values of a DFR sweep child under the given prefix.
        /// </summary>
        /// <param name="dChild"></param>
        /// <param name="sPrefix"></param>
        /// <param name="sName"></param>
        /// <param name="sLineFreqFactor"></param>
        /// <param name="sLineFreqCap"></param>
        /// <param name="sFrequencyLine"></param>
        private void ExportDFR(DFRSweepChild dChild, string sPrefix, ref String sName, ref String sLineFreqFactor, ref String sLineFreqCap, ref String sFrequencyLine)
        {
            // With a null child nothing is written and the ref outputs keep the caller's values.
            if (dChild == null)
                return;
            // The child name goes out both as a key and as the sName output that callers collect
            // into their name columns.
            sName = dChild.Name;
            generator.AddParameter(string.Format("{0}.Name", sPrefix), sName);

            var td = 0d;
            var c = 0d;
            MODSClr.MeasureData maxData = null;
            MODSClr.MeasureData minData = null;
            // Helpers fills minData and maxData with the measured points that bracket the net
            // frequency. If either stays null, no interpolation is possible and both values become
            // "-".
            Helpers.GetAboveAndBelow(dChild, Settings.Settings.NetFreq, ref minData, ref maxData);

            if ((minData != null) && (maxData != null))
            {
                var minTanD = Helpers.GetTDPFValueFor(minData);
                var maxTanD = Helpers.GetTDPFValueFor(maxData);

                // Dissipation factor and the real part of the complex capacitance are each
                // interpolated between the two measured frequencies to the configured net
                // frequency.
                td = Belrilio.Math.LogInterpolate.Interpolate(minData.freq, minTanD, maxData.freq, maxTanD, Settings.Settings.NetFreq);
                c = Belrilio.Math.LogInterpolate.Interpolate(minData.freq, minData.complexc.re, maxData.freq, maxData.complexc.re, Settings.Settings.NetFreq);

                // A NaN result gives "-". Otherwise the ratio is scaled to percent, so 0.00345
                // becomes 0.345, and then formatted with precision argument 3.
                if (Math.Number.CheckIfNaN(td))
                    sLineFreqFactor = "-";
                else
                    sLineFreqFactor = Math.Number.ToString(td * 100, 3);

                // The capacitance is scaled by 1E12 (4.7e-10 becomes 470) and formatted with
                // precision argument 4; a NaN result gives "-".
                if (Math.Number.CheckIfNaN(c))
                    sLineFreqCap = "-";
                else
                    sLineFreqCap = Math.Number.ToString(c * 1E12,4);
            }
            else
            {
                sLineFreqFactor = "-";
                sLineFreqCap = "-";
            }

            // The returned sFrequencyLine comes from the sweep's own measure settings. The
            // FrequencyLine key written below takes the application's net frequency instead.
            sFrequencyLine = dChild.SweepData.Sweep.MeasureSettings.FrequencyLine.ToString();

            generator.AddParameter(string.Format("{0}.LineFreqFactor", sPrefix), sLineFreqFactor);
            generator.AddParameter(string.Format("{0}.LineFreqCap", sPrefix), sLineFreqCap);
            generator.AddParameter(string.Format("{0}.FrequencyLine",sPrefix), Settings.Settings.NetFreq.ToString());
        }

        /// <summary>
        /// Rebuilds the template list from mReportPath. Items show file names without the
        /// extension, which the button handlers append again to rebuild the path.
        /// </summary>
        private void Populate()
        {
            listView1.Items.Clear();

            // Any failure, such as a missing or unreadable folder, is swallowed, leaving the list
            // empty after the Clear.
            try
            {
                // A search pattern with a three-letter extension also matches longer extensions
                // such as .docx, which is why each name is checked again below.
                var fileNames = Directory.GetFiles(mReportPath, "*.doc");

                foreach (var fileName in fileNames)
                {
                    // Only files with exactly the .doc extension can be opened by the buttons.
                    if (!String.Equals(Path.GetExtension(fileName), ".doc", StringComparison.OrdinalIgnoreCase))
                        continue;

                    //Check for hidden word documents
                    var fileInfo = new FileInfo(fileName);
                    // Hidden .doc files are not listed.
                    if (fileInfo.Attributes.HasFlag(FileAttributes.Hidden))
                        continue;

                    //Add entry
                    listView1.Items.Add(Path.GetFileNameWithoutExtension(fileName));
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Exports the DF/PF sweep points of either the control or the excitation test mode.
        /// </summary>
        /// <param name="sequence">The test sequence in question.</param>
        /// <param name="excitation">If true, only TestMode "4a360213-902a-43fb-9d51-9b49831b1a40" is included; otherwise it is excluded.</param>
        private void ExportDFPFSweepParameters(Sequence sequence, Boolean excitation)
        {
            // Exports the PF sweep points as one table. With excitation false the table goes under
            // "DFPF.DFPF"; with true it goes under "DFPF.Excitation". Column strings are published
            // only when at least one row was written.
            String Name = "";
            String No = "";
            String Voltage = "";
            String Frequency = "";
            String Cap = "";
            String Inductance = "";
            String DFPF = "";
            String DF = "";
            String PF = "";
            String Watts = "";
            String Current = "";

            String sTableNameTestMethod = "DFPF.DFPF";
            if (excitation)
            {
                sTableNameTestMethod = "DFPF.Excitation";
            }

            // A row index that runs across all sweeps and rises once per channel of every point
            // group.
            int iGroupCount = 1;
            foreach (Sweep sweep in sequence.SweepList)
            {
                // Only sweeps whose measure data is PFSweepData take part.
                if (sweep.MeasureData is PFSweepData)
                {
                    // Only the first child of the data processor is read, and its Points are the
                    // point groups.
                    var swp = sweep.MeasureData.DataProcessor.Children[0] as PFSweepChild;
                    var pointGroups = swp.Points;

                    // With excitation false, the sweep is taken when its test mode id differs from
                    // the listed id (true != false). With excitation true, it is taken only when
                    // the id matches (false != true).
                    if ((sweep.Settings.TestModeId.CompareTo("4a360213-902a-43fb-9d51-9b49831b1a40") != 0) != excitation)
                    {
                        // Point numbers restart at 1 for each sweep. For two sweeps with one
                        // two-channel group each, the keys run 1 to 4 and the No column reads 1,
                        // 2, 1, 2.
                        int PointNo = 1;
                        foreach (var pointGroup in pointGroups)
                        {
                            // Channels are numbered from 1 up to and including
                            // pointGroup.Channels, and each channel becomes one row.
                            for (int chIndex = 1; chIndex <= pointGroup.Channels; chIndex++)
                            {
                                var point = pointGroup.Calculate(chIndex);

                                generator.AddParameter(string.Format(sTableNameTestMethod + "{0}.Name", iGroupCount), swp.Name);
                                Name = Name + swp.Name + "\r\n";

                                generator.AddParameter(string.Format(sTableNameTestMethod + "{0}.No", iGroupCount), PointNo.ToString());
                                No = No + PointNo.ToString() + "\r\n";

                                // The voltage is divided by √2, the sine peak-to-RMS factor;
                                // 14142.1 becomes 10000.
                                var voltStr = Math.Number.ToString(point.Voltage / System.Math.Sqrt(2), 4);
                                generator.AddParameter(string.Format(sTableNameTestMethod + "{0}.Voltage", iGroupCount), voltStr);
                                Voltage = Voltage + voltStr + "\r\n";

                                var freqStr = point.Frequency.ToString();
                                generator.AddParameter(string.Format(sTableNameTestMethod + "{0}.Frequency", iGroupCount), freqStr);
                                Frequency = Frequency + freqStr + "\r\n";

                                // Capacitance is scaled by 1e12. Above 1000 after scaling it uses
                                // precision argument 4 (2.2e-9 gives 2200); from 0 up to 1000 it
                                // uses 6 (3.3e-10 gives 330); a negative value gives "---".
                                var capStr = "---";
                                if ((point.Capacitance * 1e12) > 1000)
                                    capStr = Math.Number.ToString(point.Capacitance * 1E12, 4);
                                else if (point.Capacitance >= 0)
                                    capStr = Math.Number.ToString(point.Capacitance * 1E12, 6);
                                generator.AddParameter(string.Format(sTableNameTestMethod + "{0}.Cap", iGroupCount), capStr);
                                Cap = Cap + capStr + "\r\n";

                                // Inductance is shown only when capacitance is zero or negative,
                                // so a zero capacitance fills both columns.
                                var indStr = point.Capacitance > 0 ? "---" : Math.Number.ToString(point.Inductance, 6);
                                generator.AddParameter(string.Format(sTableNameTestMethod + "{0}.Inductance", iGroupCount), indStr);
                                Inductance = Inductance + indStr + "\r\n";

                                // DF and PF are both always exported as percent; the DFPF column
                                // below picks one of them by setting.
                                var dfStr = Math.Number.ToString(point.DF * 100, 4);
                                generator.AddParameter(string.Format(sTableNameTestMethod + "{0}.DF", iGroupCount), dfStr);
                                DF = DF + dfStr + "\r\n";

                                var pfStr = Math.Number.ToString(point.PF * 100, 4);
                                generator.AddParameter(string.Format(sTableNameTestMethod + "{0}.PF", iGroupCount), pfStr);
                                PF = PF + pfStr + "\r\n";

                                var dfpfStr = "---";
                                // "%DF" and "%TD" select the DF value, "%PF" selects the PF value,
                                // and any other setting gives "---".
                                switch (Settings.Settings.TanDPFSel)
                                {
                                    case "%DF":
                                    case "%TD":
                                        dfpfStr = Math.Number.ToString(point.DF * 100, 4);
                                        break;
                                    case "%PF":
                                        dfpfStr = Math.Number.ToString(point.PF * 100, 4);
                                        break;
                                    default:
                                        dfpfStr = "---";
                                        break;
                                }
                                generator.AddParameter(string.Format(sTableNameTestMethod + "{0}.DFPF", iGroupCount), dfpfStr);
                                DFPF = DFPF + dfpfStr + "\r\n";

                                // Watts and current are multiplied by 1000, and the current is
                                // also divided by √2 like the voltage.
                                var wattsStr = Math.Number.ToString(point.Watts * 1000, 4);
                                generator.AddParameter(string.Format(sTableNameTestMethod + "{0}.Watts", iGroupCount), wattsStr);
                                Watts = Watts + wattsStr + "\r\n";

                                var crntStr = Math.Number.ToString((point.Current * 1000) / System.Math.Sqrt(2), 4);
                                generator.AddParameter(string.Format(sTableNameTestMethod + "{0}.Current", iGroupCount), crntStr);
                                Current = Current + crntStr + "\r\n";

                                iGroupCount++;
                                PointNo++;
                            }
                        }
                    }
                }
            }
            // If no row was exported, this call writes none of the table's column keys.
            if (iGroupCount > 1)
            {

                char[] charsToTrim = { '\r', '\n', ' ' };
                Name = Name.TrimEnd(charsToTrim);
                No = No.TrimEnd(charsToTrim);
                Voltage = Voltage.TrimEnd(charsToTrim);
                Frequency = Frequency.TrimEnd(charsToTrim);
                Cap = Cap.TrimEnd(charsToTrim);
                Inductance = Inductance.TrimEnd(charsToTrim);
                DFPF = DFPF.TrimEnd(charsToTrim);
                DF = DF.TrimEnd(charsToTrim);
                PF = PF.TrimEnd(charsToTrim);
                Watts = Watts.TrimEnd(charsToTrim);
                Current = Current.TrimEnd(charsToTrim);

                generator.AddParameter(sTableNameTestMethod + ".Name", Name);
                generator.AddParameter(sTableNameTestMethod + ".No", No);
                generator.AddParameter(sTableNameTestMethod + ".Voltage", Voltage);
                generator.AddParameter(sTableNameTestMethod + ".Frequency", Frequency);
                generator.AddParameter(sTableNameTestMethod + ".Cap", Cap);
                generator.AddParameter(sTableNameTestMethod + ".Inductance", Inductance);
                generator.AddParameter(sTableNameTestMethod + ".DFPF", DFPF);
                generator.AddParameter(sTableNameTestMethod + ".DF", DF);
                generator.AddParameter(sTableNameTestMethod + ".PF", PF);
                generator.AddParameter(sTableNameTestMethod + ".Watts", Watts);
                generator.AddParameter(sTableNameTestMethod + ".Current", Current);
            }
        }

        /// <summary>
        /// Pairs with the Ininitialize call in the constructor. It runs on every close, including
        /// after an early return from the constructor.
        /// </summary>
        private void ReportDialog_FormClosed(object sender, FormClosedEventArgs e)
        {
            generator.Uninitialize();
        }

        private void belrilioButtonClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void belrilioButtonModify_Click(object sender, EventArgs e)
        {
            if (listView1.SelectedItems.Count == 0)
                return;

            // Each Word-dependent action checks for Word first and shows a message instead of
            // acting.
            if (generator.HaveWord() == false)
            {
                MessageBox.Show(Translate.T("You need to have MS Word installed\nto be able to do this."), Translate.T("No MS Word"), MessageBoxButtons.OK);
                return;
            }

            // The item text lacks the extension, so ".doc" is appended to rebuild the file name,
            // and the full path goes through Helpers.GetShortPathName before reaching the
            // generator.
            var path = Helpers.GetShortPathName(Path.Combine(mReportPath, listView1.SelectedItems[0].Text + ".doc"));

            // Focus returns to this form after the generator call.
            generator.DesignReport(path);
            this.Focus();
        }

        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // All three actions need exactly one selected template; with none or several, their
            // buttons are disabled.
            btnDelete.Enabled = (listView1.SelectedItems.Count == 1);
            btnModify.Enabled = (listView1.SelectedItems.Count == 1);
            btnGenerate.Enabled = (listView1.SelectedItems.Count == 1);
        }

        private void btnGenerate_Click(object sender, EventArgs e)
        {
            // The handlers check for an empty selection themselves and then use the first selected
            // item.
            if (listView1.SelectedItems.Count == 0)
                return;

            if (generator.HaveWord() == false)
            {
                MessageBox.Show(Translate.T("You need to have MS Word installed\nto be able to do this."), Translate.T("No MS Word"), MessageBoxButtons.OK);
                return;
            }

            var path = Helpers.GetShortPathName(Path.Combine(mReportPath, listView1.SelectedItems[0].Text + ".doc"));

            generator.GenerateReport(path);
            this.Focus();
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            if (generator.HaveWord() == false)
            {
                MessageBox.Show(Translate.T("You need to have MS Word installed\nto be able to do this."), Translate.T("No MS Word"), MessageBoxButtons.OK);
                return;
            }

            // The base name is translated. If "New Report Template.doc" exists, " (1).doc" is
            // tried, then " (2).doc", and so on until a free name is found.
            var scratchPath = Path.Combine(mReportPath, Translate.T("New Report Template"));
            var path = scratchPath + ".doc";
            var index = 1;
            while (File.Exists(path))
            {
                path = scratchPath + " (" + index.ToString() + ").doc";
                index++;
            }
            generator.DesignNewReport(path);
            this.Focus();

            // The list is reread so a file created by the generator appears. Its item is then
            // selected by name; if no item matches, nothing ends up selected.
            Populate();

            listView1.SelectedItems.Clear();

            foreach (ListViewItem item in listView1.Items)
            {
                if (item.Text == Path.GetFileNameWithoutExtension(path))
                {
                    item.Selected = true;
                    break;
                }
            }
        }

        private void belrilioButtonBrowse_Click(object sender, EventArgs e)
        {
            //Get folder browser
            var dialog = new FolderBrowserDialog();
            dialog.Description = Translate.T("Select folder for report templates");

            //Set starting path
            if (String.IsNullOrEmpty(mReportPath))
            {
                // With no current folder, the browser starts in the Personal folder.
                var startPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                dialog.SelectedPath = startPath;
            }
            else
            {
                dialog.SelectedPath = mReportPath;
            }

            //Show dialog
            if (dialog.ShowDialog() != DialogResult.OK)
                return;

            //Assign path and populate
            mReportPath = dialog.SelectedPath;
            // The list is refreshed before the choice is saved. The saved "Report/directory" value
            // is what the constructor reads next time, falling back to the default folder if it no
            // longer exists.
            Populate();
            SettingsManager.UserSettings.Set("Report", "directory", mReportPath);
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (listView1.SelectedItems.Count == 0)
                return;

            // The template name is passed as a format argument to the translated question;
            // anything but Yes cancels.
            if (MessageBox.Show(this, Translate.T("Are you sure you want to delete {0}?", listView1.SelectedItems[0].Text), Translate.T("Delete Template"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;

            // The path is rebuilt from the item text plus ".doc", and the list is refreshed
            // afterwards.
            File.Delete(Path.Combine(mReportPath, listView1.SelectedItems[0].Text + ".doc"));

            Populate();
        }

        protected override void Dispose(bool disposing)
        {
            // Standard form disposal. The components container disposes what was created with it,
            // here the two BelrilioSquare panels, before the base form is disposed.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer-created controls: a template list with a Browse button on the left, and the
        /// New, Delete, Modify, Generate and Close buttons on the right.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private BelrilioSquare belrilioSquare1;
        private BelrilioSquare belrilioSquare2;
        private BelrilioButton btnDelete;
        private BelrilioButton btnNew;
        private ListView listView1;
        private ColumnHeader columnHeader1;
        private BelrilioButton btnModify;
        private BelrilioButton btnGenerate;
        private BelrilioButton btnClose;
        private Panel panel1;
        private BelrilioButton belrilioButtonBrowse;

        /// <summary>
        /// Builds the layout. The list has one "Template" column, fills its rounded panel and keeps
        /// its selection visible when focus moves away. The form is centred on its parent, cannot
        /// be minimised or shrunk below 500×310, and wires FormClosed and every button click to the
        /// handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.belrilioSquare1 = new Belrilio.Controls.BelrilioSquare(this.components);
            this.listView1 = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.panel1 = new System.Windows.Forms.Panel();
            this.belrilioButtonBrowse = new Belrilio.Controls.BelrilioButton();
            this.belrilioSquare2 = new Belrilio.Controls.BelrilioSquare(this.components);
            this.btnModify = new Belrilio.Controls.BelrilioButton();
            this.btnGenerate = new Belrilio.Controls.BelrilioButton();
            this.btnClose = new Belrilio.Controls.BelrilioButton();
            this.btnDelete = new Belrilio.Controls.BelrilioButton();
            this.btnNew = new Belrilio.Controls.BelrilioButton();
            this.belrilioSquare1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.belrilioSquare2.SuspendLayout();
            this.SuspendLayout();
            // 
            // belrilioSquare1
            // 
            this.belrilioSquare1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.belrilioSquare1.BackColor = System.Drawing.SystemColors.Window;
            this.belrilioSquare1.BorderColor = System.Drawing.Color.Black;
            this.belrilioSquare1.Controls.Add(this.listView1);
            this.belrilioSquare1.Controls.Add(this.panel1);
            this.belrilioSquare1.Location = new System.Drawing.Point(12, 12);
            this.belrilioSquare1.Name = "belrilioSquare1";
            this.belrilioSquare1.Padding = new System.Windows.Forms.Padding(3);
            this.belrilioSquare1.RoundCorners = Belrilio.Controls.Corners.TopLeft | Belrilio.Controls.Corners.TopRight | Belrilio.Controls.Corners.BottomLeft | Belrilio.Controls.Corners.BottomRight;
            this.belrilioSquare1.Size = new System.Drawing.Size(312, 259);
            this.belrilioSquare1.TabIndex = 0;
            // 
            // listView1
            // 
            this.listView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.listView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.listView1.FullRowSelect = true;
            this.listView1.GridLines = true;
            this.listView1.HideSelection = false;
            this.listView1.Location = new System.Drawing.Point(3, 3);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(306, 215);
            this.listView1.TabIndex = 0;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.SelectedIndexChanged += new System.EventHandler(this.listView1_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Template";
            this.columnHeader1.Width = 306;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.belrilioButtonBrowse);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(3, 218);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(306, 38);
            this.panel1.TabIndex = 1;
            // 
            // belrilioButtonBrowse
            // 
            this.belrilioButtonBrowse.AdjustColor = false;
            this.belrilioButtonBrowse.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.belrilioButtonBrowse.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.belrilioButtonBrowse.BorderFlashColor = System.Drawing.Color.Empty;
            this.belrilioButtonBrowse.Dock = System.Windows.Forms.DockStyle.Left;
            this.belrilioButtonBrowse.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.belrilioButtonBrowse.Font2 = null;
            this.belrilioButtonBrowse.Location = new System.Drawing.Point(0, 0);
            this.belrilioButtonBrowse.Name = "belrilioButtonBrowse";
            this.belrilioButtonBrowse.RoundCorners = Belrilio.Controls.Corners.TopLeft | Belrilio.Controls.Corners.TopRight | Belrilio.Controls.Corners.BottomLeft | Belrilio.Controls.Corners.BottomRight;
            this.belrilioButtonBrowse.Size = new System.Drawing.Size(136, 38);
            this.belrilioButtonBrowse.Split = false;
            this.belrilioButtonBrowse.SplitFont = null;
            this.belrilioButtonBrowse.SplitSize = 30;
            this.belrilioButtonBrowse.SplitText = null;
            this.belrilioButtonBrowse.TabIndex = 10;
            this.belrilioButtonBrowse.Text = "Browse";
            this.belrilioButtonBrowse.Text2 = null;
            this.belrilioButtonBrowse.TextFlashColor = System.Drawing.Color.Empty;
            this.belrilioButtonBrowse.Click += new System.EventHandler(this.belrilioButtonBrowse_Click);
            // 
            // belrilioSquare2
            // 
            this.belrilioSquare2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.belrilioSquare2.BorderColor = System.Drawing.Color.Black;
            this.belrilioSquare2.Controls.Add(this.btnModify);
            this.belrilioSquare2.Controls.Add(this.btnGenerate);
            this.belrilioSquare2.Controls.Add(this.btnClose);
            this.belrilioSquare2.Controls.Add(this.btnDelete);
            this.belrilioSquare2.Controls.Add(this.btnNew);
            this.belrilioSquare2.Location = new System.Drawing.Point(330, 12);
            this.belrilioSquare2.Name = "belrilioSquare2";
            this.belrilioSquare2.RoundCorners = Belrilio.Controls.Corners.TopLeft | Belrilio.Controls.Corners.TopRight | Belrilio.Controls.Corners.BottomLeft | Belrilio.Controls.Corners.BottomRight;
            this.belrilioSquare2.Size = new System.Drawing.Size(142, 259);
            this.belrilioSquare2.TabIndex = 1;
            // 
            // btnModify
            // 
            this.btnModify.AdjustColor = false;
            this.btnModify.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnModify.BorderColor = System.Drawing.Color.Black;
            this.btnModify.BorderFlashColor = System.Drawing.Color.Empty;
            this.btnModify.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnModify.Font2 = null;
            this.btnModify.Location = new System.Drawing.Point(3, 130);
            this.btnModify.Name = "btnModify";
            this.btnModify.RoundCorners = Belrilio.Controls.Corners.TopLeft | Belrilio.Controls.Corners.TopRight | Belrilio.Controls.Corners.BottomLeft | Belrilio.Controls.Corners.BottomRight;
            this.btnModify.Size = new System.Drawing.Size(136, 38);
            this.btnModify.Split = false;
            this.btnModify.SplitFont = null;
            this.btnModify.SplitSize = 30;
            this.btnModify.SplitText = null;
            this.btnModify.TabIndex = 10;
            this.btnModify.Text = "Modify";
            this.btnModify.Text2 = null;
            this.btnModify.TextFlashColor = System.Drawing.Color.Empty;
            this.btnModify.Click += new System.EventHandler(this.belrilioButtonModify_Click);
            // 
            // btnGenerate
            // 
            this.btnGenerate.AdjustColor = false;
            this.btnGenerate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnGenerate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(222)))), ((int)(((byte)(88)))));
            this.btnGenerate.BorderColor = System.Drawing.Color.Black;
            this.btnGenerate.BorderFlashColor = System.Drawing.Color.Empty;
            this.btnGenerate.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGenerate.Font2 = null;
            this.btnGenerate.Location = new System.Drawing.Point(3, 174);
            this.btnGenerate.Name = "btnGenerate";
            this.btnGenerate.RoundCorners = Belrilio.Controls.Corners.TopLeft | Belrilio.Controls.Corners.TopRight | Belrilio.Controls.Corners.BottomLeft | Belrilio.Controls.Corners.BottomRight;
            this.btnGenerate.Size = new System.Drawing.Size(136, 38);
            this.btnGenerate.Split = false;
            this.btnGenerate.SplitFont = null;
            this.btnGenerate.SplitSize = 30;
            this.btnGenerate.SplitText = null;
            this.btnGenerate.TabIndex = 9;
            this.btnGenerate.Text = "Generate";
            this.btnGenerate.Text2 = null;
            this.btnGenerate.TextFlashColor = System.Drawing.Color.Empty;
            this.btnGenerate.Click += new System.EventHandler(this.btnGenerate_Click);
            // 
            // btnClose
            // 
            this.btnClose.AdjustColor = false;
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(111)))), ((int)(((byte)(111)))));
            this.btnClose.BorderColor = System.Drawing.Color.Black;
            this.btnClose.BorderFlashColor = System.Drawing.Color.Empty;
            this.btnClose.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.Font2 = null;
            this.btnClose.Location = new System.Drawing.Point(3, 218);
            this.btnClose.Name = "btnClose";
            this.btnClose.RoundCorners = Belrilio.Controls.Corners.TopLeft | Belrilio.Controls.Corners.TopRight | Belrilio.Controls.Corners.BottomLeft | Belrilio.Controls.Corners.BottomRight;
            this.btnClose.Size = new System.Drawing.Size(136, 38);
            this.btnClose.Split = false;
            this.btnClose.SplitFont = null;
            this.btnClose.SplitSize = 30;
            this.btnClose.SplitText = null;
            this.btnClose.TabIndex = 8;
            this.btnClose.Text = "Close";
            this.btnClose.Text2 = null;
            this.btnClose.TextFlashColor = System.Drawing.Color.Empty;
            this.btnClose.Click += new System.EventHandler(this.belrilioButtonClose_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.AdjustColor = false;
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDelete.BorderColor = System.Drawing.Color.Black;
            this.btnDelete.BorderFlashColor = System.Drawing.Color.Empty;
            this.btnDelete.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDelete.Font2 = null;
            this.btnDelete.Location = new System.Drawing.Point(3, 47);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.RoundCorners = Belrilio.Controls.Corners.TopLeft | Belrilio.Controls.Corners.TopRight | Belrilio.Controls.Corners.BottomLeft | Belrilio.Controls.Corners.BottomRight;
            this.btnDelete.Size = new System.Drawing.Size(136, 38);
            this.btnDelete.Split = false;
            this.btnDelete.SplitFont = null;
            this.btnDelete.SplitSize = 30;
            this.btnDelete.SplitText = null;
            this.btnDelete.TabIndex = 7;
            this.btnDelete.Text = "Delete";
            this.btnDelete.Text2 = null;
            this.btnDelete.TextFlashColor = System.Drawing.Color.Empty;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnNew
            // 
            this.btnNew.AdjustColor = false;
            this.btnNew.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNew.BorderColor = System.Drawing.Color.Black;
            this.btnNew.BorderFlashColor = System.Drawing.Color.Empty;
            this.btnNew.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNew.Font2 = null;
            this.btnNew.Location = new System.Drawing.Point(3, 3);
            this.btnNew.Name = "btnNew";
            this.btnNew.RoundCorners = Belrilio.Controls.Corners.TopLeft | Belrilio.Controls.Corners.TopRight | Belrilio.Controls.Corners.BottomLeft | Belrilio.Controls.Corners.BottomRight;
            this.btnNew.Size = new System.Drawing.Size(136, 38);
            this.btnNew.Split = false;
            this.btnNew.SplitFont = null;
            this.btnNew.SplitSize = 30;
            this.btnNew.SplitText = null;
            this.btnNew.TabIndex = 6;
            this.btnNew.Text = "New";
            this.btnNew.Text2 = null;
            this.btnNew.TextFlashColor = System.Drawing.Color.Empty;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // ReportDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(484, 283);
            this.Controls.Add(this.belrilioSquare2);
            this.Controls.Add(this.belrilioSquare1);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(500, 310);
            this.Name = "ReportDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Report Generator";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ReportDialog_FormClosed);
            this.belrilioSquare1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.belrilioSquare2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
