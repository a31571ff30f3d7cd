namespace Belrilio.ManualControl.Settings
{
    using System.Drawing.Printing;
    using Belrilio300.DataTypes;
    
    using static Belrilio300.DataTypes.MeasureSettings;
    
    /// <summary>
    /// Global application settings.
    /// Settings are loaded and saved automatically to the settings file.
    /// Settings can be accessd directly, like: Settings.NetFreq = 50;
    /// Note that controls do NOT have to be updated, that happens automatically.
    /// </summary>
    public static class Settings
    {
        /// <summary>
        /// The trailing space is part of the default, so this string is not identical to a list
        /// that Save writes back after trimming.
        /// </summary>
        private static string defaultFrequencyList = "1000 470 220 110 70 40 20 10 5 2 1 0.5 0.2 0.1 0.05 0.02 0.01 0.005 0.002 0.001 0.0005 0.0002 0.0001 ";
        
        private static string defaultMultitoneFreqList = "1000 470 220 110 70 40 20 10 5 2 1";
        private static string defaultAutoFreqVals = "0.5 0.5 0.5 1 1 1 1";
        private static string defaultAutoFreqVals1 = "0.01 0.01 0.01 0.01 0.01 0.01 0.01";
        
        private static string defaultITCFreqList = "0.1 1 10 NaN";
        private static bool _bReset = false;

        /// <summary>
        /// Show extended DC sweep options?
        /// </summary>
        private static boolSetting extendedDC = new boolSetting(true);

        /// <summary>
        /// Show extended DC sweep options?
        /// </summary>
        public static event System.EventHandler<BoolEventArgs> ExtendedDCChanged;
        public static bool ExtendedDC
        {
            get { return extendedDC.Value; }
            set
            {
                extendedDC.Value = value;
                // This event fires only when the backing setting reports _Modified. NetFreq and
                // most other properties fire on every assignment.
                if (ExtendedDCChanged != null && extendedDC._Modified == true)
                    ExtendedDCChanged(null, new BoolEventArgs(value));
            }
        }

        /// <summary>
        /// Enable beta features?
        /// </summary>
        private static boolSetting betaRelease = new boolSetting(true);
        /// <summary>
        /// Enable beta features?
        /// </summary>
        public static event System.EventHandler<BoolEventArgs> BetaReleaseChanged;
        public static bool BetaRelease
        {
            get { return betaRelease.Value; }
            set
            {
                betaRelease.Value = value;
                if (BetaReleaseChanged != null && betaRelease._Modified == true)
                    BetaReleaseChanged(null, new BoolEventArgs(value));
            }
        }

        /// <summary>
        /// Show visual keypads where possible?
        /// </summary>
        private static boolSetting keypads = new boolSetting(true);
        /// <summary>
        /// Show visual keypads where possible?
        /// </summary>
        public static event System.EventHandler<BoolEventArgs> KeypadsChanged;
        public static bool Keypads
        {
            get { return keypads.Value; }
            set
            {
                keypads.Value = value;
                if (KeypadsChanged != null && keypads._Modified == true)
                    KeypadsChanged(null, new BoolEventArgs(value));
            }
        }

        /// <summary>
        /// Line frequency.
        /// </summary>
        private static doubleSetting netfreq = new doubleSetting(50);
        /// <summary>
        /// Line frequency.
        /// </summary>
        public static event System.EventHandler<DoubleEventArgs> NetFreqChanged;
        public static double NetFreq
        {
            get { return netfreq.Value; }
            set
            {
                netfreq.Value = value;
                // NetFreqChanged fires on every set, even when the value is unchanged, so each
                // Load notifies all subscribers.
                if (NetFreqChanged != null)
                    NetFreqChanged(null, new DoubleEventArgs(value));
            }
        }

        /// <summary>
        /// Frequency for <see cref="Belrilio300.DataTypes.Measure.MeasurementType.ITC"/> test.
        /// </summary>
        private static stringSetting itcFrequencyList = new stringSetting(defaultITCFreqList);
        /// <summary>
        /// Index in ITCFrequencyList of the selected ITC frequency.
        /// </summary>
        private static intSetting itcFreqIndex = new intSetting(3);
        /// <summary>
        /// Frequency for <see cref="Belrilio300.DataTypes.Measure.MeasurementType.ITC"/> test.
        /// </summary>
        public static event System.EventHandler<StringEventArgs> ITCFrequencyListChanged;
        public static string ITCFrequencyList
        {
            get { return itcFrequencyList.Value; }
            set
            {
                itcFrequencyList.Value = value;
                if (ITCFrequencyListChanged != null)
                    ITCFrequencyListChanged(null, new StringEventArgs(value));
            }
        }
        /// <summary>
        /// Index in ITCFrequencyList of the selected ITC frequency.
        /// </summary>
        public static event System.EventHandler<IntEventArgs> ITCFreqChanged;
        public static int ITCFreqIndex
        {
            get { return itcFreqIndex.Value; }
            set
            {
                itcFreqIndex.Value = value;
                if (ITCFreqChanged != null)
                    ITCFreqChanged(null, new IntEventArgs(value));
            }
        }
        
        public static double ITCFreq
        {
            get
            {
                FrequencySetting[] fs = MeasureSettings.ConvertFreqList(ITCFrequencyList);
                // A NaN entry in ITCFrequencyList means "use the line frequency". The default list
                // "0.1 1 10 NaN" with the default index 3 therefore gives NetFreq, for example 50.
                // The index is not range-checked: an index past the end of the list throws here.
                return Belrilio.Math.Number.CheckIfNaN(fs[ITCFreqIndex].Frequency) ? NetFreq : fs[ITCFreqIndex].Frequency;
            }
        }
        
        /// <summary>
        /// External capacitor feedback ratio.
        /// Used for i.e. measuring red and blue parallel.
        /// </summary>
        private static doubleSetting capfeedback = new doubleSetting(0.01);
        /// <summary>
        /// External capacitor feedback ratio.
        /// Used for i.e. measuring red and blue parallel.
        /// </summary>
        public static event System.EventHandler<DoubleEventArgs> CapFeedbackChanged;
        public static double CapFeedback
        {
            get { return capfeedback.Value; }
            set
            {
                capfeedback.Value = value;
                if (CapFeedbackChanged != null)
                    CapFeedbackChanged(null, new DoubleEventArgs(value));
            }
        }

        /// <summary>
        /// Frequency at which to automatically switch from external to internal script during <see cref="MeasurementMode.Auto"/>.
        /// </summary>
        private static doubleSetting switchFrequency = new doubleSetting(0.4);
        /// <summary>
        /// Frequency at which to automatically switch from external to internal script during <see cref="MeasurementMode.Auto"/>.
        /// </summary>
        public static event System.EventHandler<DoubleEventArgs> SwitchFrequencyChanged;
        public static double SwitchFrequency
        {
            get { return switchFrequency.Value; }
            set
            {
                switchFrequency.Value = value;
                if (SwitchFrequencyChanged != null)
                    SwitchFrequencyChanged(null, new DoubleEventArgs(value));
            }
        }

        /// <summary>
        /// Monitoring: Sleep time (in seconds) between measurements.
        /// </summary>
        private static doubleSetting monSleepTime = new doubleSetting(900);
        
        /// <summary>
        /// Monitoring: Sleep time (in seconds) between measurements.
        /// </summary>
        public static event System.EventHandler<DoubleEventArgs> MonitoringSleepTimeChanged;
        public static double MonitoringSleepTime
        {
            get { return monSleepTime.Value; }
            set
            {
                monSleepTime.Value = value;
                if (MonitoringSleepTimeChanged != null)
                    MonitoringSleepTimeChanged(null, new DoubleEventArgs(value));
            }
        }

        /// <summary>
        /// Monitoring: Format of date time in timing output.
        /// </summary>
        private static TimeFormatSetting monTimeFormat = new TimeFormatSetting(TimeFormat.ComputerTime);
        /// <summary>
        /// Monitoring: Format of date time in timing output.
        /// </summary>
        public static event System.EventHandler<TimeFormatArgs> MonitoringTimeFormatChanged;
        public static TimeFormat MonitoringTimeFormat
        {
            get { return monTimeFormat.Value; }
            set
            {
                monTimeFormat.Value = value;
                if (MonitoringTimeFormatChanged != null)
                    MonitoringTimeFormatChanged(null, new TimeFormatArgs(value));
            }
        }

        /// <summary>
        /// Loss tan or power factor display.
        /// </summary>
        private static stringSetting tanDPFSel = new stringSetting("%DF");
        /// <summary>
        /// Loss tan or power factor display.
        /// </summary>
        public static event System.EventHandler<StringEventArgs> TanDPFChanged;
        public static string TanDPFSel
        {
            get { return tanDPFSel.Value; }
            set
            {
                tanDPFSel.Value = value;
                if (TanDPFChanged != null)
                    TanDPFChanged(null, new StringEventArgs(value));
            }
        }

        /// <summary>
        /// Loss tan or power factor display on analysis screen.
        /// </summary>
        private static stringSetting tanDPFAnalysisSel = new stringSetting("Cond");
        /// <summary>
        /// Loss tan or power factor display on analysis screen.
        /// </summary>
        public static event System.EventHandler<StringEventArgs> TanDPFAnalysisChanged;
        public static string TanDPFAnalysisSel
        {
            get { return tanDPFAnalysisSel.Value; }
            set
            {
                tanDPFAnalysisSel.Value = value;
                if (TanDPFAnalysisChanged != null)
                    TanDPFAnalysisChanged(null, new StringEventArgs(value));
            }
        }

        /// <summary>
        /// External generator - 200Vpk or 10Vpk.
        /// </summary>
        private static GeneratorSetting generatorSel = new GeneratorSetting(VoltageSource.None);
        /// <summary>
        /// External generator - 200Vpk or 10Vpk.
        /// </summary>
        public static event System.EventHandler<GeneratorSelArgs> GeneratorSelChanged;
        public static VoltageSource GeneratorSel
        {
            get { return generatorSel.Value; }
            set
            {
                generatorSel.Value = value;
                if (GeneratorSelChanged != null)
                    GeneratorSelChanged(null, new GeneratorSelArgs(value));
            }
        }
        
        /// <summary>
        /// Frequency list.
        /// A space seperated list of frequencies in Hz.
        /// To execute a scan	with a custom gain setting, append ':g=N' after the frequency, where N is a value between 1 and 255.
        /// Do not exceed 25 frequencies in a list.
        /// </summary>
        private static stringSetting frequencyList = new stringSetting(defaultFrequencyList);
        /// <summary>
        /// Frequency list.
        /// A space seperated list of frequencies in Hz.
        /// To execute a scan	with a custom gain setting, append ':g=N' after the frequency, where N is a value between 1 and 255.
        /// Do not exceed 25 frequencies in a list.
        /// </summary>
        public static event System.EventHandler<StringEventArgs> FrequencyListChanged;
        public static string FrequencyList
        {
            get { return frequencyList.Value; }
            set
            {
                frequencyList.Value = value;
                if (FrequencyListChanged != null)
                    FrequencyListChanged(null, new StringEventArgs(value));
            }
        }

        /// <summary>
        /// Enable PDC capacitance measurement.
        /// Available for <see cref="Model.Version1"/> CH2 only.
        /// </summary>
        private static boolSetting enablePDC = new boolSetting(false);
        /// <summary>
        /// Enable PDC capacitance measurement.
        /// Available for <see cref="Model.Version1"/> CH2 only.
        /// </summary>
        public static event System.EventHandler<BoolEventArgs> EnablePDCChanged;
        public static bool EnablePDC
        {
            get { return enablePDC.Value; }
            set
            {
                enablePDC.Value = value;
                if (EnablePDCChanged != null)
                    EnablePDCChanged(null, new BoolEventArgs(value));
            }
        }

        /// <summary>
        /// Frequencies used to determine whether to check if a frequency is below or above determined frequency in auto measurements.
        /// Auto measurement starts with external generator at TanDPF test.
        /// Then it switches to internal when <see cref="SwitchFrequency"/> has been crossed.
        /// This list maps temp range to stopfrequency.
        /// </summary>
        private static stringSetting autoFreqVals = new stringSetting(defaultAutoFreqVals);
        /// <summary>
        /// Frequencies used to determine whether to check if a frequency is below or above determined frequency in auto measurements.
        /// Auto measurement starts with external generator at TanDPF test.
        /// Then it switches to internal when <see cref="SwitchFrequency"/> has been crossed.
        /// This list maps temp range to stopfrequency.
        /// </summary>
        public static event System.EventHandler<StringEventArgs> AutoFreqValsChanged;
        public static string AutoFreqVals
        {
            get { return autoFreqVals.Value; }
            set
            {
                autoFreqVals.Value = value;
                if (AutoFreqValsChanged != null)
                    AutoFreqValsChanged(null, new StringEventArgs(value));
            }
        }
        
        /// <summary>
        /// Frequencies used to determine whether to check if a frequency is below or above determined frequency in auto measurements of ITC1.
        /// If the measured value is below the value at this index the <see cref="Belrilio300.DataTypes.Measure.FrequencySetting.Index"/> smaller than that index is cut of the frequency list.
        /// </summary>
        private static stringSetting autoFreqVals1 = new stringSetting(defaultAutoFreqVals1);
        /// <summary>
        /// Frequencies used to determine whether to check if a frequency is below or above determined frequency in auto measurements of ITC1.
        /// If the measured value is below the value at this index the <see cref="Belrilio300.DataTypes.Measure.FrequencySetting.Index"/> smaller than that index is cut of the frequency list.
        /// </summary>
        public static event System.EventHandler<StringEventArgs> AutoFreqVals1Changed;
        public static string AutoFreqVals1
        {
            get { return autoFreqVals1.Value; }
            set
            {
                autoFreqVals1.Value = value;
                if (AutoFreqVals1Changed != null)
                    AutoFreqVals1Changed(null, new StringEventArgs(value));
            }
        }

        /// <summary>
        /// Enable multitone measurements on default measurment function?
        /// </summary>
        private static boolSetting multiTone = new boolSetting(false);
        /// <summary>
        /// Enable multitone measurements on default measurment function?
        /// </summary>
        public static event System.EventHandler<BoolEventArgs> MultiToneChanged;
        public static bool MultiTone
        {
            get { return multiTone.Value; }
            set
            {
                multiTone.Value = value;
                if (MultiToneChanged != null)
                    MultiToneChanged(null, new BoolEventArgs(value));
            }
        }

        private static stringSetting fileNamingFormat = new stringSetting("{location} {designation} {date} {time}");
        /// <summary>
        /// The file namning format for Report output file.
        /// See <see cref="FileNaming"/> for details.
        /// </summary>
        public static event System.EventHandler<StringEventArgs> FileNamingFormatChanged;
        public static string FileNamingFormat
        {
            get { return fileNamingFormat.Value; }
            set
            {
                fileNamingFormat.Value = value;
                if (FileNamingFormatChanged != null && fileNamingFormat._Modified == true)
                    FileNamingFormatChanged(null, new StringEventArgs(value));
            }
        }

        /// <summary>
        /// PaperSize, ReportLogoFilename, the report graph flags and Suppress109 raise no change
        /// events. Suppress109 is also neither loaded nor saved.
        /// </summary>
        private static PaperKind paperSize = PaperKind.A4;
        /// <summary>
        /// The paper size to use when printing report.
        /// </summary>
        public static PaperKind PaperSize
        {
            get { return paperSize; }
            set { paperSize = value; }
        }

        private static string reportLogoFilename = "";
        /// <summary>
        /// The filename of the report logo (File is expected to be located in same dir as exe file).
        /// If empty: No logo is used.
        /// </summary>
        public static string ReportLogoFilename
        {
            get { return reportLogoFilename; }
            set { reportLogoFilename = value; }
        }

        private static boolSetting reportGraphGeneral = new boolSetting(true);
        public static bool ReportGraphGeneral
        {
            get { return reportGraphGeneral.Value; }
            set { reportGraphGeneral.Value = value; }
        }

        private static boolSetting reportGraphItc1 = new boolSetting(true);
        public static bool ReportGraphItc1
        {
            get { return reportGraphItc1.Value; }
            set { reportGraphItc1.Value = value; }
        }

        /// <summary>
        /// Frequencies to use in multitone measurements.
        /// A space seperated list of frequencies in Hz.
        /// To execute a scan	with a custom gain setting, append ':g=N' after the frequency, where N is a value between 1 and 255.
        /// Do not exceed 25 frequencies in a list.
        /// </summary>
        private static stringSetting multiToneFreqs = new stringSetting(defaultMultitoneFreqList);
        /// <summary>
        /// Frequencies to use in multitone measurements.
        /// A space seperated list of frequencies in Hz.
        /// To execute a scan	with a custom gain setting, append ':g=N' after the frequency, where N is a value between 1 and 255.
        /// Do not exceed 25 frequencies in a list.
        /// </summary>
        public static event System.EventHandler<StringEventArgs> MultiToneFreqsChanged;
        public static string MultiToneFreqs
        {
            get { return multiToneFreqs.Value; }
            set
            {
                multiToneFreqs.Value = value;
                if (MultiToneFreqsChanged != null)
                    MultiToneFreqsChanged(null, new StringEventArgs(value));
            }
        }

        /// <summary>
        /// Log to file during service?
        /// </summary>
        private static boolSetting logToFile = new boolSetting(false);
        /// <summary>
        /// Log to file during service?
        /// </summary>
        public static event System.EventHandler<BoolEventArgs> LogToFileChanged;
        public static bool LogToFile
        {
            get { return logToFile.Value; }
            set
            {
                logToFile.Value = value;
                if (LogToFileChanged != null)
                    LogToFileChanged(null, new BoolEventArgs(value));
            }
        }

        /// <summary>
        /// Enable measurement with oscilloscope?
        /// Can also be enable by express option: "-oscilloscope=1" and disabled with "-oscilloscope=0"
        /// </summary>
        private static boolSetting oscilloscope = new boolSetting(false);
        /// <summary>
        /// Enable measurement with oscilloscope?
        /// Can also be enable by express option: "-oscilloscope=1" and disabled with "-oscilloscope=0"
        /// </summary>
        public static event System.EventHandler<BoolEventArgs> OscilloscopeChanged;
        public static bool Oscilloscope
        {
            get { return oscilloscope.Value; }
            set
            {
                oscilloscope.Value = value;
                if (OscilloscopeChanged != null)
                    OscilloscopeChanged(null, new BoolEventArgs(value));
            }
        }

        private static stringSetting testLead = new stringSetting("");
        public static event System.EventHandler<StringEventArgs> TestLeadChanged;
        /// <summary>
        /// Defines the test lead used for dielectric measurements. 
        /// </summary>
        public static string TestLead
        {
            get { return testLead.Value; }
            set
            {
                testLead.Value = value;
                if (TestLeadChanged != null)
                    TestLeadChanged(null, new StringEventArgs(value));
            }
        }

        private static stringSetting tempUnit = new stringSetting("");
        public static event System.EventHandler<StringEventArgs> TempUnitChanged;
        /// <summary>
        /// Defines the unit used for temperatures.
        /// </summary>
        public static string TempUnit
        {
            get { return tempUnit.Value; }
            set
            {
                tempUnit.Value = value;
                if (TempUnitChanged != null)
                    TempUnitChanged(null, new StringEventArgs(value));
            }
        }

        private static stringSetting bushingStandard = new stringSetting("");
        public static event System.EventHandler<StringEventArgs> BushingStandardChanged;
        /// <summary>
        /// Defines the standard used for analysing the results during bushing test.
        /// </summary>
        public static string BushingStandard
        {
            get { return bushingStandard.Value; }
            set
            {
                bushingStandard.Value = value;
                if (BushingStandardChanged != null)
                    BushingStandardChanged(null, new StringEventArgs(value));
            }
        }

        /// <summary>
        /// Defines the results for general test mode.
        /// </summary>
        private static AnalyserLevelSetting moistureLevel = new AnalyserLevelSetting(eAnalyzerType.Moisture);
        /// <summary>
        /// Defines the results for general test mode.
        /// </summary>
        public static event System.EventHandler<AnalyserLevelEventArgs> MoistureLevelChanged;
        public static AnalyzingSettings.AnalyzingLevels MoistureLevel
        {
            // The getter returns element 0 of the setting's array, so callers edit the stored
            // level object directly and no change event is raised.
            get { return moistureLevel.Value[0]; }
            set
            {
                moistureLevel.Value[0] = value;
                if (MoistureLevelChanged != null)
                    MoistureLevelChanged(null, new AnalyserLevelEventArgs(value));
            }
        }

        /// <summary>
        /// Defines the results for the DFat20C test.
        /// </summary>
        private static AnalyserLevelSetting tanDLevel = new AnalyserLevelSetting(eAnalyzerType.DFat20C);
        /// <summary>
        /// Defines the results for the DFat20C test.
        /// </summary>
        public static event System.EventHandler<AnalyserLevelEventArgs> TanDLevelChanged;
        public static AnalyzingSettings.AnalyzingLevels TanDLevel
        {
            get { return tanDLevel.Value[0]; }
            set
            {
                tanDLevel.Value[0] = value;
                if (TanDLevelChanged != null)
                    TanDLevelChanged(null, new AnalyserLevelEventArgs(value));
            }
        }

        /// <summary>
        /// Defines the results for the OilCondat20C test.
        /// </summary>
        private static AnalyserLevelSetting oilCondLevel = new AnalyserLevelSetting(eAnalyzerType.OilCondat20C);
        /// <summary>
        /// Defines the results for the OilCondat20C test.
        /// </summary>
        public static event System.EventHandler<AnalyserLevelEventArgs> OilCondLevelChanged;
        public static AnalyzingSettings.AnalyzingLevels OilCondLevel
        {
            get { return oilCondLevel.Value[0]; }
            set
            {
                oilCondLevel.Value[0] = value;
                if (OilCondLevelChanged != null)
                    OilCondLevelChanged(null, new AnalyserLevelEventArgs(value));
            }
        }

        /// <summary>
        /// Defines the results for the monitor test.
        /// The order of the lavels is same as <see cref="Belrilio300.DataTypes.MeasureSettings.MonitoringType"/>.
        /// </summary>
        private static AnalyserLevelSetting monitorLevel = new AnalyserLevelSetting(eAnalyzerType.Monitor);
        /// <summary>
        /// Defines the results for the monitor test.
        /// The order of the lavels is same as <see cref="Belrilio300.DataTypes.MeasureSettings.MonitoringType"/>.
        /// </summary>
        public static event System.EventHandler<AnalyserLevelEventArgs> MonitorLevelChanged;
        public static AnalyzingSettings.AnalyzingLevels[] MonitorLevel
        {
            get { return monitorLevel.Value; }
            set
            {
                // The array reference is replaced as a whole. The event carries null rather than
                // the levels, so handlers must read MonitorLevel themselves.
                monitorLevel.Value = value;
                if (MonitorLevelChanged != null)
                    MonitorLevelChanged(null, new AnalyserLevelEventArgs(null));
            }
        }

        private static boolSetting modelC = new boolSetting(true);
        private static boolSetting modelCbis = new boolSetting(false);
        private static boolSetting modelTand = new boolSetting(false);
        private static boolSetting modelPF = new boolSetting(false);

        public static event System.EventHandler<ModelEventArgs> ModelsChanged;

        public static bool ModelC
        {
            get { return modelC.Value; }
            set
            {
                modelC.Value = value;
                // Each model setter sends the full set of four flags, using the new value for its
                // own flag and the current values for the others.
                if (ModelsChanged != null && modelC._Modified == true)
                    ModelsChanged(null, new ModelEventArgs(value, ModelCbis, ModelTand, ModelPF));
            }
        }
        public static bool ModelCbis
        {
            get { return modelCbis.Value; }
            set
            {
                modelCbis.Value = value;
                if (ModelsChanged != null && modelCbis._Modified == true)
                    ModelsChanged(null, new ModelEventArgs(ModelC, value, ModelTand, ModelPF));
            }
        }
        public static bool ModelTand
        {
            get { return modelTand.Value; }
            set
            {
                modelTand.Value = value;
                if (ModelsChanged != null && modelTand._Modified == true)
                    ModelsChanged(null, new ModelEventArgs(ModelC, ModelCbis, value, ModelPF));
            }
        }
        public static bool ModelPF
        {
            get { return modelPF.Value; }
            set
            {
                modelPF.Value = value;
                if (ModelsChanged != null && modelPF._Modified == true)
                    ModelsChanged(null, new ModelEventArgs(ModelC, ModelCbis, ModelTand, value));
            }
        }
        
        private static bool bSuppress109 = false;
        public static bool Suppress109
        {
            get { return bSuppress109; }
            set { bSuppress109 = value; }
        }

        /// <summary>
        /// Returns the stopfrequency for a specified temperature according to settings in AutoFreqVals.
        /// </summary>
        /// <param name="temp"></param>
        /// <returns></returns>
        public static double TempToStopFreq(double temp)
        {
            if (Belrilio.Math.Number.CheckIfNaN(temp))
                return 0.0001;
            double[] fs = Helpers.ConvertDoubleList(AutoFreqVals);

            // AutoFreqVals must hold at least 7 values, one per temperature band, or this indexing
            // throws. The values are in mHz and are divided by 1000 here. For example, 35 °C falls
            // in the >= 30 band, giving fs[4] = 1, which returns 0.001 Hz.
            if (temp >= 60)
                return fs[6] / 1000;
            else if (temp >= 45)
                return fs[5] / 1000;
            else if (temp >= 30)
                return fs[4] / 1000;
            else if (temp >= 20)
                return fs[3] / 1000;
            else if (temp >= 10)
                return fs[2] / 1000;
            else if (temp >= 5)
                return fs[1] / 1000;
            else if (temp > 0)
                return fs[0] / 1000;
            else
                return 0.0001;
        }

        /// <summary>
        /// Returns the stopfrequency for a specified temperature according to settings in AutoFreqVals1.
        /// </summary>
        /// <param name="temp"></param>
        /// <returns></returns>
        public static double TempToStopFreqITC1(double temp)
        {
            if (Belrilio.Math.Number.CheckIfNaN(temp))
                return 0.0001;
            double[] fs = Helpers.ConvertDoubleList(AutoFreqVals1);

            // This is the same banding as TempToStopFreq, but the values from AutoFreqVals1 are
            // returned as they are, with no /1000. For example, the default fs[3] = 0.01 at 25 °C
            // returns 0.01. AutoFreqVals1 also needs at least 7 values.
            if (temp >= 60)
                return fs[6];
            else if (temp >= 45)
                return fs[5];
            else if (temp >= 30)
                return fs[4];
            else if (temp >= 20)
                return fs[3];
            else if (temp >= 10)
                return fs[2];
            else if (temp >= 5)
                return fs[1];
            else if (temp > 0)
                return fs[0];
            else
                return 0.0001;
        }

        /// <summary>
        /// Finds the first frequency above the specified value, and returns the current set frequencies without any lower frequencies.
        /// </summary>
        /// <param name="stopFrequency"></param>
        /// <returns></returns>
        public static string GetStrippedFrequencyList(double stopFrequency)
        {
            // The stripping extras in StopFreqItem.FreqList are added only when MultiTone is on. A
            // plain FrequencyList is filtered as it stands.
            string sFreqList = MultiTone ? MultiToneFreqs : FrequencyList;
            StopFreqItem item = null;
            // StopFreqList runs from high to low frequency, so the first entry at or below
            // stopFrequency is the nearest one not above it. For example, 0.03 picks the 20 mHz
            // entry. A stopFrequency below 0.0001 matches nothing, and item stays null.
            foreach (StopFreqItem i in StopFreqList)
            {
                if (stopFrequency >= i.Frequency)
                {
                   item = i;
                   break;
                }
            }

            if(MultiTone && item != null)
                sFreqList += item.FreqList; //Add stripping frequencies

            var fs = MeasureSettings.ConvertFreqList(sFreqList);
            string result = "";
            foreach (var f in fs)
            {
                // Frequencies below the stop frequency are dropped. This also applies to the
                // extras just added. For example, with stop 0.02, " 0.5 0.2 0.1 0.05 0.02" are all
                // kept and 0.01 is not present.
                if (f.Frequency >= stopFrequency)
                    result += f + " ";
            }
            return result.Trim();
        }

        public class StopFreqItem
        {
            public string Name { get; set; }
            public double Frequency { get; set; }
            public string FreqList { get; set; }
            public override string ToString()
            {
                return this.Name;
            }
        }

        /// <summary>
        /// The order runs from high to low frequency, and GetStrippedFrequencyList relies on it by
        /// taking the first match. Each FreqList must start with a space, because it is appended
        /// directly to the multitone list.
        /// </summary>
        private static StopFreqItem[] mStopFreqList = new StopFreqItem[]
        {
            new StopFreqItem{ Name = Translate.T("{0} Hz", 1), Frequency = 1, FreqList = "" },

            new StopFreqItem{ Name = Translate.T("{0} Hz", 0.5), Frequency = 0.5, FreqList = " 0.5"  },
            new StopFreqItem{ Name = Translate.T("{0} Hz", 0.2), Frequency = 0.2, FreqList = " 0.5 0.2"  },
            new StopFreqItem{ Name = Translate.T("{0} Hz", 0.1), Frequency = 0.1, FreqList = " 0.5 0.2 0.1"  },

            new StopFreqItem{ Name = Translate.T("{0} mHz", 50), Frequency = 0.05, FreqList = " 0.5 0.2 0.1 0.05"  },
            new StopFreqItem{ Name = Translate.T("{0} mHz", 20), Frequency = 0.02, FreqList = " 0.5 0.2 0.1 0.05 0.02"  },
            new StopFreqItem{ Name = Translate.T("{0} mHz", 10), Frequency = 0.01, FreqList = " 0.5 0.2 0.1 0.05 0.02 0.01"  },
            new StopFreqItem{ Name = Translate.T("{0} mHz", 5), Frequency = 0.005, FreqList = " 0.5 0.2 0.1 0.05 0.005:g=11"  },
            new StopFreqItem{ Name = Translate.T("{0} mHz", 2), Frequency = 0.002, FreqList = " 0.5 0.2 0.1 0.05 0.02 0.002:g=19"  },
            new StopFreqItem{ Name = Translate.T("{0} mHz", 1), Frequency = 0.001, FreqList = " 0.5 0.2 0.1 0.05 0.02 0.01 0.001:g=19"  },
            new StopFreqItem{ Name = Translate.T("{0} mHz", 0.5), Frequency = 0.0005, FreqList = " 0.5 0.2 0.1 0.05 0.005:g=11 0.0005:g=11"  },
            new StopFreqItem{ Name = Translate.T("{0} mHz", 0.2), Frequency = 0.0002, FreqList = " 0.5 0.2 0.1 0.05 0.02 0.002:g=19 0.0002:g=19"  },
            new StopFreqItem{ Name = Translate.T("{0} mHz", 0.1), Frequency = 0.0001, FreqList = " 0.5 0.2 0.1 0.05 0.02 0.01 0.001:g=19 0.0001:g=19"  }
        };

        public static StopFreqItem[] StopFreqList { get { return mStopFreqList; } }
        
        /// <summary>
        /// Reset settings file.
        /// </summary>
        public static void Reset()
        {
            // This writes the "Reset" key in the "Jalrera.Settings" section and sets the flag that
            // makes every later Save in this process return without writing.
            Jalrera.Settings.SettingsManager.UserSettings.Set("Jalrera.Settings", "Reset", "");
            _bReset = true;
        }
        
        /// <summary>
        /// Load settings from file.
        /// </summary>
        public static void Load()
        {
            // In debug mode, BetaRelease is always false whatever the file holds. The &&
            // short-circuits, so the stored value is not parsed at all in that case. BetaRelease
            // is never written by Save, so any stored value comes only from outside this class.
            BetaRelease = !AppCore.application.IsInDebugMode && bool.Parse(Jalrera.Settings.SettingsManager.UserSettings.Get("General", "BetaRelease", "true"));
            ExtendedDC = bool.Parse(Jalrera.Settings.SettingsManager.UserSettings.Get("General", "ExtendedDC", "true"));
            Keypads = bool.Parse(Jalrera.Settings.SettingsManager.UserSettings.Get("General", "Keypads", "true"));
            NetFreq = Helpers.ParseDouble(Jalrera.Settings.SettingsManager.UserSettings.Get("General", "LineFreq", "50"));
            // ITCFreqIndex is loaded, but ITCFrequencyList is neither saved nor loaded from the
            // "ITCFrequencies" key until line 865. A stored index must fit the list that is in
            // effect when ITCFreq is read.
            ITCFreqIndex = int.Parse(Jalrera.Settings.SettingsManager.UserSettings.Get("General", "ITCFreqIndex", "3"));
            CapFeedback = Helpers.ParseDouble(Jalrera.Settings.SettingsManager.UserSettings.Get("General", "CapFeedback", "0.01"));

            SwitchFrequency = Helpers.ParseDouble(Jalrera.Settings.SettingsManager.UserSettings.Get("General", "SwitchFrequency", "0.4"));
            // Only ArithmeticException from the parse is caught here, and a stored sleep time that
            // fails that way is replaced by 0 in memory and in the file. Parse failures of other
            // exception types, here and in the bool.Parse and int.Parse calls, propagate out of
            // Load.
            try
            {
                MonitoringSleepTime = Helpers.ParseDouble(Jalrera.Settings.SettingsManager.UserSettings.Get("General", "MonitorSleepTime", "900"));
            }
            catch (System.ArithmeticException)
            {
                MonitoringSleepTime = 0;
                Jalrera.Settings.SettingsManager.UserSettings.Set("General", "MonitorSleepTime", "0");
            }
            // Unknown strings fall back to ComputerTime. Save writes the same two names, so the
            // stored value round-trips.
            switch (Jalrera.Settings.SettingsManager.UserSettings.Get("General", "MonitorTimeFormat", "ComputerTime"))
            {
                case "ComputerTime": MonitoringTimeFormat = TimeFormat.ComputerTime; break;
                case "ProcessTime": MonitoringTimeFormat = TimeFormat.ProcessTime; break;
                default: MonitoringTimeFormat = TimeFormat.ComputerTime; break;
            }
            TanDPFSel = Jalrera.Settings.SettingsManager.UserSettings.Get("General", "TanDPF", "%DF");
            TanDPFAnalysisSel = Jalrera.Settings.SettingsManager.UserSettings.Get("Analysis", "TanDPF", "Cond");
            // When no key is stored, the default here is Internal200vpeak, while the field default
            // is None. An unrecognised stored string, including "None" as written by Save, maps to
            // None.
            switch (Jalrera.Settings.SettingsManager.UserSettings.Get("General", "Generator", "Internal200vpeak"))
            {
                case "Internal200vpeak": GeneratorSel = VoltageSource.Internal200vpeak; break;
                case "Internal10vpeak": GeneratorSel = VoltageSource.Internal10vpeak; break;
                case "External": GeneratorSel = VoltageSource.External; break;
                default: GeneratorSel = VoltageSource.None; break;
            }
            // Nothing in Save writes "ITCFrequencies", so this key keeps whatever value an
            // external edit gave it, or falls back to the default.
            ITCFrequencyList = Jalrera.Settings.SettingsManager.UserSettings.Get("General", "ITCFrequencies", defaultITCFreqList);
            FrequencyList = Jalrera.Settings.SettingsManager.UserSettings.Get("General", "Frequencies", defaultFrequencyList);
            AutoFreqVals = Jalrera.Settings.SettingsManager.UserSettings.Get("General", "AutoFreqVals", defaultAutoFreqVals);
            AutoFreqVals1 = Jalrera.Settings.SettingsManager.UserSettings.Get("General", "AutoFreqVals1", defaultAutoFreqVals1);
            EnablePDC = bool.Parse(Jalrera.Settings.SettingsManager.UserSettings.Get("General", "EnablePDC", "false"));

            MultiTone = bool.Parse(Jalrera.Settings.SettingsManager.UserSettings.Get("ServiceMode", "MultiTone", "false"));
            TestLead = Jalrera.Settings.SettingsManager.UserSettings.Get("General", "TestLead", "Single red/blue 18m/60ft");
            string tempUnit = Jalrera.Settings.SettingsManager.UserSettings.Get("General", "TempUnit", "°C");
            //Check that tempUnit contains valid string
            if (tempUnit != "°C" && tempUnit != "°F")
                TempUnit = "°C";
            else
                TempUnit = tempUnit;

            MultiToneFreqs = Jalrera.Settings.SettingsManager.UserSettings.Get("ServiceMode", "MultiToneFreqs", defaultMultitoneFreqList);
            LogToFile = bool.Parse(Jalrera.Settings.SettingsManager.UserSettings.Get("ServiceMode", "LogToFile", "false"));
            Oscilloscope = bool.Parse(Jalrera.Settings.SettingsManager.UserSettings.Get("General", "Oscilloscope", "false"));
            BushingStandard = Jalrera.Settings.SettingsManager.UserSettings.Get("General", "BushingStandard", "ANSI");

            ModelC = bool.Parse(Jalrera.Settings.SettingsManager.UserSettings.Get("Models", "C", "true"));
            ModelCbis = bool.Parse(Jalrera.Settings.SettingsManager.UserSettings.Get("Models", "Cbis", "false"));
            // The default for the Tand model follows TanDPFSel, so TanDPFSel must be loaded before
            // this line. A file without a "Tand" key and with TanDPFSel "%DF" or "%TD" gives true;
            // with "%PF" it gives false.
            ModelTand = bool.Parse(Jalrera.Settings.SettingsManager.UserSettings.Get("Models", "Tand", (TanDPFSel == "%DF" || TanDPFSel == "%TD" ).ToString()));
            // Like Tand, this default depends on the TanDPFSel loaded above. Only "%PF" turns the
            // PF model on when the key is missing.
            ModelPF = bool.Parse(Jalrera.Settings.SettingsManager.UserSettings.Get("Models", "PF", (TanDPFSel == "%PF").ToString()));

            AnalyzingSettings a = new AnalyzingSettings();

            // The level objects are changed in place through their getters, so no
            // MoistureLevelChanged or TanDLevelChanged event is raised for these values during
            // Load.
            MoistureLevel.GreenText = Jalrera.Settings.SettingsManager.UserSettings.Get("MoistureLevels", "GreenText", "As new");
            MoistureLevel.GreenValue = Helpers.ParseDouble(Jalrera.Settings.SettingsManager.UserSettings.Get("MoistureLevels", "GreenValue", a.Moisture.GreenValue.ToString()));
            MoistureLevel.YellowText = Jalrera.Settings.SettingsManager.UserSettings.Get("MoistureLevels", "YellowText", "Dry");
            MoistureLevel.YellowValue = Helpers.ParseDouble(Jalrera.Settings.SettingsManager.UserSettings.Get("MoistureLevels", "YellowValue", a.Moisture.YellowValue.ToString()));
            MoistureLevel.OrangeText = Jalrera.Settings.SettingsManager.UserSettings.Get("MoistureLevels", "OrangeText", "Moderately wet");
            MoistureLevel.OrangeValue = Helpers.ParseDouble(Jalrera.Settings.SettingsManager.UserSettings.Get("MoistureLevels", "OrangeValue", a.Moisture.OrangeValue.ToString()));
            MoistureLevel.RedText = Jalrera.Settings.SettingsManager.UserSettings.Get("MoistureLevels", "RedText", "Wet");
            
            TanDLevel.GreenText = Jalrera.Settings.SettingsManager.UserSettings.Get("TanDLevels", "GreenText", "As new");
            TanDLevel.GreenValue = Helpers.ParseDouble(Jalrera.Settings.SettingsManager.UserSettings.Get("TanDLevels", "GreenValue", a.DFat20C.GreenValue.ToString()));
            TanDLevel.YellowText = Jalrera.Settings.SettingsManager.UserSettings.Get("TanDLevels", "YellowText", "Good");
            TanDLevel.YellowValue = Helpers.ParseDouble(Jalrera.Settings.SettingsManager.UserSettings.Get("TanDLevels", "YellowValue", a.DFat20C.YellowValue.ToString()));
            TanDLevel.OrangeText = Jalrera.Settings.SettingsManager.UserSettings.Get("TanDLevels", "OrangeText", "Deteriorated");
            TanDLevel.OrangeValue = Helpers.ParseDouble(Jalrera.Settings.SettingsManager.UserSettings.Get("TanDLevels", "OrangeValue", a.DFat20C.OrangeValue.ToString()));
            TanDLevel.RedText = Jalrera.Settings.SettingsManager.UserSettings.Get("TanDLevels", "RedText", "Investigate");

            int i;
            // The array length comes from the defaults in AnalyzingSettings, not from the file.
            // Stored entries with an index at or above that length are ignored. The array is
            // assigned through the setter, which raises MonitorLevelChanged with null before the
            // entries are filled in.
            MonitorLevel = new AnalyzingSettings.AnalyzingLevels[a.Moitor.Length];
            for (i = 0; i < a.Moitor.Length; i++)
            {
                var l = a.Moitor[i];

                MonitorLevel[i] = new AnalyzingSettings.AnalyzingLevels();
                // Text, Unit and UnitText are read from the file but never written by Save. Unless
                // they are edited outside this class, they keep the AnalyzingSettings defaults.
                MonitorLevel[i].Text = Jalrera.Settings.SettingsManager.UserSettings.Get("MonitorLevels", "Text" + i.ToString(), l.Text);
                MonitorLevel[i].Unit = Jalrera.Settings.SettingsManager.UserSettings.Get("MonitorLevels", "Unit" + i.ToString(), l.Unit);
                MonitorLevel[i].UnitText = Jalrera.Settings.SettingsManager.UserSettings.Get("MonitorLevels", "UnitText" + i.ToString(), l.UnitText);
                MonitorLevel[i].GreenText = Jalrera.Settings.SettingsManager.UserSettings.Get("MonitorLevels", "GreenText" + i.ToString(), l.GreenText);
                MonitorLevel[i].GreenValue = Helpers.ParseDouble(Jalrera.Settings.SettingsManager.UserSettings.Get("MonitorLevels", "GreenValue" + i.ToString(), l.GreenValue.ToString()));
                MonitorLevel[i].YellowText = Jalrera.Settings.SettingsManager.UserSettings.Get("MonitorLevels", "YellowText" + i.ToString(), l.YellowText);
                MonitorLevel[i].YellowValue = Helpers.ParseDouble(Jalrera.Settings.SettingsManager.UserSettings.Get("MonitorLevels", "YellowValue" + i.ToString(), l.YellowValue.ToString()));
                MonitorLevel[i].OrangeText = Jalrera.Settings.SettingsManager.UserSettings.Get("MonitorLevels", "OrangeText" + i.ToString(), l.OrangeText);
                MonitorLevel[i].OrangeValue = Helpers.ParseDouble(Jalrera.Settings.SettingsManager.UserSettings.Get("MonitorLevels", "OrangeValue" + i.ToString(), l.OrangeValue.ToString()));
                MonitorLevel[i].RedText = Jalrera.Settings.SettingsManager.UserSettings.Get("MonitorLevels", "RedText" + i.ToString(), l.RedText);
            }

            // Only A4, Letter and Legal round-trip. Any other stored or in-memory size becomes A4.
            switch (Jalrera.Settings.SettingsManager.UserSettings.Get("Report", "PaperSize", "A4"))
            {
                case "A4": PaperSize = PaperKind.A4; break;
                case "Letter": PaperSize = PaperKind.Letter; break;
                case "Legal": PaperSize = PaperKind.Legal; break;
                default: PaperSize = PaperKind.A4; break;
            }
            ReportLogoFilename = Jalrera.Settings.SettingsManager.UserSettings.Get("Report", "ReportLogoFilename", "");
            ReportGraphGeneral = bool.Parse(Jalrera.Settings.SettingsManager.UserSettings.Get("Report", "ReportGraphGeneral", "true"));
            ReportGraphItc1 = bool.Parse(Jalrera.Settings.SettingsManager.UserSettings.Get("Report", "ReportGraphItc1", "true"));
            FileNamingFormat = Jalrera.Settings.SettingsManager.UserSettings.Get("Report", "FileNamingFormat", fileNamingFormat.Value);
        }

        /// <summary>
        /// Save settings to file.
        /// </summary>
        public static void Save()
        {
            // Once Reset has run, Save returns at once, so nothing held in memory is written back
            // over the reset settings file. This lasts for the rest of the process, because
            // _bReset is only ever set and never cleared.
            if (_bReset)   // No need to save
                return;

            Jalrera.Settings.SettingsManager.UserSettings.Set("General", "Keypads", Keypads.ToString());
            Jalrera.Settings.SettingsManager.UserSettings.Set("General", "ExtendedDC", ExtendedDC.ToString());
            Jalrera.Settings.SettingsManager.UserSettings.Set("General", "LineFreq", NetFreq.ToString());
            Jalrera.Settings.SettingsManager.UserSettings.Set("General", "ITCFreqIndex", ITCFreqIndex.ToString());
            Jalrera.Settings.SettingsManager.UserSettings.Set("General", "CapFeedback", CapFeedback.ToString());
            Jalrera.Settings.SettingsManager.UserSettings.Set("General", "SwitchFrequency", SwitchFrequency.ToString());
            Jalrera.Settings.SettingsManager.UserSettings.Set("General", "TanDPF", TanDPFSel);
            Jalrera.Settings.SettingsManager.UserSettings.Set("General", "MonitorSleepTime", MonitoringSleepTime.ToString());
            switch (MonitoringTimeFormat)
            {
                case TimeFormat.ComputerTime: Jalrera.Settings.SettingsManager.UserSettings.Set("General", "MonitorTimeFormat", "ComputerTime"); break;
                case TimeFormat.ProcessTime: Jalrera.Settings.SettingsManager.UserSettings.Set("General", "MonitorTimeFormat", "ProcessTime"); break;
                default: Jalrera.Settings.SettingsManager.UserSettings.Set("General", "MonitorTimeFormat", "ComputerTime"); break;
            }
            Jalrera.Settings.SettingsManager.UserSettings.Set("Analysis", "TanDPF", TanDPFAnalysisSel);
            string str;
            switch (GeneratorSel)
            {
                case VoltageSource.None: str = "None"; break;
                case VoltageSource.Internal10vpeak: str = "Internal10vpeak"; break;
                case VoltageSource.Internal200vpeak: str = "Internal200vpeak"; break;
                case VoltageSource.External: str = "External"; break;
                default: str = "None"; break;
            }
            Jalrera.Settings.SettingsManager.UserSettings.Set("General", "Generator", str);
            Jalrera.Settings.SettingsManager.UserSettings.Set("General", "Frequencies", FrequencyList);
            Jalrera.Settings.SettingsManager.UserSettings.Set("General", "AutoFreqVals", AutoFreqVals);
            Jalrera.Settings.SettingsManager.UserSettings.Set("General", "AutoFreqVals1", AutoFreqVals1);
            Jalrera.Settings.SettingsManager.UserSettings.Set("General", "TestLead", TestLead);
            Jalrera.Settings.SettingsManager.UserSettings.Set("General", "TempUnit", TempUnit);
            Jalrera.Settings.SettingsManager.UserSettings.Set("General", "EnablePDC", EnablePDC.ToString());
            Jalrera.Settings.SettingsManager.UserSettings.Set("General", "BushingStandard", BushingStandard);
            Jalrera.Settings.SettingsManager.UserSettings.Set("ServiceMode", "MultiTone", MultiTone.ToString());
            Jalrera.Settings.SettingsManager.UserSettings.Set("ServiceMode", "MultiToneFreqs", MultiToneFreqs);
            Jalrera.Settings.SettingsManager.UserSettings.Set("ServiceMode", "LogToFile", LogToFile.ToString());
            Jalrera.Settings.SettingsManager.UserSettings.Set("General", "Oscilloscope", Oscilloscope.ToString());

            Jalrera.Settings.SettingsManager.UserSettings.Set("Models", "C", ModelC.ToString());
            Jalrera.Settings.SettingsManager.UserSettings.Set("Models", "Cbis", ModelCbis.ToString());
            Jalrera.Settings.SettingsManager.UserSettings.Set("Models", "Tand", ModelTand.ToString());
            Jalrera.Settings.SettingsManager.UserSettings.Set("Models", "PF", ModelPF.ToString());

            Jalrera.Settings.SettingsManager.UserSettings.Set("MoistureLevels", "GreenText", MoistureLevel.GreenText);
            Jalrera.Settings.SettingsManager.UserSettings.Set("MoistureLevels", "GreenValue", MoistureLevel.GreenValue.ToString());
            Jalrera.Settings.SettingsManager.UserSettings.Set("MoistureLevels", "YellowText", MoistureLevel.YellowText);
            Jalrera.Settings.SettingsManager.UserSettings.Set("MoistureLevels", "YellowValue", MoistureLevel.YellowValue.ToString());
            Jalrera.Settings.SettingsManager.UserSettings.Set("MoistureLevels", "OrangeText", MoistureLevel.OrangeText);
            Jalrera.Settings.SettingsManager.UserSettings.Set("MoistureLevels", "OrangeValue", MoistureLevel.OrangeValue.ToString());
            Jalrera.Settings.SettingsManager.UserSettings.Set("MoistureLevels", "RedText", MoistureLevel.RedText);

            Jalrera.Settings.SettingsManager.UserSettings.Set("TanDLevels", "GreenText", TanDLevel.GreenText);
            Jalrera.Settings.SettingsManager.UserSettings.Set("TanDLevels", "GreenValue", TanDLevel.GreenValue.ToString());
            Jalrera.Settings.SettingsManager.UserSettings.Set("TanDLevels", "YellowText", TanDLevel.YellowText);
            Jalrera.Settings.SettingsManager.UserSettings.Set("TanDLevels", "YellowValue", TanDLevel.YellowValue.ToString());
            Jalrera.Settings.SettingsManager.UserSettings.Set("TanDLevels", "OrangeText", TanDLevel.OrangeText);
            Jalrera.Settings.SettingsManager.UserSettings.Set("TanDLevels", "OrangeValue", TanDLevel.OrangeValue.ToString());
            Jalrera.Settings.SettingsManager.UserSettings.Set("TanDLevels", "RedText", TanDLevel.RedText);

            int i;
            // The number of entries written follows the current MonitorLevel length, which Load
            // sets from a.Moitor.Length.
            for (i = 0; i < MonitorLevel.Length; i++)
            {
                Jalrera.Settings.SettingsManager.UserSettings.Set("MonitorLevels", "GreenText" + i.ToString(), MonitorLevel[i].GreenText);
                Jalrera.Settings.SettingsManager.UserSettings.Set("MonitorLevels", "GreenValue" + i.ToString(), MonitorLevel[i].GreenValue.ToString());
                Jalrera.Settings.SettingsManager.UserSettings.Set("MonitorLevels", "YellowText" + i.ToString(), MonitorLevel[i].YellowText);
                Jalrera.Settings.SettingsManager.UserSettings.Set("MonitorLevels", "YellowValue" + i.ToString(), MonitorLevel[i].YellowValue.ToString());
                Jalrera.Settings.SettingsManager.UserSettings.Set("MonitorLevels", "OrangeText" + i.ToString(), MonitorLevel[i].OrangeText);
                Jalrera.Settings.SettingsManager.UserSettings.Set("MonitorLevels", "OrangeValue" + i.ToString(), MonitorLevel[i].OrangeValue.ToString());
                Jalrera.Settings.SettingsManager.UserSettings.Set("MonitorLevels", "RedText" + i.ToString(), MonitorLevel[i].RedText);
            }

            switch (PaperSize)
            {
                case PaperKind.A4: Jalrera.Settings.SettingsManager.UserSettings.Set("Report", "PaperSize", "A4"); break;
                case PaperKind.Legal: Jalrera.Settings.SettingsManager.UserSettings.Set("Report", "PaperSize", "Legal"); break;
                case PaperKind.Letter: Jalrera.Settings.SettingsManager.UserSettings.Set("Report", "PaperSize", "Letter"); break;
                default: Jalrera.Settings.SettingsManager.UserSettings.Set("Report", "PaperSize", "A4"); break;
            }
            Jalrera.Settings.SettingsManager.UserSettings.Set("Report", "ReportLogoFilename", ReportLogoFilename);
            Jalrera.Settings.SettingsManager.UserSettings.Set("Report", "ReportGraphGeneral", ReportGraphGeneral.ToString());
            Jalrera.Settings.SettingsManager.UserSettings.Set("Report", "ReportGraphItc1", ReportGraphItc1.ToString());
            Jalrera.Settings.SettingsManager.UserSettings.Set("Report", "FileNamingFormat", FileNamingFormat);


            Jalrera.Settings.SettingsManager.UserSettings.Save();
        }

        /// <summary>
        /// Convert from storage temperature (which always is in celcius) to display temperature (in current temp unit).
        /// </summary>
        /// <param name="fTemp"></param>
        /// <returns></returns>
        public static double StorageToScreenTemperature(double fTemp)
        {
            // Storage is in °C. Any unit other than "°C" is treated as Fahrenheit, which holds
            // because Load limits TempUnit to "°C" or "°F".
            if (TempUnit == "°C")
                return fTemp;
            else
                return Helpers.ConvertCtoF(fTemp);
        }

        /// <summary>
        /// Convert from display temperature (in current temp unit) to storage temperature (which always is in celcius).
        /// </summary>
        /// <param name="fTemp"></param>
        /// <returns></returns>
        public static double ScreenToStorageTemperature(double fTemp)
        {
            // This is the inverse of StorageToScreenTemperature and uses the same rule: anything
            // other than "°C" is converted from Fahrenheit.
            if (TempUnit == "°C")
                return fTemp;
            else
                return Helpers.ConvertFtoC(fTemp);
        }
    }
}
