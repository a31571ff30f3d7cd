using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Belrilio300.DataTypes;

namespace Belrilio.ManualControl
{
    /// <summary>
    /// The application object: the main form, the connection, the modes and the registries the
    /// screens share.
    /// </summary>
    internal class ApplicationCore
    {
        private ConnectionHandler connectionHandler;
        private bool serviceMode;
        private bool developmentMode;
        private bool extendedDCEnabled;

        public MainForm MainForm { get; set; }

        public SynchronizationContext SynchronizationContext { get; set; }

        /// <summary>
        /// Queues the call on the UI thread and returns at once; without a UI thread it runs here.
        /// </summary>
        public void ExecuteOnUIThread(Action action)
        {
            if (SynchronizationContext == null)
                action();
            else
                SynchronizationContext.Post(delegate { action(); }, null);
        }

        public ConnectionHandler ConnectionHandler
        {
            get
            {
                if (connectionHandler == null)
                    connectionHandler = new ConnectionHandler();
                return connectionHandler;
            }
        }

        /// <summary>
        /// True from the start of a measurement until it has finished.
        /// </summary>
        public bool Measuring { get; internal set; }

        public event EventHandler ServiceModeChanged;
        public bool ServiceMode
        {
            get { return serviceMode; }
            set
            {
                serviceMode = value;
                ServiceModeChanged?.Invoke(this, new ModeChangedEventArgs(value));
            }
        }

        public event EventHandler DevelopmentModeChanged;
        public bool DevelopmentMode
        {
            get { return developmentMode; }
            set
            {
                developmentMode = value;
                DevelopmentModeChanged?.Invoke(this, new ModeChangedEventArgs(value));
            }
        }

        public event EventHandler ExtendedDCEnabledChanged;
        public bool ExtendedDCEnabled
        {
            get { return extendedDCEnabled; }
            set
            {
                extendedDCEnabled = value;
                ExtendedDCEnabledChanged?.Invoke(this, new ModeChangedEventArgs(value));
            }
        }

        public bool MonitoringEnabled { get; set; }

        public bool IsInDebugMode
        {
            get { return System.Diagnostics.Debugger.IsAttached; }
        }

        /// <summary>
        /// Turns on the features the settings ask for.
        /// </summary>
        public void LoadFeatures()
        {
            ExtendedDCEnabled = Settings.Settings.ExtendedDC;
            Settings.Settings.ExtendedDCChanged += (s, e) => ExtendedDCEnabled = Settings.Settings.ExtendedDC;
            MonitoringEnabled = true;
        }

        public Dictionary<string, Type> SubNameplateSkins { get; } = new Dictionary<string, Type>();

        public void RegisterSubNameplateSkin(string subNameplate, Type skin)
        {
            SubNameplateSkins[subNameplate] = skin;
        }

        public Dictionary<string, Type> SweepExtentions { get; } = new Dictionary<string, Type>();

        public void RegisterSweepExtention(string extention, Type control)
        {
            SweepExtentions[extention] = control;
        }

        /// <summary>
        /// Loads the test-object definitions shipped in the TestObjects folder next to the program.
        /// </summary>
        public void LoadTestObjects()
        {
            string dir = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "TestObjects");
            MeasurementObject.LoadTestObjects(Directory.Exists(dir) ? Directory.GetFiles(dir, "*.xml") : new string[0]);
        }

        /// <summary>
        /// The object type's name in words, e.g. "TwoWindingTransformer" gives "Two winding
        /// transformer", translated.
        /// </summary>
        public string GetObjectTypeFriendlyName(string objType)
        {
            if (string.IsNullOrEmpty(objType))
                return objType;
            StringBuilder name = new StringBuilder(objType.Substring(0, 1));
            for (int i = 1; i < objType.Length; i++)
            {
                if (char.IsUpper(objType[i]) && !char.IsUpper(objType[i - 1]))
                    name.Append(' ').Append(char.ToLower(objType[i]));
                else
                    name.Append(objType[i]);
            }
            return Translate.T(name.ToString());
        }

        /// <summary>
        /// Fills the {name} fields of the format with the exports' values, giving a valid file name.
        /// </summary>
        public string GenerateFileName(ExtentionExport[] exports, string format)
        {
            string name = format;
            foreach (ExtentionExport export in exports)
                name = name.Replace("{" + export.Name + "}", export.Value);
            foreach (char c in Path.GetInvalidFileNameChars())
                name = name.Replace(c, '_');
            return name.Trim();
        }

        /// <summary>
        /// A new sub-nameplate of the known type named by the key.
        /// </summary>
        public object CreateSubNameplate(string key)
        {
            Type type = KnownTypes.Types.Find(t => t.Name == key && typeof(SubNameplate).IsAssignableFrom(t));
            return type == null ? null : Activator.CreateInstance(type);
        }

        public Color BrowseForColor(Color color)
        {
            using (ColorDialog dialog = new ColorDialog())
            {
                dialog.Color = color;
                return dialog.ShowDialog(MainForm) == DialogResult.OK ? dialog.Color : color;
            }
        }

        public void RefreshSelection()
        {
            MainForm.RefreshUpdateSelected();
        }

