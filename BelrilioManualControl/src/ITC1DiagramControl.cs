/*
 * Shows capacitance, %DF or %TD and %PF against frequency, and polarization and depolarization
 * current against time, for the sweeps that the test browser checks. It can also list the same
 * data as a plain-text table. Sweep, file and channel events from AppCore fill the Workspace
 * dictionary lazily, with one SweepCurves per (sweep, child). Each entry's curves are attached
 * once to the live graphs, and the toggle buttons and channel checkboxes then only change their
 * Visible and Enabled flags. Static helpers use the same curve-building code to interpolate
 * capacitance and dissipation factor and to draw into a Graphics. Frequencies and times are
 * corrected with a temperature factor before plotting or tabulating.
 */
using Belrilio.ManualControl.Settings;
using Belrilio.ManualControl.TestBrowser;
using Belrilio.Math;
using Belrilio300.DataTypes;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Belrilio.ManualControl
{
    public class ITC1DiagramControl : UserControl
    {
        /// <summary>
        /// Designer container; Dispose disposes it only when disposing is true and it was created.
        /// </summary>
        private IContainer components = null;
        public GraphClr.GraphControl GraphFrequency;
        public GraphClr.GraphControl GraphTime;
        private SplitContainer splitContainer1;
        private Controls.BelrilioButton btnC;
        private Controls.BelrilioButton btnCbis;
        private Controls.BelrilioButton btnDF;
        private Controls.BelrilioButton btnPF;
        private ImageList imageList;
        private Controls.BelrilioButton btnTable;
        private Controls.BelrilioButton btnFreq;
        private Controls.MultiPanel panelView;
        private Controls.MultiPanelPage pageGraphFrequency;
        private Controls.MultiPanelPage pageTable;
        private Controls.MultiPanelPage pageGraphTime;
        private TextBox textTable;
        private Controls.BelrilioButton btnTime;
        private Controls.BelrilioButton btnPol;
        private Controls.BelrilioButton btnDepol;

        /// <summary>
        /// Formats one init-data row for a test configuration. PrintInitData calls one instance of
        /// it once for each of the seven configurations.
        /// </summary>
        private delegate string RenderInitLine(MeasureSettings.Configuration config, InitMeasurePoint point);

        /// <summary>
        /// Exposes the C model button to other code.
        /// </summary>
        public Controls.BelrilioButton Getbtcn()
        {
            return btnC;
        }

        /// <summary>
        /// Exposes the dissipation-factor button, whose text switches between %DF and %TD.
        /// </summary>
        public Controls.BelrilioButton GetbtnDF()
        {
            return btnDF;
        }

        /// <summary>
        /// Holds the six curves drawn for one sweep child. c and cbis belong to the right axis, and
        /// df, pf, pol and depol belong to the left axis. All six share the upper axis as x.
        /// </summary>
        public class SweepCurves
        {
            public Sweep sweep;
            public GraphClr.GraphCurve c, cbis, df, pf, pol, depol;
        }

        /// <summary>
        /// Marker shapes for the four frequency-domain curves. pol and depol are given no shape
        /// here.
        /// </summary>
        public static readonly GraphClr.GraphCurve.ShapeEnum ShapeC = GraphClr.GraphCurve.ShapeEnum.DiamondClosed;
        public static readonly GraphClr.GraphCurve.ShapeEnum ShapeCBis = GraphClr.GraphCurve.ShapeEnum.TriangleUpClosed;
        public static readonly GraphClr.GraphCurve.ShapeEnum ShapeDF = GraphClr.GraphCurve.ShapeEnum.CircleClosed;
        public static readonly GraphClr.GraphCurve.ShapeEnum ShapePF = GraphClr.GraphCurve.ShapeEnum.SquareClosed;

        /// <summary>
        /// Cache of curves keyed by (sweep, child). The private GetSweepCurves fills it and adds
        /// each new entry's curves to GraphFrequency and GraphTime exactly once. Later calls reuse
        /// the same objects, so visibility, colour and data changes apply to curves that are
        /// already on screen.
        /// </summary>
        Dictionary<Tuple<Sweep, SweepChild>, SweepCurves> Workspace = new Dictionary<Tuple<Sweep, SweepChild>, SweepCurves>();

        /// <summary>
        /// Builds the designer layout, then the axes and event hooks, then shows the frequency
        /// page.
        /// </summary>
        public ITC1DiagramControl()
        {
            InitializeComponent();

            // Runs the graph setup and the subscriptions to the static Settings and AppCore events
            // only at run time, so the designer host never touches them.
            if (LicenseManager.UsageMode != LicenseUsageMode.Designtime)
            {
                // Axis setup matches SetupGraph. The Upper axis is the x axis, its button is
                // hidden, and all three axes use log minor ticks.
                GraphFrequency.Graph.AddAxis(GraphClr.GraphAxis.TypeEnum.Linear, GraphClr.GraphAxis.PositionEnum.Upper, 1, 1000, true);
                GraphFrequency.Graph.AddAxis(GraphClr.GraphAxis.TypeEnum.Linear, GraphClr.GraphAxis.PositionEnum.Left, 1, 1000, true);
                GraphFrequency.Graph.AddAxis(GraphClr.GraphAxis.TypeEnum.Linear, GraphClr.GraphAxis.PositionEnum.Right, 1, 1000, true);
                GraphFrequency.Graph.CursorLockEnabled = true;
                GraphClr.GraphAxis Bottom = GraphFrequency.Graph.GetAxis(GraphClr.GraphAxis.PositionEnum.Upper);
                GraphClr.GraphAxis Left = GraphFrequency.Graph.GetAxis(GraphClr.GraphAxis.PositionEnum.Left);
                GraphClr.GraphAxis Right = GraphFrequency.Graph.GetAxis(GraphClr.GraphAxis.PositionEnum.Right);
                Bottom.ButtonVisible = false;
                Bottom.Minor = GraphClr.GraphAxis.MinorEnum.Log;
                Left.Minor = GraphClr.GraphAxis.MinorEnum.Log;
                Right.Minor = GraphClr.GraphAxis.MinorEnum.Log;
                Bottom.Label = Translate.T("Frequency (Hz)");

                GraphTime.Graph.AddAxis(GraphClr.GraphAxis.TypeEnum.Linear, GraphClr.GraphAxis.PositionEnum.Upper, 1, 1000, true);
                GraphTime.Graph.AddAxis(GraphClr.GraphAxis.TypeEnum.Linear, GraphClr.GraphAxis.PositionEnum.Left, 1, 1000, true);
                GraphTime.Graph.AddAxis(GraphClr.GraphAxis.TypeEnum.Linear, GraphClr.GraphAxis.PositionEnum.Right, 1, 1000, true);
                GraphTime.Graph.CursorLockEnabled = true;
                GraphClr.GraphAxis Bottom2 = GraphTime.Graph.GetAxis(GraphClr.GraphAxis.PositionEnum.Upper);
                GraphClr.GraphAxis Left2 = GraphTime.Graph.GetAxis(GraphClr.GraphAxis.PositionEnum.Left);
                GraphClr.GraphAxis Right2 = GraphTime.Graph.GetAxis(GraphClr.GraphAxis.PositionEnum.Right);
                Bottom2.ButtonVisible = false;
                Bottom2.Minor = GraphClr.GraphAxis.MinorEnum.Log;
                Left2.Minor = GraphClr.GraphAxis.MinorEnum.Log;
                Right2.Minor = GraphClr.GraphAxis.MinorEnum.Log;
                Bottom2.Label = Translate.T("Time (s)");

                // These subscriptions on static sources keep this control reachable for as long as
                // those sources live. The shown code never unsubscribes them.
                Settings.Settings.ModelsChanged += OnModelsChanged;
                Settings.Settings.TanDPFChanged += OnTanDPFChanged;

                AppCore.file.SweepUpdatedEvent += OnSweepUpdatedEvent;
                AppCore.file.FileClosingEvent += OnFileClosedEvent;
                AppCore.file.SweepDeletedEvent += OnSweepDeletedEvent;
                AppCore.testBrowser.ChannelCheckedEvent += OnChannelCheckedEvent;
                AppCore.application.DevelopmentModeChanged+=OnDevelopmentModeChanged;
                // Restores the model buttons' pushed state from user settings before any curve
                // exists. GetSweepCurves later reads that state to set the initial visibility of
                // new curves.
                LoadActiveModels();


            }
            // Overrides the designer's start page (pageTable), so the control always opens on the
            // frequency graph.
            panelView.SelectedPage = pageGraphFrequency;
        }



        /// <summary>
        /// Shows or hides the copy-data dropdown on the frequency graph to follow the application's
        /// development mode.
        /// </summary>
        private void OnDevelopmentModeChanged(object sender, EventArgs e)
        {
            GraphFrequency.Graph.DropdownCopyDataEnabled = AppCore.application.DevelopmentMode;
        }

        /// <summary>
        /// Sets btnDF's caption from the new value and leaves it as it was for any other string.
        /// The left-axis label is rebuilt from Settings.Settings.TanDPFSel rather than from
        /// e.value. When both buttons are pushed the label becomes "%DF, %PF" or "%TD, %PF".
        /// </summary>
        private void OnTanDPFChanged(object sender, Belrilio.ManualControl.Settings.StringEventArgs e)
        {
            if (e.value == "%DF")
            {
                btnDF.Text = "%DF";
            }
            else if (e.value == "%TD")
            {
                btnDF.Text = "%TD";
            }

            string label = "";
            if (!btnDF.Hidden && btnDF.Pushed)
            {
                switch (Settings.Settings.TanDPFSel)
                {
                    case "%TD":
                        label = "%TD";
                        break;
                    case "%DF":
                    default:
                        label = "%DF";
                        break;
                }
            }

            if (!btnPF.Hidden && btnPF.Pushed)
            {
                // Appends %PF with a separator only when a DF label already exists, so PF alone
                // gives "%PF".
                label += label.Length > 0 ? ", %PF" : ("%PF");
            }

            GraphFrequency.Graph.GetAxis(GraphClr.GraphAxis.PositionEnum.Left).Label = label;
        }

        /// <summary>
        /// Persists the four model toggles as "True"/"False" strings under the ActiveModels
        /// section. LoadActiveModels and GenerateFreqGraph read them back.
        /// </summary>
        void SaveActiveModels()
        {
            Jalrera.Settings.SettingsManager.UserSettings.Set("ActiveModels", "C", btnC.Pushed.ToString());
            Jalrera.Settings.SettingsManager.UserSettings.Set("ActiveModels", "Cbis", btnCbis.Pushed.ToString());
            Jalrera.Settings.SettingsManager.UserSettings.Set("ActiveModels", "Tand", btnDF.Pushed.ToString());
            Jalrera.Settings.SettingsManager.UserSettings.Set("ActiveModels", "PF", btnPF.Pushed.ToString());
        }

        /// <summary>
        /// Each key falls back to the matching Settings.Settings.ModelX default when nothing is
        /// stored. bool.Parse throws FormatException on any stored text other than true or false
        /// (case is ignored).
        /// </summary>
        void LoadActiveModels()
        {
            btnC.Pushed = bool.Parse(Jalrera.Settings.SettingsManager.UserSettings.Get("ActiveModels", "C", Settings.Settings.ModelC.ToString()));
            btnCbis.Pushed = bool.Parse(Jalrera.Settings.SettingsManager.UserSettings.Get("ActiveModels", "Cbis", Settings.Settings.ModelCbis.ToString()));
            btnDF.Pushed = bool.Parse(Jalrera.Settings.SettingsManager.UserSettings.Get("ActiveModels", "Tand", Settings.Settings.ModelTand.ToString()));
            btnPF.Pushed = bool.Parse(Jalrera.Settings.SettingsManager.UserSettings.Get("ActiveModels", "PF", Settings.Settings.ModelPF.ToString()));
        }

        /// <summary>
        /// Builds a detached set of six curves in the child's colour, with shapes set but no
        /// visibility set and no graph attached. The static helpers use these for one-off
        /// calculations or for adding to a graph they supply.
        /// </summary>
        public static SweepCurves CreateSweepCurves(Sweep sweep, SweepChild child)
        {
            SweepCurves curves = new SweepCurves();

            Color color = child.Color;

            SweepCurves item = new SweepCurves();
            item.sweep = sweep;
            item.c = GraphClr.GraphControl.CreateCurve(GraphClr.GraphAxis.PositionEnum.Upper, GraphClr.GraphAxis.PositionEnum.Right, color);
            item.cbis = GraphClr.GraphControl.CreateCurve(GraphClr.GraphAxis.PositionEnum.Upper, GraphClr.GraphAxis.PositionEnum.Right, color);
            item.pf = GraphClr.GraphControl.CreateCurve(GraphClr.GraphAxis.PositionEnum.Upper, GraphClr.GraphAxis.PositionEnum.Left, color);
            item.df = GraphClr.GraphControl.CreateCurve(GraphClr.GraphAxis.PositionEnum.Upper, GraphClr.GraphAxis.PositionEnum.Left, color);
            item.pol = GraphClr.GraphControl.CreateCurve(GraphClr.GraphAxis.PositionEnum.Upper, GraphClr.GraphAxis.PositionEnum.Left, color);
            item.depol = GraphClr.GraphControl.CreateCurve(GraphClr.GraphAxis.PositionEnum.Upper, GraphClr.GraphAxis.PositionEnum.Left, color);

            item.c.Shape = ShapeC;
            item.cbis.Shape = ShapeCBis;
            item.pf.Shape = ShapePF;
            item.df.Shape = ShapeDF;
            item.pol.AllowJumpBack = false;
            item.depol.AllowJumpBack = false;

            return item;
        }

        /// <summary>
        /// Finds the closest C point at or below freq and the closest at or above it, in any point
        /// order. Example: x = 10, 50, 100 and freq 50. 10 becomes below, 50 replaces it and the
        /// continue skips the above test, and 100 becomes above. A point equal to freq goes to
        /// below unless below already holds that x. A side with no point stays NaN.
        /// </summary>
        private static void GetCapAboveAndBelow(SweepCurves curves, double freq, ref double belowX, ref double belowY, ref double aboveX, ref double aboveY)
        {
            belowX = double.NaN;
            belowY = double.NaN;
            aboveX = double.NaN;
            aboveY = double.NaN;

            for (int i = 0; i < curves.c.Count(); i++)
            {
                double x = double.NaN;
                double y = double.NaN;
                curves.c.GetXY(i, ref x, ref y);

                if (x <= freq)
                {
                    if (double.IsNaN(belowX) || belowX < x)
                    {
                        belowX = x; belowY = y;
                        continue;
                    }
                }

                if (x >= freq)
                {
                    if (double.IsNaN(aboveX) || aboveX > x)
                    {
                        aboveX = x; aboveY = y;
                    }
                }
            }
        }

        /// <summary>
        /// Same search as GetCapAboveAndBelow, but reads the df curve. The loop bound is the count
        /// of the c curve, and both curves are filled together in UpdateCurveData.
        /// </summary>
        private static void GetDFAboveAndBelow(SweepCurves curves, double freq, ref double belowX, ref double belowY, ref double aboveX, ref double aboveY)
        {
            belowX = double.NaN;
            belowY = double.NaN;
            aboveX = double.NaN;
            aboveY = double.NaN;

            for (int i = 0; i < curves.c.Count(); i++)
            {
                double x = double.NaN;
                double y = double.NaN;
                curves.df.GetXY(i, ref x, ref y);

                if (x <= freq)
                {
                    if (double.IsNaN(belowX) || belowX < x)
                    {
                        belowX = x; belowY = y;
                        continue;
                    }
                }

                if (x >= freq)
                {
                    if (double.IsNaN(aboveX) || aboveX > x)
                    {
                        aboveX = x; aboveY = y;
                    }
                }
            }
        }

        /// <summary>
        /// Interpolates the C curve at freq between its neighbours. The result is NaN when freq
        /// lies outside the x range. The curve's x values are already temperature-corrected
        /// frequencies.
        /// </summary>
        public static double GetCapAt20C(SweepCurves curves, double freq)
        {
            double cap20BelowX = double.NaN, cap20BelowY = double.NaN, cap20AboveX = double.NaN, cap20AboveY = double.NaN;
            GetCapAboveAndBelow(curves, freq, ref cap20BelowX, ref cap20BelowY, ref cap20AboveX, ref cap20AboveY);

            return Interpolate(cap20AboveX, cap20AboveY, cap20BelowX, cap20BelowY, freq);
        }

        /// <summary>
        /// Interpolates the df curve (tan delta × 100) at freq. The result is NaN outside the
        /// curve's range.
        /// </summary>
        private static double GetDFAt20C(SweepCurves curves, double freq)
        {
            double df20BelowX = double.NaN, df20BelowY = double.NaN, df20AboveX = double.NaN, df20AboveY = double.NaN;
            GetDFAboveAndBelow(curves, freq, ref df20BelowX, ref df20BelowY, ref df20AboveX, ref df20AboveY);

            return Interpolate(df20AboveX, df20AboveY, df20BelowX, df20BelowY, freq);
        }

        /// <summary>
        /// Returns NaN unless there is a neighbour on both sides. Log interpolation is used only
        /// when all four coordinates and freq are strictly positive, and linear interpolation
        /// otherwise. A negative or zero y on either neighbour therefore switches to the linear
        /// path.
        /// </summary>
        private static double Interpolate(double aboveX, double aboveY, double belowX, double belowY, double freq)
        {
            if (double.IsNaN(aboveX) || double.IsNaN(belowX))
            {
                return double.NaN;
            }

            if (aboveX > 0 && aboveY > 0 && belowX > 0 && belowY > 0 && freq > 0)
            {
                return LogInterpolate.Interpolate(aboveX, aboveY, belowX, belowY, freq);
            }
            return LinInterpolate.Interpolate(aboveX, aboveY, belowX, belowY, freq);
        }

        /// <summary>
        /// Fills a temporary curve set from the child and reads C at Settings.Settings.ITCFreq and
        /// at 1.0 Hz. Nothing is added to any graph or to Workspace.
        /// </summary>
        public static void GetCapAt20C(Sweep sweep, DFRSweepChild child, ref double cap50Hz, ref double cap1Hz)
        {
            SweepCurves curves = CreateSweepCurves(sweep, child);
            UpdateCurveData(curves, child);

            cap50Hz = GetCapAt20C(curves, Settings.Settings.ITCFreq);
            cap1Hz = GetCapAt20C(curves, 1.0);

        }

        /// <summary>
        /// Builds temporary curves for the child and returns the interpolated df value at freq, or
        /// NaN if freq is outside the data.
        /// </summary>
        public static double GetDFAt20C(Sweep sweep, DFRSweepChild child, double freq)
        {
            SweepCurves curves = CreateSweepCurves(sweep, child);
            UpdateCurveData(curves, child);
            return GetDFAt20C(curves, freq);
        }

        /// <summary>
        /// Static counterpart of the cached lookup. It creates fresh curves each call and adds all
        /// six to the single graph passed in. The report renderers use it with an offscreen
        /// GraphControl.
        /// </summary>
        public static SweepCurves GetSweepCurves(Sweep sweep, SweepChild child, GraphClr.GraphControl gc)
        {
            SweepCurves item = CreateSweepCurves(sweep, child);
            gc.Graph.AddCurve(item.c);
            gc.Graph.AddCurve(item.cbis);
            gc.Graph.AddCurve(item.df);
            gc.Graph.AddCurve(item.pf);
            gc.Graph.AddCurve(item.pol);
            gc.Graph.AddCurve(item.depol);

            return item;
        }

        /// <summary>
        /// Returns the cached curves for (sweep, child) or creates them. A new set gets its
        /// visibility from the current buttons: the four frequency curves need their button pushed
        /// and not hidden, and pol and depol follow only btnPol and btnDepol. The four frequency
        /// curves go on GraphFrequency and pol and depol on GraphTime. Only then is the entry
        /// stored, so each curve is added to a graph once per key.
        /// </summary>
        private SweepCurves GetSweepCurves(Sweep sweep, SweepChild child)
        {
            SweepCurves item;
            if (!Workspace.TryGetValue(Tuple.Create(sweep, child), out item))
            {
                Color color = child.Color;

                item = new SweepCurves();
                item.sweep = sweep;
                item.c = GraphClr.GraphControl.CreateCurve(GraphClr.GraphAxis.PositionEnum.Upper, GraphClr.GraphAxis.PositionEnum.Right, color);
                item.cbis = GraphClr.GraphControl.CreateCurve(GraphClr.GraphAxis.PositionEnum.Upper, GraphClr.GraphAxis.PositionEnum.Right, color);
                item.pf = GraphClr.GraphControl.CreateCurve(GraphClr.GraphAxis.PositionEnum.Upper, GraphClr.GraphAxis.PositionEnum.Left, color);
                item.df = GraphClr.GraphControl.CreateCurve(GraphClr.GraphAxis.PositionEnum.Upper, GraphClr.GraphAxis.PositionEnum.Left, color);
                item.pol = GraphClr.GraphControl.CreateCurve(GraphClr.GraphAxis.PositionEnum.Upper, GraphClr.GraphAxis.PositionEnum.Left, color);
                item.depol = GraphClr.GraphControl.CreateCurve(GraphClr.GraphAxis.PositionEnum.Upper, GraphClr.GraphAxis.PositionEnum.Left, color);

                item.c.Shape = ShapeC;
                item.cbis.Shape = ShapeCBis;
                item.pf.Shape = ShapePF;
                item.df.Shape = ShapeDF;

                item.c.Visible = btnC.Pushed && !btnC.Hidden;
                item.cbis.Visible = btnCbis.Pushed && !btnCbis.Hidden;
                item.df.Visible = btnDF.Pushed && !btnDF.Hidden;
                item.pf.Visible = btnPF.Pushed && !btnPF.Hidden;
                item.pol.Visible = btnPol.Pushed;
                item.pol.AllowJumpBack = false;
                item.depol.Visible = btnDepol.Pushed;
                item.depol.AllowJumpBack = false;

                GraphFrequency.Graph.AddCurve(item.c);
                GraphFrequency.Graph.AddCurve(item.cbis);
                GraphFrequency.Graph.AddCurve(item.df);
                GraphFrequency.Graph.AddCurve(item.pf);
                GraphTime.Graph.AddCurve(item.pol);
                GraphTime.Graph.AddCurve(item.depol);

                Workspace.Add(Tuple.Create(sweep, child), item);
            }

            return item;
        }
        /// <summary>
        /// Channel checkboxes drive the curves' Enabled flag, while the model buttons drive
        /// Visible. The table prints a column only when both are set. Indexing Children by
        /// e.Channel creates the curves on first use if no sweep update has done so yet.
        /// </summary>
        private void OnChannelCheckedEvent(object sender, ChannelCheckedEventArgs e)
        {

            SweepCurves item = GetSweepCurves(e.Sweep, e.Sweep.MeasureData.Children[e.Channel]);
            item.c.Enabled = e.Checked;
            item.cbis.Enabled = e.Checked;
            item.pf.Enabled = e.Checked;
            item.df.Enabled = e.Checked;
            item.pol.Enabled = e.Checked;
            item.depol.Enabled = e.Checked;

            DoSelectiveUpdate(null);
        }

        /// <summary>
        /// Detaches from both graphs every cached curve that belongs to any sweep of the closing
        /// file. The file is then passed on, so RenderTable skips it by file name.
        /// </summary>
        private void OnFileClosedEvent(object sender, FileEventArgs e)
        {
            foreach (Sweep sweep in e.File.TestObject.Sequence.SweepList)
            {
                foreach (var pair in Workspace)
                {
                    if (pair.Key.Item1 == sweep)
                    {
                        GraphFrequency.Graph.DelCurve(pair.Value.c);
                        GraphFrequency.Graph.DelCurve(pair.Value.cbis);
                        GraphFrequency.Graph.DelCurve(pair.Value.df);
                        GraphFrequency.Graph.DelCurve(pair.Value.pf);
                        GraphTime.Graph.DelCurve(pair.Value.pol);
                        GraphTime.Graph.DelCurve(pair.Value.depol);
                    }
                }

            }

            DoSelectiveUpdate(e.File);
        }

        /// <summary>
        /// Detaches the deleted sweep's curves from both graphs for every child key that matches,
        /// then refreshes the visible view.
        /// </summary>
        private void OnSweepDeletedEvent(object sender, SweepUpdatedEventArgs e)
        {
            foreach (var pair in Workspace)
            {
                if (pair.Key.Item1 == e.Sweep)
                {
                    GraphFrequency.Graph.DelCurve(pair.Value.c);
                    GraphFrequency.Graph.DelCurve(pair.Value.cbis);
                    GraphFrequency.Graph.DelCurve(pair.Value.df);
                    GraphFrequency.Graph.DelCurve(pair.Value.pf);
                    GraphTime.Graph.DelCurve(pair.Value.pol);
                    GraphTime.Graph.DelCurve(pair.Value.depol);
                }
            }

            DoSelectiveUpdate(null);
        }

        /// <summary>
        /// Refills the curves for every DFR or DC child of the updated sweep. The type test sends
        /// any child that is also a DCSweepChild to the DC branch. RenderTable runs only when at
        /// least one child was refilled, and it returns at once unless the table view is active.
        /// </summary>
        private void OnSweepUpdatedEvent(object sender, SweepUpdatedEventArgs e)
        {
            SweepChildren children = e.Sweep.MeasureData.Children;
            bool doUpdateTable = false;
            foreach (SweepChild child in children)
            {
                if (child is DFRSweepChild && !(child is DCSweepChild))
                {
                    SweepCurves item = GetSweepCurves(e.Sweep, child);
                    UpdateCurveData(item, child as DFRSweepChild);
                    doUpdateTable = true;
                }
                else
                    if (child is DCSweepChild)
                {
                    SweepCurves item = GetSweepCurves(e.Sweep, child);
                    // Pol and depol are always computed; the buttons only decide their visibility.
                    UpdateCurveData(item, child as DCSweepChild, true, true);
                    doUpdateTable = true;
                }
            }

            if (doUpdateTable)
            {
                RenderTable();
            }
        }

        /// <summary>
        /// Draws a frequency graph for the given children into graphics through its device context.
        /// Curve Enabled flags come from the stored ActiveModels settings, not from this control's
        /// buttons. The Graphics object must not be used between GetHdc and ReleaseHdc, so all
        /// drawing goes through hdc.
        /// </summary>
        public static void GenerateFreqGraph(Graphics graphics, List<Belrilio300.DataTypes.SweepChild> children, int width, int height, int index)
        {
            IntPtr hdc = graphics.GetHdc();

            GraphClr.GraphControl myGraph = new GraphClr.GraphControl();
            SetupGraph(myGraph.Graph);

            foreach (SweepChild child in children)
            {
                if (child is DFRSweepChild)
                {
                    SweepCurves item = GetSweepCurves(child.SweepData.Sweep, child, myGraph);
                    UpdateCurveData(item, child as DFRSweepChild);
                    item.c.Enabled = bool.Parse(Jalrera.Settings.SettingsManager.UserSettings.Get("ActiveModels", "C", Settings.Settings.ModelC.ToString()));
                    item.cbis.Enabled = bool.Parse(Jalrera.Settings.SettingsManager.UserSettings.Get("ActiveModels", "Cbis", Settings.Settings.ModelCbis.ToString()));
                    item.df.Enabled = bool.Parse(Jalrera.Settings.SettingsManager.UserSettings.Get("ActiveModels", "Tand", Settings.Settings.ModelTand.ToString()));
                    item.pf.Enabled = bool.Parse(Jalrera.Settings.SettingsManager.UserSettings.Get("ActiveModels", "PF", Settings.Settings.ModelPF.ToString()));
                }
            }
            // Recomputes the graph before Draw renders it at the requested pixel size.
            myGraph.Graph.RedrawGraph();
            myGraph.Graph.Draw(hdc, width, height);
            graphics.ReleaseHdc(hdc);
        }

        /// <summary>
        /// Time-domain counterpart of GenerateFreqGraph. It uses only DC children, always fills pol
        /// and depol, and relabels the x axis after SetupGraph has set the frequency label.
        /// </summary>
        public static void GenerateTimeGraph(Graphics graphics, List<Belrilio300.DataTypes.SweepChild> children, int width, int height, int index)
        {
            IntPtr hdc = graphics.GetHdc();

            GraphClr.GraphControl myGraph = new GraphClr.GraphControl();
            SetupGraph(myGraph.Graph);
            myGraph.Graph.GetAxis(GraphClr.GraphAxis.PositionEnum.Upper).Label = Translate.T("Time (s)");

            foreach (SweepChild child in children)
            {
                if (child is DCSweepChild)
                {
                    SweepCurves item = GetSweepCurves(child.SweepData.Sweep, child, myGraph);
                    UpdateCurveData(item, child as DCSweepChild, true, true);
                    item.pol.Enabled = true;
                    item.depol.Enabled = true;
                }
            }
            myGraph.Graph.RedrawGraph();
            myGraph.Graph.Draw(hdc, width, height);
            graphics.ReleaseHdc(hdc);
        }



        /// <summary>
        /// Axis setup shared by the offscreen graphs. It matches the constructor's setup of
        /// GraphFrequency.
        /// </summary>
        private static void SetupGraph(GraphClr.GraphCtrl graphCtrl)
        {
            graphCtrl.AddAxis(GraphClr.GraphAxis.TypeEnum.Linear, GraphClr.GraphAxis.PositionEnum.Upper, 1, 1000, true);
            graphCtrl.AddAxis(GraphClr.GraphAxis.TypeEnum.Linear, GraphClr.GraphAxis.PositionEnum.Left, 1, 1000, true);
            graphCtrl.AddAxis(GraphClr.GraphAxis.TypeEnum.Linear, GraphClr.GraphAxis.PositionEnum.Right, 1, 1000, true);
            graphCtrl.CursorLockEnabled = true;
            GraphClr.GraphAxis Bottom = graphCtrl.GetAxis(GraphClr.GraphAxis.PositionEnum.Upper);
            GraphClr.GraphAxis Left = graphCtrl.GetAxis(GraphClr.GraphAxis.PositionEnum.Left);
            GraphClr.GraphAxis Right = graphCtrl.GetAxis(GraphClr.GraphAxis.PositionEnum.Right);
            Bottom.ButtonVisible = false;
            Bottom.Minor = GraphClr.GraphAxis.MinorEnum.Log;
            Left.Minor = GraphClr.GraphAxis.MinorEnum.Log;
            Right.Minor = GraphClr.GraphAxis.MinorEnum.Log;
            Bottom.Label = Translate.T("Frequency (Hz)");
        }
        /// <summary>
        /// Clears and refills the four frequency curves from the child's points, and copies the
        /// child's colour onto them so a colour change shows on refresh. The temperature factor
        /// comes from the child's "MODS" MatchSettings, with a default-created one when none is
        /// stored. It scales each x value, and the y values are left uncorrected.
        /// </summary>
        public static void UpdateCurveData(SweepCurves curves, DFRSweepChild child)
        {
            curves.c.RemoveAll();
            curves.cbis.RemoveAll();
            curves.df.RemoveAll();
            curves.pf.RemoveAll();

            curves.c.Color = child.Color;
            curves.cbis.Color = child.Color;
            curves.df.Color = child.Color;
            curves.pf.Color = child.Color;

            //Get temperature from meassure
            double factor = GetTemperatureCompensationFactor(((MatchSettings)child.GetGeneric("MODS", MatchSettings.CreateDefault())).Temperature, 20);

            
            // For each point, c = 1/(2π·f·Z). C plots c.Imag, cbis plots c.Real and df plots tan
            // delta × 100. pf plots c.Real/|c| × 100. Example: c.Real = 0.01 and c.Imag = 1 give
            // 0.01/√1.0001 × 100 ≈ 1.0.
            foreach (DFRMeasPoint p in child.Points)
            {
                double tandelta = 0;
                Complex c = 1 / (2 * System.Math.PI * p.Frequency * p.Z);
                tandelta = Formulas.CalculateTanDeltaFromComplexC(c);
                    
                double x = p.Frequency * factor;
                curves.df.AddXY(x, tandelta * 100.0);
                curves.c.AddXY(x, c.Imag);
                curves.cbis.AddXY(x, c.Real);
                curves.pf.AddXY(x, (c.Real / System.Math.Sqrt(System.Math.Pow(c.Real, 2.0) + System.Math.Pow(c.Imag, 2.0))) * 100.0);
            }
        }

        /// <summary>
        /// Picks the insulation type for the selected bushing first, because that choice is global
        /// state read by Coolant1s.CompensationFactor. Call order matters: the factor depends on
        /// whatever type is selected at call time.
        /// </summary>
        public static double GetTemperatureCompensationFactor(double fromTemperature, double toTemperature = 20.0)
        {
            //Get Active Insulation type for Activation Energy
            findCorrectInsulationTypeForActivationEnergy();
            return Coolant1s.CompensationFactor(fromTemperature, toTemperature);
        }

        /// <summary>
        /// Multiplies a measured frequency by the factor for correcting fromTemperature to 20.
        /// </summary>
        private static double GetFrequencyDependingOnTemperature(double measuredFrequency, double fromTemperature)
        {
            double toTemperature = 20.0;
            return measuredFrequency * GetTemperatureCompensationFactor(fromTemperature, toTemperature);
        }

        /// <summary>
        /// Chooses an insulation type only when more than one bushing exists. The selected child's
        /// name is cut at its first '-' (for example "16-BPB" becomes "16") and matched against
        /// bushing names. For each match, the matching Coolant1 index is selected. Any exception,
        /// including a null name reaching Trim, falls to the outer catch and calls
        /// GetSelectedInsulationType. Zero or one bushing also uses GetSelectedInsulationType.
        /// </summary>
        private static void findCorrectInsulationTypeForActivationEnergy()
        {
            Bushings bushings = null;
            try
            {
                bushings = AppCore.GetBushings();
            }
            catch { }

            try
            {
                if (bushings != null && bushings.Items.Count > 1)
                {
                    string activeChannelName = null;
                    try
                    {
                        activeChannelName = AppCore.testBrowser.browserController.SelectedFile.Selected.SelectedChild.Name;
                        int devider = activeChannelName.IndexOf('-'); //Used to get to Bushing name  (16-BPB -> 16)
                        if (devider > 0)
                        {
                            activeChannelName = activeChannelName.Substring(0, devider);
                        }
                    }
                    catch { }

                    if (bushings != null) //For Bushing type
                    {
                        if (bushings.Items.Count > 1)
                        {
                            for (int i = 0; i < bushings.Items.Count; i++)
                            {
                                Bushing bush = bushings.Items[i];
                                if (bush.Name == activeChannelName.Trim())
                                {
                                    Coolant1s.SetSelectedInsulationType(CheckInsulationType(bush.InsulationTyp));
                                }
                            }
                        }
                    }
                    else //For Transformerwinding - Set selected
                    {
                        Coolant1s.GetSelectedInsulationType();
                    }
                }
                else
                {
                    Coolant1s.GetSelectedInsulationType();
                }
            }
            catch //If failed to get insu - set default settings
            {
                Coolant1s.GetSelectedInsulationType();
            }
        }

        /// <summary>
        /// Returns the position of the first Coolant1 whose Name equals InsType. Example: items
        /// "A", "B", "C" with "C" gives 2. An unknown or null name gives 0, the same index as the
        /// first item.
        /// </summary>
        private static int CheckInsulationType(string InsType)
        {
            int ind = 0;
            foreach (Coolant1 item in Coolant1s.Items)
            {
                if (item.Name == InsType)
                {
                    return ind;
                }
                ind++;
            }
            return 0;
        }
        /// <summary>
        /// Clears pol and depol, and leaves both empty when neither flag is set. The callers shown
        /// always pass true for both. Points go to pol until the first time a value is smaller than
        /// the one before it. After that every point goes to depol, with its current negated.
        /// Example: times 0, 10, 20, 0, 10 give three pol points and two depol points.
        /// </summary>
        public static void UpdateCurveData(SweepCurves curves, DCSweepChild child, bool showPol, bool showDepol)
        {
            curves.pol.RemoveAll();
            curves.depol.RemoveAll();

            if (!showPol && !showDepol)
            {
                return;
            }

            curves.pol.Color = child.Color;
            curves.depol.Color = child.Color;

            double measuredTemperature = (child.GetGeneric("MODS", new MatchSettings()) as MatchSettings).Temperature;

            bool isDepol = false;
            double lastTime = 0.0;

            // The same factor corrects both axes in opposite directions: time is divided by it and
            // current is multiplied by it.
            double factor = GetTemperatureCompensationFactor(measuredTemperature, 20);
            double inverseFactor = 1 / factor;


            foreach (DCChannelPoint p in child.Points)
            {
                if (p.Time < lastTime)
                {
                    isDepol = true;
                }
                lastTime = p.Time;
                double x = p.Time * inverseFactor;
                double y = p.Current * factor;
                if (isDepol)
                {
                    // Scales each time by 0.001 for the graph's "Time (s)" axis. The DC table
                    // prints the unscaled p.Time under "Time (ms)".
                    curves.depol.AddXY(x * 0.001, -y);
                }
                else
                {
                    curves.pol.AddXY(x * 0.001, y);
                }
            }
        }
        /// <summary>
        /// Only the C model can be hidden by a settings change. The handler then reuses the
        /// model-click path to relabel the axes, refresh the curves and save the toggles.
        /// </summary>
        private void OnModelsChanged(object sender, Belrilio.ManualControl.Settings.ModelEventArgs e)
        {
            btnC.Hidden = !e.modelC;

            btnModel_Click(sender, e);
        }

        /// <summary>
        /// Sets btnDF's caption from the stored tan-delta selection at load, before any
        /// TanDPFChanged event arrives. Any value other than "%TD" shows "%DF".
        /// </summary>
        private void DiagramControl_Load(object sender, EventArgs e)
        {
            switch (Settings.Settings.TanDPFSel)
            {
                case "%TD":
                    btnDF.Text = "%TD";
                    break;
                case "%DF":
                default:
                    btnDF.Text = "%DF";
                    break;
            }
        }


        /// <summary>
        /// Uses IsSplitterFixed as a dragging flag and moves the splitter by hand in MouseMove. The
        /// designer starts the container with the flag set.
        /// </summary>
        private void splitter_MouseDown(object sender, MouseEventArgs e)
        {
            SplitContainer container = (sender as SplitContainer);
            container.IsSplitterFixed = true;
        }

        /// <summary>
        /// While the flag is set and the left button is held, the splitter follows the pointer only
        /// strictly inside the container. Moving without the left button clears the flag and ends
        /// the drag.
        /// </summary>
        private void splitter_MouseMove(object sender, MouseEventArgs e)
        {
            SplitContainer container = (sender as SplitContainer);
            if (container.IsSplitterFixed)
            {
                if (e.Button.Equals(MouseButtons.Left))
                {
                    if (container.Orientation.Equals(Orientation.Vertical))
                    {
                        if (e.X > 0 && e.X < container.Width)
                        {
                            container.SplitterDistance = e.X;
                        }
                    }
                    else
                    {
                        if (e.Y > 0 && e.Y < container.Height)
                        {
                            container.SplitterDistance = e.Y;
                        }
                    }
                    container.Refresh();
                }
                else
                    container.IsSplitterFixed = false;
            }
        }

        /// <summary>
        /// Ends a manual splitter drag.
        /// </summary>
        private void splitter_MouseUp(object sender, MouseEventArgs e)
        {
            SplitContainer container = (sender as SplitContainer);
            container.IsSplitterFixed = false;
        }

        /// <summary>
        /// Rebuilds both y-axis labels from the model buttons. Capacitance goes on the Right axis,
        /// to match the c and cbis curves, and %DF/%TD and %PF go on the Left axis. Each axis shows
        /// if it has a label or if the other has none. Example: only C pushed shows Right and hides
        /// Left, and nothing pushed shows both unlabeled. It then updates curve visibility and
        /// saves the toggles.
        /// </summary>
        private void btnModel_Click(object sender, EventArgs e)
        {
            string label = "";
            string labelLeft = "";

            if ((!btnC.Hidden && btnC.Pushed) || (!btnCbis.Hidden && btnCbis.Pushed))
            {
                labelLeft = Translate.T("Capacitance (F)");
            }

            if (!btnDF.Hidden && btnDF.Pushed)
            {
                switch (Settings.Settings.TanDPFSel)
                {
                    case "%TD":
                        label = "%TD";
                        break;
                    case "%DF":
                    default:
                        label = "%DF";
                        break;
                }
            }

            if (!btnPF.Hidden && btnPF.Pushed)
            {
                label += label.Length > 0 ? ", %PF" : ("%PF");
            }

            GraphClr.GraphAxis ly = GraphFrequency.Graph.GetAxis(GraphClr.GraphAxis.PositionEnum.Right);
            ly.Label = labelLeft;
            ly.Visible = (labelLeft.Length > 0 || label.Length == 0);

            GraphClr.GraphAxis ry = GraphFrequency.Graph.GetAxis(GraphClr.GraphAxis.PositionEnum.Left);
            ry.Label = label;
            ry.Visible = (label.Length > 0 || labelLeft.Length == 0);

            UpdateGraphs();

            SaveActiveModels();
        }



        /// <summary>
        /// Applies the button state to every cached curve. A hidden model button hides its curves
        /// even when pushed. pol and depol follow their buttons alone. Afterwards only the active
        /// view is refreshed.
        /// </summary>
        private void UpdateGraphs()
        {
            foreach (var pair in Workspace)
            {
                pair.Value.c.Visible = (!btnC.Hidden && btnC.Pushed);
                pair.Value.cbis.Visible = (!btnCbis.Hidden && btnCbis.Pushed);
                pair.Value.df.Visible = (!btnDF.Hidden && btnDF.Pushed);
                pair.Value.pf.Visible = (!btnPF.Hidden && btnPF.Pushed);
                pair.Value.pol.Visible = (btnPol.Pushed);
                pair.Value.depol.Visible = (btnDepol.Pushed);
            }
            DoSelectiveUpdate();
        }

        /// <summary>
        /// Redraws only the view that is active: table first, then frequency, then time. The
        /// optional file is excluded from the table.
        /// </summary>
        private void DoSelectiveUpdate(BelrilioFile e = null)
        {
            if (btnTable.Pushed)
            {
                RenderTable(e);
            }
            else
                if (btnFreq.Pushed)
            {
                GraphFrequency.Graph.RedrawGraph();
            }
            else
                if (btnTime.Pushed)
            {
                GraphTime.Graph.RedrawGraph();
            }

        }

        /// <summary>
        /// Rebuilds the whole text table for every open file except e, when the table view is
        /// active. The header and its "=" rule are built first from the current button state. The
        /// method returns before clearing the text box if the browser controller does not exist
        /// yet, so the old text stays.
        /// </summary>
        private void RenderTable(BelrilioFile e = null)
        {
            if (!btnTable.Pushed)
            {
                return;
            }

            int trimSize = 15;
            string divider = "**********************************************************************************";
            string header = Translate.T("Frequency:").PadRight(trimSize) + "\t";
            header += (!btnC.Hidden && btnC.Pushed) ? "C".PadRight(trimSize) + "\t" : "";
            header += (!btnCbis.Hidden && btnCbis.Pushed) ? "C''".PadRight(trimSize) + "\t" : "";
            if (Settings.Settings.TanDPFSel == "%TD")
            {
                header += (!btnDF.Hidden && btnDF.Pushed) ? "%TD".PadRight(trimSize) + "\t" : "";
            }
            else
            {
                header += (!btnDF.Hidden && btnDF.Pushed) ? "%DF".PadRight(trimSize) + "\t" : "";
            }
            header += (!btnPF.Hidden && btnPF.Pushed) ? "#PF".PadRight(trimSize) + "\t" : "";
            // A row of '=' exactly as long as the header. It separates each child block from its
            // data.
            string space = "".PadRight(header.Length, '=');

            if (AppCore.testBrowser.browserController == null)
            {
                return;
            }

            textTable.Clear();
            foreach (FileController fc in AppCore.testBrowser.browserController.Files)
            {
                if (e != null && e.FileName == fc.File.FileName)
                {
                    continue;
                }

                TestObject testObj = fc.File.TestObject;
                string name = System.IO.Path.GetFileNameWithoutExtension(testObj.File.FileName);
                // Centres the file name over the star divider. PadLeft to (L − n)/2 + n puts about
                // (L − n)/2 spaces in front. Example: an 80-character divider and a 10-character
                // name pad to 45.
                string fileTable = divider + "\r\n" + (name.PadLeft((divider.Length - name.Length) / 2 + name.Length)) + "\r\n" + divider + "\r\n\r\n";

                foreach (Sweep s in testObj.Sequence.SweepList)
                {
                    // Reset for each sweep so its init data prints once, above the first child
                    // block that is printed.
                    bool initDataPrinted = false;
                    if (s.MeasureData is DFRSweepData)
                    {
                        RenderDFRTable(ref fileTable, s, space, ref initDataPrinted, trimSize, header);
                    }
                    else if (s.MeasureData is DCSweepData)
                    {
                        RenderDCTable(ref fileTable, s, space, ref initDataPrinted, trimSize);

                        DCSweepData dcData = s.MeasureData as DCSweepData;
                        // A DC sweep's frequency data is listed only after its DC block printed
                        // the init data. The first child's MODS settings supply the temperature.
                        if (dcData.FreqSweep != null && initDataPrinted) //Polarization Depolarization
                        {
                            DCSweepChild ch = dcData.Children[0] as DCSweepChild;

                            if (ch != null)
                            {
                                MatchSettings matchSettings = ch.GetGeneric("MODS") as MatchSettings;

                                RenderFrequencyTable(ref fileTable, dcData.FreqSweep, space, trimSize, header, matchSettings);
                            }
                        }

                    }
                }
                textTable.Text += fileTable;
            }

        }

        /// <summary>
        /// Lists each child whose Type text is "ITC1", when at least one of its four frequency
        /// curves is both visible and enabled. Rows read index i from all four curves. Each child's
        /// curves are filled in one loop in UpdateCurveData, so they share x values and counts.
        /// </summary>
        private void RenderDFRTable(ref String fileTable, Sweep s, String space, ref bool initDataPrinted, int length, String header)
        {
            foreach (SweepChild child in s.MeasureData.Children)
            {
                if (child.Type.ToString() == "ITC1")
                {
                    SweepCurves curves = GetSweepCurves(s, child);
                    if ((curves.c.Visible && curves.c.Enabled) || (curves.cbis.Visible && curves.cbis.Enabled) ||
                        (curves.df.Visible && curves.df.Enabled) || (curves.pf.Visible && curves.pf.Enabled))
                    {
                        fileTable += space + "\r\n" + child.Name + (s.DateTime == DateTime.MinValue ? "\r\n\r\n" : " - (" + s.DateTime.ToString() + ")\r\n\r\n");
                        PrintInitData(ref fileTable, ref initDataPrinted, length, s);
                        fileTable += header + "\r\n";
                        fileTable += space + "\r\n";
                        for (int i = 0; i < curves.c.Count(); i++)
                        {
                            double x = 0;
                            double y1 = 0;
                            double y2 = 0;
                            double y3 = 0;
                            double y4 = 0;
                            curves.c.GetXY(i, ref x, ref y1);
                            curves.cbis.GetXY(i, ref x, ref y2);
                            curves.df.GetXY(i, ref x, ref y3);
                            curves.pf.GetXY(i, ref x, ref y4);

                            string row = x.ToString("G6").PadRight(length) + "\t";
                            // Columns use the same visible-and-enabled test as the block check.
                            // The header instead follows the buttons, and the two line up because
                            // UpdateGraphs copies the button state into Visible.
                            row += (curves.c.Visible && curves.c.Enabled) ? y1.ToString("G6").PadRight(length) + "\t" : "";
                            row += (curves.cbis.Visible && curves.cbis.Enabled) ? y2.ToString("G6").PadRight(length) + "\t" : "";
                            row += (curves.df.Visible && curves.df.Enabled) ? y3.ToString("G6").PadRight(length) + "\t" : "";
                            row += (curves.pf.Visible && curves.pf.Enabled) ? y4.ToString("G6").PadRight(length) + "\t" : "";

                            fileTable += row + "\r\n";
                        }
                        fileTable += "\r\n\r\n";
                    }
                }
            }
        }

        /// <summary>
        /// Returns at once unless pol or depol is toggled on. The foreach casts every child to
        /// DCSweepChild. Raw time, voltage and current are printed without the temperature factor
        /// that the plotted curves use.
        /// </summary>
        private void RenderDCTable(ref String fileTable, Sweep s, String space, ref bool initDataPrinted, int length)
        {
            if (!btnPol.Pushed && !btnDepol.Pushed)
            {
                return;
            }

            foreach (DCSweepChild child in s.MeasureData.Children)
            {
                SweepCurves curves = GetSweepCurves(s, child);
                if ((curves.pol.Visible && curves.pol.Enabled) || (curves.depol.Visible && curves.depol.Enabled))
                {
                    fileTable += space + "\r\n" + child.Name + (s.DateTime == DateTime.MinValue ? "\r\n\r\n" : " - (" + s.DateTime.ToString() + ")\r\n\r\n");
                    PrintInitData(ref fileTable, ref initDataPrinted, length, s);
                    fileTable += Translate.T("Time (ms)").PadRight(length) + "\t" + Translate.T("Voltage (V)").PadRight(length) + "\t" + Translate.T("Current (A)").PadRight(length) + "\r\n";
                    foreach (DCChannelPoint p in child.Points)
                    {
                        string row = p.Time.ToString("G6").PadRight(length) + "\t" + p.Voltage.ToString("G6").PadRight(length) + "\t" + p.Current.ToString("G6").PadRight(length);
                        fileTable += row + "\r\n";
                    }
                    fileTable += "\r\n\r\n";
                }
            }

        }

        /// <summary>
        /// Tabulates a frequency sweep of a DC measurement from Z directly rather than from curves.
        /// The x column is m.freq times the temperature factor. DF here is c.Real/c.Imag × 100.
        /// Example: c.Real = 0.02 and c.Imag = 1 give 2.0. The method returns early on no points or
        /// no selected model.
        /// </summary>
        private void RenderFrequencyTable(ref String fileTable, DFRMeasPoints freqSweep, String space, int length, String header, MatchSettings matchSettings)
        {
            if (freqSweep == null || freqSweep.Count == 0)
            {
                return;
            }
            bool showC = btnC.Pushed && !btnC.Hidden;
            bool showCbis = btnCbis.Pushed && !btnCbis.Hidden;
            bool showDF = btnDF.Pushed && !btnDF.Hidden;
            bool showPF = btnPF.Pushed && !btnPF.Hidden;

            if (!showC && !showCbis && !showDF && !showPF)
            {
                return;
            }

            double measuredTemperature = matchSettings.Temperature;

            double factor = GetTemperatureCompensationFactor(measuredTemperature, 20);

            fileTable += header + "\r\n";

            foreach (DFRMeasPoint p in freqSweep)
            {
                Complex c = Formulas.CalculateComplexCFromZ(p.Frequency, p.Z);
                MODSClr.MeasureData m = new MODSClr.MeasureData(p.Frequency, new MODSClr.ComplexC(c.Imag, -c.Real));

                double frequencyNew = m.freq * factor;

                double y = c.Imag;
                double y2 = c.Real;
                double y3 = (c.Real / c.Imag) * 100.0;
                double y4 = (c.Real / System.Math.Sqrt(System.Math.Pow(c.Real, 2.0) + System.Math.Pow(c.Imag, 2.0))) * 100.0;

                string row = frequencyNew.ToString("G6").PadRight(length) + "\t";
                row += showC ? y.ToString("G6").PadRight(length) + "\t" : "";
                row += showCbis ? y2.ToString("G6").PadRight(length) + "\t" : "";
                row += showDF ? y3.ToString("G6").PadRight(length) + "\t" : "";
                row += showPF ? y4.ToString("G6").PadRight(length) + "\t" : "";

                fileTable += row + "\r\n";
            }
            fileTable += "\r\n\r\n";
        }


        /// <summary>
        /// Prints the init-measurement block once per sweep and sets the flag. The header's
        /// capacitance line gives UST1's frequency and |U|/√2 of its voltage. Example: |U| = 141.42
        /// gives about 100.
        /// </summary>
        private void PrintInitData(ref string fileTable, ref bool initDataPrinted, int length, Sweep s)
        {
            if (!initDataPrinted && s.MeasureData.InitData != null)
            {
                string temp2 = Translate.T("Hum ({0}Hz)", s.MeasureSettings.FrequencyLine).PadRight(length) + "\t";
                string temp3 = Translate.T("Capacitance ({0}Hz, {1} (RMS))", s.MeasureData.InitData.UST1.Frequency, Number.ToString(Complex.Parse(s.MeasureData.InitData.UST1.U).Abs / System.Math.Sqrt(2), 3)).PadRight(length) + "\r\n";

                fileTable += Translate.T("Test Mode").PadRight(length) + "\t" +
                    temp2 +
                    Translate.T("Offset").PadRight(length) + "\t";

                fileTable += temp3.PadRight(length);
                // Returns an empty string for a missing configuration. Capacitance is Im(Y)/(2πf),
                // and zero currents or capacitance below 1e-11 are passed to Number.ToString as
                // NaN. Currents are marked "*" except for UST1 and GST12, and capacitance is
                // marked "*" except for UST1, GST12 and GST.
                RenderInitLine lineDelegate = (config, point) =>
                {
                    if (point == null)
                    {
                        return "";
                    }

                    double capacitance = (Complex.Parse(point.Y).Imag / (2 * System.Math.PI * point.Frequency));
                    bool ihumEstimated = config != MeasureSettings.Configuration.UST1 && config != MeasureSettings.Configuration.GST12;
                    bool idcEstimated = config != MeasureSettings.Configuration.UST1 && config != MeasureSettings.Configuration.GST12;
                    bool capacitanceEstimated = config != MeasureSettings.Configuration.UST1 && config != MeasureSettings.Configuration.GST12 &&
                        config != MeasureSettings.Configuration.GST;

                    return MeasureSettings.ConfigToNiceString(config).PadRight(length) + "\t" +
                    Number.ToString(point.Ihum == 0 ? double.NaN : point.Ihum, 2, true, Translate.T("A") + (ihumEstimated ? "*" : ""), "---").PadRight(length) + "\t" +
                    Number.ToString(point.Idc == 0 ? double.NaN : point.Idc, 2, true, Translate.T("A") + (idcEstimated ? "*" : ""), "---").PadRight(length) + "\t" +
                    Number.ToString(capacitance < 1e-11 ? double.NaN : capacitance, 2, true, Translate.T("F") + (capacitanceEstimated ? "*" : ""), "---").PadRight(length) + "\r\n";

                };
                fileTable +=
                    lineDelegate(MeasureSettings.Configuration.UST1, s.MeasureData.InitData.UST1) +
                    lineDelegate(MeasureSettings.Configuration.UST2, s.MeasureData.InitData.UST2) +
                    lineDelegate(MeasureSettings.Configuration.UST12, s.MeasureData.InitData.UST12) +
                    lineDelegate(MeasureSettings.Configuration.GST, s.MeasureData.InitData.GST) +
                    lineDelegate(MeasureSettings.Configuration.GST1, s.MeasureData.InitData.GSTg1) +
                    lineDelegate(MeasureSettings.Configuration.GST2, s.MeasureData.InitData.GSTg2) +
                    lineDelegate(MeasureSettings.Configuration.GST12, s.MeasureData.InitData.GSTg12);
                // Footnote for the "*" marks and for how the hum current is reported.
                fileTable += "* " + Translate.T("Estimated from measurements of other Test Modes") + "\r\n";
                fileTable += Translate.T("Hum current is peak value of the fundamental") + "\r\n";
                fileTable += "\r\n\r\n";

                initDataPrinted = true;
            }
        }


        /// <summary>
        /// The three view buttons behave as a radio group: only the sender stays pushed. The
        /// frequency and time views swap the model buttons for the pol and depol buttons. The table
        /// is rendered before its page is shown.
        /// </summary>
        private void OnViewClick(object sender, EventArgs e)
        {
            btnFreq.Pushed = (sender == btnFreq);
            btnTable.Pushed = (sender == btnTable);
            btnTime.Pushed = (sender == btnTime);

            if (btnFreq.Pushed)
            {
                panelView.SelectedPage = pageGraphFrequency;
                btnPol.Visible = false;
                btnDepol.Visible = false;
                btnC.Visible = true;
                btnCbis.Visible = true;
                btnDF.Visible = true;
                btnPF.Visible = true;

                GraphFrequency.Graph.RedrawGraph();
            }
            else if (btnTable.Pushed)
            {
                RenderTable();

                panelView.SelectedPage = pageTable;
            }
            else if (btnTime.Pushed)
            {
                panelView.SelectedPage = pageGraphTime;
                btnPol.Visible = true;
                btnDepol.Visible = true;
                btnC.Visible = false;
                btnCbis.Visible = false;
                btnDF.Visible = false;
                btnPF.Visible = false;

                GraphTime.Graph.RedrawGraph();
            }
        }

        /// <summary>
        /// Both pol and depol buttons use this handler to reapply curve visibility and refresh the
        /// view.
        /// </summary>
        private void OnPolClick(object sender, EventArgs e)
        {
            UpdateGraphs();
        }

        public void LoadGraph()
        {

        }

        /// <summary>
        /// Disposes the designer components when disposing, then the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: a horizontal split with the three view pages above and a 50-pixel
        /// minimum button strip below. The table page is selected at start, and the constructor
        /// overrides that. btnFreq starts pushed. btnPol and btnDepol start pushed but not visible
        /// until the time view is chosen.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DiagramControl));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.panelView = new Belrilio.Controls.MultiPanel();
            this.pageGraphFrequency = new Belrilio.Controls.MultiPanelPage();
            this.GraphFrequency = new GraphClr.GraphControl();
            this.pageTable = new Belrilio.Controls.MultiPanelPage();
            this.textTable = new System.Windows.Forms.TextBox();
            this.pageGraphTime = new Belrilio.Controls.MultiPanelPage();
            this.GraphTime = new GraphClr.GraphControl();
            this.btnPol = new Belrilio.Controls.BelrilioButton();
            this.btnDepol = new Belrilio.Controls.BelrilioButton();
            this.btnTime = new Belrilio.Controls.BelrilioButton();
            this.btnTable = new Belrilio.Controls.BelrilioButton();
            this.btnFreq = new Belrilio.Controls.BelrilioButton();
            this.btnC = new Belrilio.Controls.BelrilioButton();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.btnCbis = new Belrilio.Controls.BelrilioButton();
            this.btnDF = new Belrilio.Controls.BelrilioButton();
            this.btnPF = new Belrilio.Controls.BelrilioButton();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panelView.SuspendLayout();
            this.pageGraphFrequency.SuspendLayout();
            this.pageTable.SuspendLayout();
            this.pageGraphTime.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.panelView);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.BackColor = System.Drawing.SystemColors.Control;
            this.splitContainer1.Panel2.Controls.Add(this.btnPol);
            this.splitContainer1.Panel2.Controls.Add(this.btnDepol);
            this.splitContainer1.Panel2.Controls.Add(this.btnTime);
            this.splitContainer1.Panel2.Controls.Add(this.btnTable);
            this.splitContainer1.Panel2.Controls.Add(this.btnFreq);
            this.splitContainer1.Panel2.Controls.Add(this.btnC);
            this.splitContainer1.Panel2.Controls.Add(this.btnCbis);
            this.splitContainer1.Panel2.Controls.Add(this.btnDF);
            this.splitContainer1.Panel2.Controls.Add(this.btnPF);
            this.splitContainer1.Panel2MinSize = 50;
            this.splitContainer1.Size = new System.Drawing.Size(725, 574);
            this.splitContainer1.SplitterDistance = 519;
            this.splitContainer1.TabIndex = 2;
            this.splitContainer1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.splitter_MouseDown);
            this.splitContainer1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.splitter_MouseMove);
            this.splitContainer1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.splitter_MouseUp);
            // 
            // panelView
            // 
            this.panelView.Controls.Add(this.pageGraphFrequency);
            this.panelView.Controls.Add(this.pageTable);
            this.panelView.Controls.Add(this.pageGraphTime);
            this.panelView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelView.Location = new System.Drawing.Point(0, 0);
            this.panelView.Name = "panelView";
            this.panelView.SelectedPage = this.pageTable;
            this.panelView.Size = new System.Drawing.Size(725, 519);
            this.panelView.TabIndex = 2;
            // 
            // pageGraphFrequency
            // 
            this.pageGraphFrequency.Controls.Add(this.GraphFrequency);
            this.pageGraphFrequency.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pageGraphFrequency.Location = new System.Drawing.Point(0, 0);
            this.pageGraphFrequency.Name = "pageGraphFrequency";
            this.pageGraphFrequency.Size = new System.Drawing.Size(576, 519);
            this.pageGraphFrequency.TabIndex = 0;
            this.pageGraphFrequency.Text = "Frequency";
            // 
            // GraphFrequency
            // 
            this.GraphFrequency.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GraphFrequency.Location = new System.Drawing.Point(0, 0);
            this.GraphFrequency.Margin = new System.Windows.Forms.Padding(4);
            this.GraphFrequency.Name = "GraphFrequency";
            this.GraphFrequency.Size = new System.Drawing.Size(576, 519);
            this.GraphFrequency.TabIndex = 1;
            // 
            // pageTable
            // 
            this.pageTable.Controls.Add(this.textTable);
            this.pageTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pageTable.Location = new System.Drawing.Point(0, 0);
            this.pageTable.Name = "pageTable";
            this.pageTable.Size = new System.Drawing.Size(725, 519);
            this.pageTable.TabIndex = 1;
            this.pageTable.Text = "Table";
            // 
            // textTable
            // 
            this.textTable.BackColor = System.Drawing.SystemColors.Window;
            this.textTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textTable.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textTable.Location = new System.Drawing.Point(0, 0);
            this.textTable.Multiline = true;
            this.textTable.Name = "textTable";
            this.textTable.ReadOnly = true;
            this.textTable.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textTable.Size = new System.Drawing.Size(725, 519);
            this.textTable.TabIndex = 0;
            this.textTable.WordWrap = false;
            // 
            // pageGraphTime
            // 
            this.pageGraphTime.Controls.Add(this.GraphTime);
            this.pageGraphTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pageGraphTime.Location = new System.Drawing.Point(0, 0);
            this.pageGraphTime.Name = "pageGraphTime";
            this.pageGraphTime.Size = new System.Drawing.Size(576, 519);
            this.pageGraphTime.TabIndex = 0;
            this.pageGraphTime.Text = "Time";
            // 
            // GraphTime
            // 
            this.GraphTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GraphTime.Location = new System.Drawing.Point(0, 0);
            this.GraphTime.Margin = new System.Windows.Forms.Padding(4);
            this.GraphTime.Name = "GraphTime";
            this.GraphTime.Size = new System.Drawing.Size(576, 519);
            this.GraphTime.TabIndex = 1;
            // 
            // btnPol
            // 
            this.btnPol.AdjustColor = false;
            this.btnPol.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPol.BorderColor = System.Drawing.Color.Black;
            this.btnPol.BorderFlashColor = System.Drawing.Color.Empty;
            this.btnPol.Font2 = null;
            this.btnPol.Location = new System.Drawing.Point(590, 2);
            this.btnPol.Name = "btnPol";
            this.btnPol.Pushed = true;
            this.btnPol.RoundCorners = Belrilio.Controls.Corners.All;
            this.btnPol.Size = new System.Drawing.Size(63, 44);
            this.btnPol.Split = false;
            this.btnPol.SplitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btnPol.SplitSize = 30;
            this.btnPol.SplitText = null;
            this.btnPol.TabIndex = 12;
            this.btnPol.Text = "I pol";
            this.btnPol.Text2 = null;
            this.btnPol.TextFlashColor = System.Drawing.Color.Empty;
            this.btnPol.Toggle = true;
            this.btnPol.Visible = false;
            this.btnPol.Click += new System.EventHandler(this.OnPolClick);
            // 
            // btnDepol
            // 
            this.btnDepol.AdjustColor = false;
            this.btnDepol.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDepol.BorderColor = System.Drawing.Color.Black;
            this.btnDepol.BorderFlashColor = System.Drawing.Color.Empty;
            this.btnDepol.Font2 = null;
            this.btnDepol.Location = new System.Drawing.Point(659, 2);
            this.btnDepol.Name = "btnDepol";
            this.btnDepol.Pushed = true;
            this.btnDepol.RoundCorners = Belrilio.Controls.Corners.All;
            this.btnDepol.Size = new System.Drawing.Size(63, 44);
            this.btnDepol.Split = false;
            this.btnDepol.SplitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btnDepol.SplitSize = 30;
            this.btnDepol.SplitText = null;
            this.btnDepol.TabIndex = 11;
            this.btnDepol.Text = "I depol";
            this.btnDepol.Text2 = null;
            this.btnDepol.TextFlashColor = System.Drawing.Color.Empty;
            this.btnDepol.Toggle = true;
            this.btnDepol.Visible = false;
            this.btnDepol.Click += new System.EventHandler(this.OnPolClick);
            // 
            // btnTime
            // 
            this.btnTime.AdjustColor = false;
            this.btnTime.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.btnTime.BorderColor = System.Drawing.Color.Black;
            this.btnTime.BorderFlashColor = System.Drawing.Color.Empty;
            this.btnTime.Font2 = null;
            this.btnTime.Location = new System.Drawing.Point(165, 4);
            this.btnTime.Name = "btnTime";
            this.btnTime.RoundCorners = Belrilio.Controls.Corners.All;
            this.btnTime.Size = new System.Drawing.Size(75, 44);
            this.btnTime.Split = false;
            this.btnTime.SplitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btnTime.SplitSize = 30;
            this.btnTime.SplitText = null;
            this.btnTime.TabIndex = 10;
            this.btnTime.Text = "Time";
            this.btnTime.Text2 = null;
            this.btnTime.TextFlashColor = System.Drawing.Color.Empty;
            this.btnTime.Toggle = true;
            this.btnTime.Click += new System.EventHandler(this.OnViewClick);
            // 
            // btnTable
            // 
            this.btnTable.AdjustColor = false;
            this.btnTable.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.btnTable.BorderColor = System.Drawing.Color.Black;
            this.btnTable.BorderFlashColor = System.Drawing.Color.Empty;
            this.btnTable.Font2 = null;
            this.btnTable.Location = new System.Drawing.Point(84, 3);
            this.btnTable.Name = "btnTable";
            this.btnTable.RoundCorners = Belrilio.Controls.Corners.All;
            this.btnTable.Size = new System.Drawing.Size(75, 44);
            this.btnTable.Split = false;
            this.btnTable.SplitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btnTable.SplitSize = 30;
            this.btnTable.SplitText = null;
            this.btnTable.TabIndex = 9;
            this.btnTable.Text = "Table";
            this.btnTable.Text2 = null;
            this.btnTable.TextFlashColor = System.Drawing.Color.Empty;
            this.btnTable.Toggle = true;
            this.btnTable.Click += new System.EventHandler(this.OnViewClick);
            // 
            // btnFreq
            // 
            this.btnFreq.AdjustColor = false;
            this.btnFreq.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.btnFreq.BorderColor = System.Drawing.Color.Black;
            this.btnFreq.BorderFlashColor = System.Drawing.Color.Empty;
            this.btnFreq.Font2 = null;
            this.btnFreq.Location = new System.Drawing.Point(3, 3);
            this.btnFreq.Name = "btnFreq";
            this.btnFreq.Pushed = true;
            this.btnFreq.RoundCorners = Belrilio.Controls.Corners.All;
            this.btnFreq.Size = new System.Drawing.Size(75, 44);
            this.btnFreq.Split = false;
            this.btnFreq.SplitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btnFreq.SplitSize = 30;
            this.btnFreq.SplitText = null;
            this.btnFreq.TabIndex = 8;
            this.btnFreq.Text = "Frequency";
            this.btnFreq.Text2 = null;
            this.btnFreq.TextFlashColor = System.Drawing.Color.Empty;
            this.btnFreq.Toggle = true;
            this.btnFreq.Click += new System.EventHandler(this.OnViewClick);
            // 
            // btnC
            // 
            this.btnC.AdjustColor = false;
            this.btnC.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Right)));
            this.btnC.BorderColor = System.Drawing.Color.Black;
            this.btnC.BorderFlashColor = System.Drawing.Color.Empty;
            this.btnC.Font2 = null;
            this.btnC.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnC.ImageIndex = 1;
            this.btnC.ImageList = this.imageList;
            this.btnC.Location = new System.Drawing.Point(452, 3);
            this.btnC.Name = "btnC";
            this.btnC.RoundCorners = Belrilio.Controls.Corners.All;
            this.btnC.Size = new System.Drawing.Size(63, 44);
            this.btnC.Split = false;
            this.btnC.SplitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btnC.SplitSize = 30;
            this.btnC.SplitText = null;
            this.btnC.TabIndex = 4;
            this.btnC.Text = "C";
            this.btnC.Text2 = null;
            this.btnC.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnC.TextFlashColor = System.Drawing.Color.Empty;
            this.btnC.Toggle = true;
            this.btnC.Click += new System.EventHandler(this.btnModel_Click);
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "Circle.png");
            this.imageList.Images.SetKeyName(1, "SolidCircle.png");
            this.imageList.Images.SetKeyName(2, "Triangle.png");
            this.imageList.Images.SetKeyName(3, "SolidTriangle.png");
            this.imageList.Images.SetKeyName(4, "Square.png");
            this.imageList.Images.SetKeyName(5, "SolidSquare.png");
            // 
            // btnCbis
            // 
            this.btnCbis.AdjustColor = false;
            this.btnCbis.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCbis.BorderColor = System.Drawing.Color.Black;
            this.btnCbis.BorderFlashColor = System.Drawing.Color.Empty;
            this.btnCbis.Font2 = null;
            this.btnCbis.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCbis.ImageIndex = 4;
            this.btnCbis.ImageList = this.imageList;
            this.btnCbis.Location = new System.Drawing.Point(521, 3);
            this.btnCbis.Name = "btnCbis";
            this.btnCbis.RoundCorners = Belrilio.Controls.Corners.All;
            this.btnCbis.Size = new System.Drawing.Size(63, 44);
            this.btnCbis.Split = false;
            this.btnCbis.SplitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btnCbis.SplitSize = 30;
            this.btnCbis.SplitText = null;
            this.btnCbis.TabIndex = 5;
            this.btnCbis.Text = "C\'\'";
            this.btnCbis.Text2 = null;
            this.btnCbis.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCbis.TextFlashColor = System.Drawing.Color.Empty;
            this.btnCbis.Toggle = true;
            this.btnCbis.Click += new System.EventHandler(this.btnModel_Click);
            // 
            // btnDF
            // 
            this.btnDF.AdjustColor = false;
            this.btnDF.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDF.BorderColor = System.Drawing.Color.Black;
            this.btnDF.BorderFlashColor = System.Drawing.Color.Empty;
            this.btnDF.Font2 = null;
            this.btnDF.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDF.ImageIndex = 0;
            this.btnDF.ImageList = this.imageList;
            this.btnDF.Location = new System.Drawing.Point(590, 3);
            this.btnDF.Name = "btnDF";
            this.btnDF.RoundCorners = Belrilio.Controls.Corners.All;
            this.btnDF.Size = new System.Drawing.Size(63, 44);
            this.btnDF.Split = false;
            this.btnDF.SplitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btnDF.SplitSize = 30;
            this.btnDF.SplitText = null;
            this.btnDF.TabIndex = 6;
            this.btnDF.Text = "%DF";
            this.btnDF.Text2 = null;
            this.btnDF.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDF.TextFlashColor = System.Drawing.Color.Empty;
            this.btnDF.Toggle = true;
            this.btnDF.Click += new System.EventHandler(this.btnModel_Click);
            // 
            // btnPF
            // 
            this.btnPF.AdjustColor = false;
            this.btnPF.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPF.BorderColor = System.Drawing.Color.Black;
            this.btnPF.BorderFlashColor = System.Drawing.Color.Empty;
            this.btnPF.Font2 = null;
            this.btnPF.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPF.ImageIndex = 2;
            this.btnPF.ImageList = this.imageList;
            this.btnPF.Location = new System.Drawing.Point(659, 3);
            this.btnPF.Name = "btnPF";
            this.btnPF.RoundCorners = Belrilio.Controls.Corners.All;
            this.btnPF.Size = new System.Drawing.Size(63, 44);
            this.btnPF.Split = false;
            this.btnPF.SplitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btnPF.SplitSize = 30;
            this.btnPF.SplitText = null;
            this.btnPF.TabIndex = 7;
            this.btnPF.Text = "%PF";
            this.btnPF.Text2 = null;
            this.btnPF.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnPF.TextFlashColor = System.Drawing.Color.Empty;
            this.btnPF.Toggle = true;
            this.btnPF.Click += new System.EventHandler(this.btnModel_Click);
            // 
            // ITC1DiagramControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.splitContainer1);
            this.Name = "DiagramControl";
            this.Size = new System.Drawing.Size(725, 574);
            this.Load += new System.EventHandler(this.DiagramControl_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.panelView.ResumeLayout(false);
            this.pageGraphFrequency.ResumeLayout(false);
            this.pageTable.ResumeLayout(false);
            this.pageTable.PerformLayout();
            this.pageGraphTime.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