        public readonly object MODSLock = new object();

        /// <summary>
        /// The default analysis of a measured channel: fits the moisture model to its points (a
        /// DC channel's: the frequency points its sweep measured before, and its polarisation
        /// readings) within the ranges of its match settings, and stores the fit in them; without
        /// a temperature it does not fit.
        /// </summary>
        public void MatchRoutine(DFRSweepChild child)
        {
            MatchSettings settings = child.GetGeneric("MODS", new MatchSettings()) as MatchSettings;
            if (settings == null || settings.Material2 == null || double.IsNaN(settings.Temperature))
                return;
            DCSweepChild dc = child as DCSweepChild;
            List<MODSClr.MeasureData> data = new List<MODSClr.MeasureData>();
            foreach (DFRMeasPoint point in dc == null ? child.Points : ((DCSweepData)dc.SweepData).FreqSweep)
            {
                Belrilio.Math.Complex c = Belrilio.Math.Formulas.CalculateComplexCFromZ(point.Frequency, point.Z);
                if (!(point.Frequency < settings.FreqRange.Min) && !(point.Frequency > settings.FreqRange.Max))
                    data.Add(new MODSClr.MeasureData(point.Frequency, new MODSClr.ComplexC(c.Imag, -c.Real)));
            }
            if (data.Count <= 1)
                return;
            List<MODSClr.MeasureTimeData> time = (dc == null ? null : Belrilio.ManualControl.MODS.MODSHelper.GetTimePointsForMatch(dc.Points)) ?? new List<MODSClr.MeasureTimeData>();

            double c0 = settings.C0Range.Default, x = settings.XRange.Default, y = settings.YRange.Default;
            double moisture = settings.MoistureRange.Default, conductivity = settings.ConductivityRange.Default;
            MODSClr.MatchingInfo info = new MODSClr.MatchingInfo();
            lock (MODSLock)
            {
                MODS.MatchInfo(data.ToArray(), time.ToArray(), 0.001, 0.1, (MODSClr.ErrorMethod)settings.Method, ref info,
                    ref c0, ref x, ref y, MaterialRouter.MaterialIndex(settings.Material1), settings.Temperature, ref moisture,
                    0, settings.Material2.Permitivity, ref conductivity,
                    settings.C0Range.Min, settings.C0Range.Max, settings.XRange.Min, settings.XRange.Max,
                    settings.YRange.Min, settings.YRange.Max, settings.MoistureRange.Min, settings.MoistureRange.Max,
                    settings.ConductivityRange.Min, settings.ConductivityRange.Max);
            }
            settings.C0 = c0;
            settings.X = x;
            settings.Y = y;
            settings.Moisture = moisture;
            settings.Conductivity = conductivity;
            settings.Error = info.error;
            child.Generic["MODS"] = settings;
        }

        /// <summary>
        /// Measure settings of one sweep over the frequency list of the settings (AC), or of one
        /// DC step, at the given amplitude.
        /// </summary>
        public MeasureSettings GetMeasureSettings(double amplitude, bool ac)
        {
            MeasureSettings settings = new MeasureSettings();
            settings.Source = Settings.Settings.GeneratorSel;
            settings.FrequencyLine = Settings.Settings.NetFreq;
            settings.TestLeads = TestLeads.Items == null ? null : TestLeads.GetTestLead(Settings.Settings.TestLead);
            settings.Measurements = new MeasureSettings.MeasurePart[]
            {
                new MeasureSettings.MeasurePart
                {
                    Method = ac ? MeasureSettings.MeasureMethod.ZMsGe : MeasureSettings.MeasureMethod.DC,
                    Amplitude = amplitude,
                    FrequencyList = ac ? Settings.Settings.FrequencyList : "0",
                    Repeat = 1,
                    Standalone = true
                }
            };
            return settings;
        }

        public MODSClr.MODS MODS { get; } = MODSClr.MODSCore.CreateInstance();

        public void CopyFiles(string srcDir, string dstDir, string pattern, bool overwrite)
        {
            if (!Directory.Exists(srcDir))
                return;
            Directory.CreateDirectory(dstDir);
            foreach (string file in Directory.GetFiles(srcDir, pattern))
            {
                string target = Path.Combine(dstDir, Path.GetFileName(file));
                if (overwrite || !File.Exists(target))
                    File.Copy(file, target, overwrite);
            }
        }

        public void CopyDirectory(string srcDir, string dstDir, bool overwrite)
        {
            CopyFiles(srcDir, dstDir, "*", overwrite);
        }

        /// <summary>
        /// Seconds to measure the frequencies of the list: at least a second a frequency, and two
        /// periods at low frequencies; an initial measurement adds a minute.
        /// </summary>
        public int GetTimeEstimate(string freqList, bool init)
        {
            double seconds = init ? 60 : 0;
            foreach (string f in freqList.Split(new char[] { ' ', ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                double freq = Helpers.ParseDouble(f);
                if (freq > 0)
                    seconds += System.Math.Max(1.0, 2.0 / freq);
            }
            return (int)System.Math.Ceiling(seconds);
        }
    }
}
