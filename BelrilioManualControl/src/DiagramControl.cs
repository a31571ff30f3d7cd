/*
 * Shows measurement sweeps in one of three views, a frequency graph, a time graph or a fixed-width
 * text table, with three toggle buttons choosing the view. Each (sweep, channel) pair gets one
 * SweepCurves set, created on first use and kept in Workspace. Frequency curves (C, C'', %DF, %PF)
 * are computed from impedance points, and DC children fill polarisation and depolarisation current
 * curves against time. Settings, file and test-browser events refresh the curves, and the model
 * buttons decide which curves and table columns show; their states are saved to user settings. The
 * static GenerateGraph path reuses the same curve building to draw a standalone graph onto a
 * Graphics surface without a control instance.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

using System.Linq;

using Jalrera.Settings;
using Belrilio.Controls;
using MODSClr;


namespace Belrilio.ManualControl
{
	public partial class DiagramControl : UserControl
	{
		/// <summary>
		/// Marker shapes per model. They match the designer's button icons: btnC uses image 1
		/// (SolidCircle), btnCbis 4 (Square), btnDF 0 (Circle) and btnPF 2 (Triangle), so a change
		/// here should be mirrored in the image indexes.
		/// </summary>
		public static readonly GraphClr.GraphCurve.ShapeEnum ShapeC = GraphClr.GraphCurve.ShapeEnum.SolidCircle;
		public static readonly GraphClr.GraphCurve.ShapeEnum ShapeCBis = GraphClr.GraphCurve.ShapeEnum.Square;
		public static readonly GraphClr.GraphCurve.ShapeEnum ShapeDF = GraphClr.GraphCurve.ShapeEnum.Circle;
		public static readonly GraphClr.GraphCurve.ShapeEnum ShapePF = GraphClr.GraphCurve.ShapeEnum.Triangle;

		// If we should disable redrawing of the graphs.
		bool disableRedrawGraph = false;
		public bool DisableRedrawGraph { // Needed because we loop over new data and add each new measurement on its
			get {                        // own, which triggers our event handler, which again redraws every graph.
				return disableRedrawGraph;
			}
			// Every assignment, true or false, renders the table and redraws both graphs.
			// RenderTable still returns at once unless the table view is active.
			set {
				disableRedrawGraph = value;
				this.RenderTable();
				GraphFrequency.Graph.RedrawGraph();
				GraphTime.Graph.RedrawGraph();
			}
		}

		// Map of item on Sweep/Channel
		Dictionary<Tuple<Belrilio300.DataTypes.Sweep,Belrilio300.DataTypes.SweepChild>, SweepCurves> Workspace = new Dictionary<Tuple<Belrilio300.DataTypes.Sweep,Belrilio300.DataTypes.SweepChild>, SweepCurves>();
		/// <summary>
		/// One channel's curves. c and cbis sit on the left axis and df and pf on the right axis of
		/// the frequency graph. pol and depol go on the right axis of the time graph. r is created
		/// on the left axis, but the instance GetSweepCurves does not add it to either graph.
		/// </summary>
		public class SweepCurves
		{
			/// <summary>
			/// The sweep the curves belong to. Workspace keys hold it as well.
			/// </summary>
			public Belrilio300.DataTypes.Sweep sweep;

			public GraphClr.GraphCurve c;
			public GraphClr.GraphCurve cbis;
			public GraphClr.GraphCurve df;
			public GraphClr.GraphCurve pf;

			/// <summary>
			/// Filled only for DC children by the DC overload of UpdateCurveData.
			/// </summary>
			public GraphClr.GraphCurve pol;
			public GraphClr.GraphCurve depol;

			/// <summary>
			/// Only cleared, coloured, enabled and given a visibility in this class; no points are
			/// ever added to it.
			/// </summary>
			public GraphClr.GraphCurve r;
		}

		/// <summary>
		/// Signature of the lambda in PrintInitData that formats one init-data row for one test
		/// configuration. It returns an empty string for a missing point.
		/// </summary>
		delegate string RenderInitLine(Belrilio300.DataTypes.MeasureSettings.Configuration config, Belrilio300.DataTypes.InitMeasurePoint point);

		/// <summary>
		/// Runs after the constructor. Any stored TanDPFSel other than "%TD" gives the "%DF"
		/// caption, including an empty or unknown value.
		/// </summary>
		void DiagramControl_Load(object sender, EventArgs e)
		{
			// Set up the user controls dropdown visibility switches to represent
			// the current setting.
			if (Settings.Settings.TanDPFSel == "%TD") {
				btnDF.Text = "%TD";
			} else {
				btnDF.Text = "%DF";
			}
		}

		/// <summary>
		/// InitializeComponent must run first because the setup below uses GraphFrequency and
		/// GraphTime.
		/// </summary>
		public DiagramControl()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();

			// At design time AppCore and the settings are not touched, so axis setup, event
			// subscriptions and the loading of saved models happen only at run time.
			if (System.ComponentModel.LicenseManager.UsageMode != System.ComponentModel.LicenseUsageMode.Designtime) {
				// Set up the frequency graph

				GraphFrequency.Graph.AddAxis(GraphClr.GraphAxis.TypeEnum.Linear, GraphClr.GraphAxis.PositionEnum.Bottom, 1, 1000, true);
				// Both graphs use the same three axes, each starting at 1 to 1000 with log minor
				// ticks. The right axis carries %DF/%PF and the left axis carries capacitance.
				GraphFrequency.Graph.AddAxis(GraphClr.GraphAxis.TypeEnum.Linear, GraphClr.GraphAxis.PositionEnum.Right, 1, 1000, true);
				GraphFrequency.Graph.AddAxis(GraphClr.GraphAxis.TypeEnum.Linear, GraphClr.GraphAxis.PositionEnum.Left, 1, 1000, true);
				GraphFrequency.Graph.CursorLockEnabled = true;

				GraphClr.GraphAxis xAxis = GraphFrequency.Graph.GetAxis(GraphClr.GraphAxis.PositionEnum.Bottom);
				GraphClr.GraphAxis yAxis1 = GraphFrequency.Graph.GetAxis(GraphClr.GraphAxis.PositionEnum.Right);
				GraphClr.GraphAxis yAxis2 = GraphFrequency.Graph.GetAxis(GraphClr.GraphAxis.PositionEnum.Left);

				xAxis.ButtonVisible = false;
				xAxis.Minor = GraphClr.GraphAxis.MinorEnum.LogMinor;
				yAxis1.Minor = GraphClr.GraphAxis.MinorEnum.LogMinor;
				yAxis2.Minor = GraphClr.GraphAxis.MinorEnum.LogMinor;

				// The bottom axis of the frequency graph is hidden from its axis button and
				// carries only the translated frequency label.
				xAxis.Label = Translate.T("Frequency (Hz)");

				// Set up the time graph

				GraphTime.Graph.AddAxis(GraphClr.GraphAxis.TypeEnum.Linear, GraphClr.GraphAxis.PositionEnum.Bottom, 1, 1000, true);
				GraphTime.Graph.AddAxis(GraphClr.GraphAxis.TypeEnum.Linear, GraphClr.GraphAxis.PositionEnum.Right, 1, 1000, true);
				GraphTime.Graph.AddAxis(GraphClr.GraphAxis.TypeEnum.Linear, GraphClr.GraphAxis.PositionEnum.Left, 1, 1000, true);
				GraphTime.Graph.CursorLockEnabled = true;

				GraphClr.GraphAxis xAxis2 = GraphTime.Graph.GetAxis(GraphClr.GraphAxis.PositionEnum.Bottom);
				GraphClr.GraphAxis yAxis3 = GraphTime.Graph.GetAxis(GraphClr.GraphAxis.PositionEnum.Right);
				GraphClr.GraphAxis yAxis4 = GraphTime.Graph.GetAxis(GraphClr.GraphAxis.PositionEnum.Left);
				
				xAxis2.ButtonVisible = false;
				xAxis2.Minor = GraphClr.GraphAxis.MinorEnum.LogMinor;
				yAxis3.Minor = GraphClr.GraphAxis.MinorEnum.LogMinor;
				yAxis4.Minor = GraphClr.GraphAxis.MinorEnum.LogMinor;

				xAxis2.Label = Translate.T("Time (s)");

				// Trigger on activating C/DF switches
				Settings.Settings.ModelsChanged += OnModelsChanged;
				// Changing between %DF and %TD only renames the DF button and the right axis
				// label. The curve data stays the same.
				Settings.Settings.TanDPFChanged += OnTanDPFChanged;
				// Trigger on opening new files
				AppCore.file.SweepUpdatedEvent += OnSweepUpdatedEvent;
				AppCore.file.FileClosingEvent += OnFileClosedEvent;
				AppCore.file.SweepDeletedEvent += OnSweepDeletedEvent;
				// Trigger on changes to the browser
				AppCore.testBrowser.ChannelCheckedEvent += OnChannelCheckedEvent;
				AppCore.application.DevelopmentModeChanged += OnDevelopmentModeChanged;

				// Sets only the Pushed states; axis labels and curve visibility follow on the next
				// btnModel_Click or UpdateGraphs.
				LoadActiveModels();
			}

			// Overrides the designer's table page so that the start-up view matches btnFreq, which
			// the designer sets as pushed.
			this.panelView.SelectedPage = pageGraphFrequency;
		}

		/// <summary>
		/// Gives outside callers the C and DF model buttons.
		/// </summary>
		public BelrilioButton Getbtcn()
		{
			return btnC;
		}
		public BelrilioButton GetbtnDF()
		{
			return btnDF;
		}

		/// <summary>
		/// Only the frequency graph gets the copy-data dropdown, and it follows the
		/// development-mode flag.
		/// </summary>
		void OnDevelopmentModeChanged(object sender, EventArgs e)
		{
			this.GraphFrequency.Graph.DropdownCopyDataEnabled = AppCore.application.DevelopmentMode;
		}

		/// <summary>
		/// The button caption changes only for the two known values. Any other value leaves the
		/// caption as it is.
		/// </summary>
		void OnTanDPFChanged(object sender, Settings.StringEventArgs e) {
			if (e.value == "%DF") {
				btnDF.Text = "%DF";
			} else if (e.value == "%TD") {
				btnDF.Text = "%TD";
			}

			// The label is rebuilt from the stored setting, not from e.value. With DF and PF both
			// pushed and "%TD" stored, the label becomes "%TD, %PF"; with only PF pushed it is
			// "%PF".
			string tanDPFLabel = "";
			if (!btnDF.Hidden && btnDF.Pushed) {
				switch (Settings.Settings.TanDPFSel) {
					case "%DF":
						tanDPFLabel = "%DF";
						break;
					case "%TD":
						tanDPFLabel = "%TD";
						break;
					default:
						tanDPFLabel = "%DF";
						break;
				}
			}
			if (!btnPF.Hidden && btnPF.Pushed) {
				tanDPFLabel += tanDPFLabel.Length > 0 ? ", %PF"   : "%PF";
			}
			// Only the right axis label is touched here; the visibility of both axes stays as
			// btnModel_Click last set it.
			GraphFrequency.Graph.GetAxis(GraphClr.GraphAxis.PositionEnum.Right).Label = tanDPFLabel;
		}

		/// <summary>
		/// Each state is stored as "True" or "False" under the "ActiveModels" section. The DF
		/// button uses the key "Tand", and LoadActiveModels and GenerateGraph read the same keys
		/// back.
		/// </summary>
		void SaveActiveModels() {
			SettingsManager.UserSettings.Set("ActiveModels", "C", btnC.Pushed.ToString());
			SettingsManager.UserSettings.Set("ActiveModels", "Cbis", btnCbis.Pushed.ToString());
			SettingsManager.UserSettings.Set("ActiveModels", "Tand", btnDF.Pushed.ToString());
			SettingsManager.UserSettings.Set("ActiveModels", "PF", btnPF.Pushed.ToString());
		}
		/// <summary>
		/// Missing keys fall back to the Settings.ModelX defaults. bool.Parse throws if a stored
		/// value is neither "True" nor "False".
		/// </summary>
		void LoadActiveModels() {
			btnC.Pushed = bool.Parse(SettingsManager.UserSettings.Get("ActiveModels", "C", Settings.Settings.ModelC.ToString()));
			btnCbis.Pushed = bool.Parse(SettingsManager.UserSettings.Get("ActiveModels", "Cbis", Settings.Settings.ModelCbis.ToString()));
			btnDF.Pushed = bool.Parse(SettingsManager.UserSettings.Get("ActiveModels", "Tand", Settings.Settings.ModelTand.ToString()));
			btnPF.Pushed = bool.Parse(SettingsManager.UserSettings.Get("ActiveModels", "PF", Settings.Settings.ModelPF.ToString()));
		}

		/// <summary>
		/// Static variant for off-screen drawing. It builds a new set on every call, with no
		/// Workspace cache, leaves visibility at the curve defaults and adds six curves to the one
		/// given graph; r is not added.
		/// </summary>
		static SweepCurves GetSweepCurves(Belrilio300.DataTypes.Sweep sweep, Belrilio300.DataTypes.SweepChild child, GraphClr.GraphControl gc)
		{
			Color color = child.Color;
			SweepCurves curves = new SweepCurves() {
				sweep = sweep,
				c = GraphClr.GraphControl.CreateCurve(GraphClr.GraphAxis.PositionEnum.Bottom, GraphClr.GraphAxis.PositionEnum.Left, color),
				cbis = GraphClr.GraphControl.CreateCurve(GraphClr.GraphAxis.PositionEnum.Bottom, GraphClr.GraphAxis.PositionEnum.Left, color),
				pf = GraphClr.GraphControl.CreateCurve(GraphClr.GraphAxis.PositionEnum.Bottom, GraphClr.GraphAxis.PositionEnum.Right, color),
				df = GraphClr.GraphControl.CreateCurve(GraphClr.GraphAxis.PositionEnum.Bottom, GraphClr.GraphAxis.PositionEnum.Right, color),
				pol = GraphClr.GraphControl.CreateCurve(GraphClr.GraphAxis.PositionEnum.Bottom, GraphClr.GraphAxis.PositionEnum.Right, color),
				depol = GraphClr.GraphControl.CreateCurve(GraphClr.GraphAxis.PositionEnum.Bottom, GraphClr.GraphAxis.PositionEnum.Right, color),
				r = GraphClr.GraphControl.CreateCurve(GraphClr.GraphAxis.PositionEnum.Bottom, GraphClr.GraphAxis.PositionEnum.Left, color),
			};
			curves.c.Shape = ShapeC;
			curves.cbis.Shape = ShapeCBis;
			curves.pf.Shape = ShapePF;
			curves.df.Shape = ShapeDF;
			// pol and depol go onto the same graph as the frequency curves, because GenerateGraph
			// has only one graph.
			gc.Graph.AddCurve(curves.c);
			gc.Graph.AddCurve(curves.cbis);
			gc.Graph.AddCurve(curves.df);
			gc.Graph.AddCurve(curves.pf);
			gc.Graph.AddCurve(curves.pol);
			gc.Graph.AddCurve(curves.depol);
			return curves;
		}

		/// <summary>
		/// Lazy, cached lookup. A new set is built and added to the graphs only the first time a
		/// (sweep, child) key is seen, so repeated calls from events and table rendering never add
		/// duplicate curves. Keys compare through the sweep's and child's own Equals.
		/// </summary>
		SweepCurves GetSweepCurves(Belrilio300.DataTypes.Sweep sweep, Belrilio300.DataTypes.SweepChild child)
		{
			SweepCurves curves;
			// Tuple.Create makes a fresh key each time; the lookup works because Tuple equality
			// compares the items, not the tuple instance.
			if (!this.Workspace.TryGetValue (System.Tuple.Create(sweep, child), out curves)) {
				Color color = child.Color;
				curves = new SweepCurves() {
					sweep = sweep,
					c = GraphClr.GraphControl.CreateCurve(GraphClr.GraphAxis.PositionEnum.Bottom, GraphClr.GraphAxis.PositionEnum.Left, color),
					cbis = GraphClr.GraphControl.CreateCurve(GraphClr.GraphAxis.PositionEnum.Bottom, GraphClr.GraphAxis.PositionEnum.Left, color),
					pf = GraphClr.GraphControl.CreateCurve(GraphClr.GraphAxis.PositionEnum.Bottom, GraphClr.GraphAxis.PositionEnum.Right, color),
					df = GraphClr.GraphControl.CreateCurve(GraphClr.GraphAxis.PositionEnum.Bottom, GraphClr.GraphAxis.PositionEnum.Right, color),
					pol = GraphClr.GraphControl.CreateCurve(GraphClr.GraphAxis.PositionEnum.Bottom, GraphClr.GraphAxis.PositionEnum.Right, color),
					depol = GraphClr.GraphControl.CreateCurve(GraphClr.GraphAxis.PositionEnum.Bottom, GraphClr.GraphAxis.PositionEnum.Right, color),
					r = GraphClr.GraphControl.CreateCurve(GraphClr.GraphAxis.PositionEnum.Bottom, GraphClr.GraphAxis.PositionEnum.Left, color),
				};
				curves.c.Shape = ShapeC;
				curves.cbis.Shape = ShapeCBis;
				curves.pf.Shape = ShapePF;
				curves.df.Shape = ShapeDF;

				// New curves start with the current button states, so a channel loaded later
				// matches the models already chosen. The DC curves below ignore Hidden.
				curves.c.Visible = btnC.Pushed && !btnC.Hidden;
				curves.cbis.Visible = btnCbis.Pushed && !btnCbis.Hidden;
				curves.df.Visible = btnDF.Pushed && !btnDF.Hidden;
				curves.pf.Visible = btnPF.Pushed && !btnPF.Hidden;

				curves.pol.Visible =  btnPol.Pushed;
				curves.pol.AllowJumpBack = false;

				curves.depol.Visible =  btnDepol.Pushed;
				curves.depol.AllowJumpBack = false;

				// r shows when either pol or depol is pushed. UpdateGraphs does not update it
				// later.
				curves.r.Visible =  btnPol.Pushed || btnDepol.Pushed;
				curves.r.AllowJumpBack = false;

				GraphFrequency.Graph.AddCurve(curves.c);
				GraphFrequency.Graph.AddCurve(curves.cbis);
				GraphFrequency.Graph.AddCurve(curves.df);
				GraphFrequency.Graph.AddCurve(curves.pf);
				GraphTime.Graph.AddCurve(curves.pol);
				GraphTime.Graph.AddCurve(curves.depol);

				// Added only after both graphs hold the curves. OnFileClosedEvent and
				// OnSweepDeletedEvent later find the curves through this entry.
				this.Workspace.Add(System.Tuple.Create(sweep, child), curves);
			}
			return curves;
		}

		/// <summary>
		/// e.Channel is used as an index into the sweep's Children. Any unchecked channel keeps its
		/// curves but disables them.
		/// </summary>
		void OnChannelCheckedEvent(object sender, TestBrowser.ChannelCheckedEventArgs e)
		{
			SweepCurves curves = GetSweepCurves(e.Sweep, e.Sweep.MeasureData.Children[e.Channel]);
			// Enabled follows the browser check box, while Visible follows the model buttons. A
			// curve is drawn and tabulated only when both are true.
			curves.c.Enabled = e.Checked;
			curves.cbis.Enabled = e.Checked;
			curves.pf.Enabled = e.Checked;
			curves.df.Enabled = e.Checked;
			curves.pol.Enabled = e.Checked;
			curves.depol.Enabled = e.Checked;
			curves.r.Enabled = e.Checked;
			this.DoSelectiveUpdate();
		}

		/// <summary>
		/// For each sweep of the closing file, every Workspace entry is scanned and its curves are
		/// deleted from the graphs. The cost is sweeps × entries, and the entries themselves stay
		/// in Workspace.
		/// </summary>
		void OnFileClosedEvent(object sender, FileEventArgs e) {
			foreach (Belrilio300.DataTypes.Sweep sweep in e.File.TestObject.Sequence.SweepList) {
				foreach (KeyValuePair<System.Tuple<Belrilio300.DataTypes.Sweep, Belrilio300.DataTypes.SweepChild>, SweepCurves> curves in Workspace) {
					// The casts to object force a reference comparison of the sweep, whatever
					// equality Sweep defines.
					if ((object)curves.Key.Item1 == (object)sweep) {
						GraphFrequency.Graph.DelCurve(curves.Value.c);
						GraphFrequency.Graph.DelCurve(curves.Value.cbis);
						GraphFrequency.Graph.DelCurve(curves.Value.df);
						GraphFrequency.Graph.DelCurve(curves.Value.pf);
						GraphTime.Graph.DelCurve(curves.Value.pol);
						GraphTime.Graph.DelCurve(curves.Value.depol);
						GraphTime.Graph.DelCurve(curves.Value.r);
					}
				}
			}
			// The closing file is passed on so that RenderTable leaves it out of the table.
			this.DoSelectiveUpdate(e.File);
		}
		/// <summary>
		/// Same curve removal as on file close, but for one sweep and with no file excluded from
		/// the table.
		/// </summary>
		void OnSweepDeletedEvent(object sender, SweepUpdatedEventArgs e) {
			foreach (KeyValuePair<System.Tuple<Belrilio300.DataTypes.Sweep, Belrilio300.DataTypes.SweepChild>, SweepCurves> curves in Workspace) {
				if ((object)curves.Key.Item1 == (object)e.Sweep) {
					GraphFrequency.Graph.DelCurve(curves.Value.c);
					GraphFrequency.Graph.DelCurve(curves.Value.cbis);
					GraphFrequency.Graph.DelCurve(curves.Value.df);
					GraphFrequency.Graph.DelCurve(curves.Value.pf);
					GraphTime.Graph.DelCurve(curves.Value.pol);
					GraphTime.Graph.DelCurve(curves.Value.depol);
					GraphTime.Graph.DelCurve(curves.Value.r);
				}
			}
			this.DoSelectiveUpdate();
		}

		/// <summary>
		/// Recomputes every curve of the updated sweep from its measure data. Children that are
		/// neither DFR nor DC are skipped.
		/// </summary>
		void OnSweepUpdatedEvent(object sender, SweepUpdatedEventArgs e)
		{
			Belrilio300.DataTypes.SweepChildren children = e.Sweep.MeasureData.Children;

			this.DisableRedrawGraph = true; // Wait with redrawing the graph until all measurements have been added.
			foreach (Belrilio300.DataTypes.SweepChild child in children) {
				// The DC exclusion keeps DC children out of the frequency path even if a child
				// passes both type tests.
				if (child is Belrilio300.DataTypes.DFRSweepChild && !(child is Belrilio300.DataTypes.DCSweepChild)) {
					UpdateCurveData(GetSweepCurves(e.Sweep, child), child as Belrilio300.DataTypes.DFRSweepChild);
				} else if (child is Belrilio300.DataTypes.DCSweepChild) {
					// Pol and depol are always computed; the buttons only decide their visibility.
					UpdateCurveData(GetSweepCurves(e.Sweep, child), child as Belrilio300.DataTypes.DCSweepChild, true, true);
				}
			}
			// The setter runs here again, rendering the table and redrawing both graphs once after
			// all curves have been refilled.
			this.DisableRedrawGraph = false;
		}

		/// <summary>
		/// Draws into a device-context handle taken from graphics. GetHdc must be paired with
		/// ReleaseHdc before graphics is used again. Curve enabling comes from the saved user
		/// settings, not from buttons, so no DiagramControl instance is needed.
		/// </summary>
		public static void GenerateGraph(Graphics graphics, List<Belrilio300.DataTypes.SweepChild> children, int width, int height, int index)
		{
			IntPtr hdc = graphics.GetHdc();
			// create frequency pane
			GraphClr.GraphControl gc = new GraphClr.GraphControl();
			// Only the frequency-style axes are created, so DC curves drawn here share those axes.
			SetupGraph(gc.Graph);
			foreach (Belrilio300.DataTypes.SweepChild child in children) {
				if ( child is Belrilio300.DataTypes.DFRSweepChild && !(child is Belrilio300.DataTypes.DCSweepChild))
				{
					SweepCurves curves = GetSweepCurves(child.SweepData.Sweep, child, gc);
					UpdateCurveData(curves, child as Belrilio300.DataTypes.DFRSweepChild);
					// Each call re-reads user settings; any value that is not a boolean makes
					// bool.Parse throw.
					curves.c.Enabled = bool.Parse(SettingsManager.UserSettings.Get("ActiveModels", "C", Settings.Settings.ModelC.ToString()));
					curves.cbis.Enabled = bool.Parse(SettingsManager.UserSettings.Get("ActiveModels", "Cbis", Settings.Settings.ModelCbis.ToString()));
					curves.df.Enabled = bool.Parse(SettingsManager.UserSettings.Get("ActiveModels", "Tand", Settings.Settings.ModelTand.ToString()));
					curves.pf.Enabled = bool.Parse(SettingsManager.UserSettings.Get("ActiveModels", "PF", Settings.Settings.ModelPF.ToString()));
				}
				else if ( child is Belrilio300.DataTypes.DCSweepChild)
				{
					SweepCurves curves = GetSweepCurves(child.SweepData.Sweep, child, gc);
					UpdateCurveData(curves, child as Belrilio300.DataTypes.DCSweepChild, true, true);
					curves.pol.Enabled = true;
					curves.depol.Enabled = true;
					// pol and depol are always enabled in this output, and r never is.
					curves.r.Enabled = false;
				}
			}

			// RedrawGraph runs before Draw so the graph is rendered with its curves before
			// painting into the handle.
			gc.Graph.RedrawGraph();
			gc.Graph.Draw(hdc, width, height);
			graphics.ReleaseHdc(hdc);
		}
		/// <summary>
		/// Must stay in step with the frequency-graph part of the constructor: same axes, ranges,
		/// minor ticks and label.
		/// </summary>
		static void SetupGraph(GraphClr.GraphCtrl graphCtrl) {
			{
				// Frequency graph
				graphCtrl.AddAxis(GraphClr.GraphAxis.TypeEnum.Linear, GraphClr.GraphAxis.PositionEnum.Bottom, 1, 1000, true);
				graphCtrl.AddAxis(GraphClr.GraphAxis.TypeEnum.Linear, GraphClr.GraphAxis.PositionEnum.Right, 1, 1000, true);
				graphCtrl.AddAxis(GraphClr.GraphAxis.TypeEnum.Linear, GraphClr.GraphAxis.PositionEnum.Left, 1, 1000, true);
				graphCtrl.CursorLockEnabled = true;

				GraphClr.GraphAxis xAxis = graphCtrl.GetAxis(GraphClr.GraphAxis.PositionEnum.Bottom);
				GraphClr.GraphAxis yAxis1 = graphCtrl.GetAxis(GraphClr.GraphAxis.PositionEnum.Right);
				GraphClr.GraphAxis yAxis2 = graphCtrl.GetAxis(GraphClr.GraphAxis.PositionEnum.Left);

				xAxis.ButtonVisible = false;
				xAxis.Minor = GraphClr.GraphAxis.MinorEnum.LogMinor;
				yAxis1.Minor = GraphClr.GraphAxis.MinorEnum.LogMinor;
				yAxis2.Minor = GraphClr.GraphAxis.MinorEnum.LogMinor;

				xAxis.Label = Translate.T("Frequency (Hz)");
			}
		}

		/// <summary>
		/// Clears and refills all four frequency curves from scratch and takes the child's current
		/// colour. Every curve gets the same x for each point, so index i lines up across the
		/// curves when RenderDFRTable reads them.
		/// </summary>
		public static void UpdateCurveData(SweepCurves curves, Belrilio300.DataTypes.DFRSweepChild child)
		{
			curves.c.RemoveAll();
			curves.cbis.RemoveAll();
			curves.df.RemoveAll();
			curves.pf.RemoveAll();
			curves.c.Color = child.Color;
			curves.cbis.Color = child.Color;
			curves.df.Color = child.Color;
			curves.pf.Color = child.Color;

			foreach (Belrilio300.DataTypes.DFRMeasPoint point in child.Points) {
				// Complex capacitance 1/(2πfZ). For a pure 1 nF capacitor at 50 Hz, Z is
				// −j·3.183e6 Ω, giving j·1e-9: c = 1e-9, cbis = 0, df = 0 and pf = 0.
				Belrilio.Math.Complex cComplex = 1.0 / (2*System.Math.PI * point.Frequency * point.Z);
				curves.c.AddXY(point.Frequency, cComplex.Imag);
				curves.cbis.AddXY(point.Frequency, cComplex.Real);
				// Loss over storage in percent. If Real equals Imag, df is 100 and pf below is
				// 100/√2 ≈ 70.7. An Imag of zero yields an infinite or NaN double.
				curves.df.AddXY(point.Frequency, cComplex.Real / cComplex.Imag * 100);
				curves.pf.AddXY(point.Frequency, cComplex.Real / System.Math.Sqrt(System.Math.Pow(cComplex.Real, 2) + System.Math.Pow(cComplex.Imag, 2)) * 100);
			}
		}

		/// <summary>
		/// Splits one DC recording into polarisation and depolarisation at the first point whose
		/// time goes backwards. The flags only gate the whole computation; when either is true both
		/// curves are filled.
		/// </summary>
		public static void UpdateCurveData(SweepCurves curves, Belrilio300.DataTypes.DCSweepChild child, bool showPol, bool showDepol)
		{
			curves.pol.RemoveAll();
			curves.depol.RemoveAll();
			curves.r.RemoveAll();

			// The curves are cleared before this return, so turning both flags off leaves them
			// empty.
			if (!showPol && !showDepol) {
				return; // No need to calculate if no curves are visible.
			}

			curves.pol.Color = child.Color;
			curves.depol.Color = child.Color;
			curves.r.Color = child.Color;

			// Once set, dataHasReset stays true, so every point after the first backward step is
			// depol. Times 0, 100, 200, 50, 150 ms give three pol points and two depol points.
			bool dataHasReset = false;
			double previousTimestamp = 0;

			foreach (Belrilio300.DataTypes.DCChannelPoint point in child.Points) {
				// previousTimestamp starts at 0, so a negative first time already counts as a
				// reset.
				if (point.Time < previousTimestamp) { // After a reset, we can begin to take depol measurements.
					dataHasReset = true;
				}
				previousTimestamp = point.Time;

				// Data timestamp is ms, GraphClr uses s.
				if (dataHasReset) {
					// 200 ms becomes 0.2 s on the axis.
					curves.depol.AddXY(point.Time * 0.001, -point.Current); // Pol measurements are negative by nature, so depol measurements are inverted.
				} else {
					curves.pol.AddXY(point.Time * 0.001, point.Current);
				}
			}
		}

		#region GUI
		/// <summary>
		/// Only the C button's Hidden state follows the event. The shared click handler then
		/// refreshes labels, curve visibility and the saved models.
		/// </summary>
		void OnModelsChanged(object sender, Settings.ModelEventArgs e) {
			btnC.Hidden = !e.modelC;

			// The event args are passed through as plain EventArgs; btnModel_Click reads neither
			// argument.
			this.btnModel_Click(sender, e);
		}

		/// <summary>
		/// IsSplitterFixed serves here as a drag flag. Because it is true, the built-in splitter
		/// dragging stays off, and MouseMove moves the splitter itself.
		/// </summary>
		void splitter_MouseDown(object sender, MouseEventArgs e)
		{
			((SplitContainer)sender).IsSplitterFixed = true;
		}
		/// <summary>
		/// With the left button held, the splitter jumps to the mouse position. This control is
		/// horizontal, so e.Y is used: a Y of 400 on a 574-high container sets SplitterDistance to
		/// 400.
		/// </summary>
		void splitter_MouseMove(object sender, MouseEventArgs e)
		{
			// The designer starts the flag as true, so moves act before any MouseDown. A move with
			// the left button not held clears the flag until the next press.
			if (((SplitContainer)sender).IsSplitterFixed)
			{
				if (e.Button.Equals(MouseButtons.Left))
				{
					if (((SplitContainer)sender).Orientation.Equals(Orientation.Vertical))
					{
						// Positions at 0 or at the full width or height are ignored.
						if (e.X > 0 && e.X < ((SplitContainer)sender).Width)
						{
							((SplitContainer)sender).SplitterDistance = e.X;
						}
					}
					else
					{
						if (e.Y > 0 && e.Y < ((SplitContainer)sender).Height)
						{
							((SplitContainer)sender).SplitterDistance = e.Y;
						}
					}
					((SplitContainer)sender).Refresh();
				}
				else
				{
					((SplitContainer)sender).IsSplitterFixed = false;
				}
			}
		}
		/// <summary>
		/// Ends the drag; moves without a new MouseDown leave the splitter alone.
		/// </summary>
		void splitter_MouseUp(object sender, MouseEventArgs e)
		{
			((SplitContainer)sender).IsSplitterFixed = false;
		}

		/// <summary>
		/// Shared by all four model buttons and by OnModelsChanged. It recomputes both
		/// frequency-axis labels, then applies curve visibility, then saves the states.
		/// </summary>
		void btnModel_Click(object sender, EventArgs e)
		{
			string tanDPFLabel = "";
			string cLabel = "";

			// A hidden button counts as off even while its Pushed state is true.
			if ((!btnC.Hidden && btnC.Pushed) || (!btnCbis.Hidden && btnCbis.Pushed)) {
				cLabel = Translate.T("Capacitance (F)");
			}
			if (!btnDF.Hidden && btnDF.Pushed) {
				switch (Settings.Settings.TanDPFSel) {
					case "%DF":
						tanDPFLabel = "%DF";
						break;
					case "%TD":
						tanDPFLabel = "%TD";
						break;
					default:
						tanDPFLabel = "%DF";
						break;
				}
			}
			if (!btnPF.Hidden && btnPF.Pushed) {
				tanDPFLabel += tanDPFLabel.Length > 0 ? ", %PF"   : "%PF";
			}

			GraphFrequency.Graph.GetAxis(GraphClr.GraphAxis.PositionEnum.Left).Label = cLabel;
			// The left axis shows if capacitance is shown or nothing is on the right. With only PF
			// pushed, the left axis hides and the right axis reads "%PF"; with no model pushed,
			// both stay visible.
			GraphFrequency.Graph.GetAxis(GraphClr.GraphAxis.PositionEnum.Left).Visible = cLabel.Length > 0 || tanDPFLabel.Length <= 0;
			GraphFrequency.Graph.GetAxis(GraphClr.GraphAxis.PositionEnum.Right).Label = tanDPFLabel;
			GraphFrequency.Graph.GetAxis(GraphClr.GraphAxis.PositionEnum.Right).Visible = tanDPFLabel.Length > 0 || cLabel.Length <= 0;

			// Visibility must be applied before saving so the graphs and the stored states agree.
			this.UpdateGraphs();

			SaveActiveModels();
		}
		/// <summary>
		/// Applies button states to every cached curve set, including sets of closed files. pol and
		/// depol ignore Hidden, and r is left untouched.
		/// </summary>
		void UpdateGraphs() {
			foreach (KeyValuePair<System.Tuple<Belrilio300.DataTypes.Sweep, Belrilio300.DataTypes.SweepChild>, SweepCurves> curves in Workspace) {
				curves.Value.c.Visible = !btnC.Hidden && btnC.Pushed;
				curves.Value.cbis.Visible = !btnCbis.Hidden && btnCbis.Pushed;
				curves.Value.df.Visible = !btnDF.Hidden && btnDF.Pushed;
				curves.Value.pf.Visible = !btnPF.Hidden && btnPF.Pushed;

				curves.Value.pol.Visible = btnPol.Pushed;
				curves.Value.depol.Visible = btnDepol.Pushed;
			}
			this.DoSelectiveUpdate();
		}

		/// <summary>
		/// Repaints only the active view. OnViewClick keeps exactly one view button pushed, so the
		/// order Table, Frequency, Time decides nothing in normal use.
		/// </summary>
		void DoSelectiveUpdate(Belrilio300.DataTypes.BelrilioFile e = null) {
			if (btnTable.Pushed) {
				this.RenderTable(e);
			} else if (btnFreq.Pushed) {
				GraphFrequency.Graph.RedrawGraph();
			} else if (btnTime.Pushed) {
				GraphTime.Graph.RedrawGraph();
			}
		}

		/// <summary>
		/// Rebuilds the whole table text for every file in the browser except the one named by e.
		/// It returns early unless the table view is active and a browser controller exists.
		/// </summary>
		void RenderTable(Belrilio300.DataTypes.BelrilioFile e = null) {
			if (!btnTable.Pushed) {
				return;
			}

			if (AppCore.testBrowser.browserController == null) {
				return;
			}

			// Every column is padded to 15 characters plus a tab. PadRight never truncates, so a
			// longer translated header widens its column.
			int length = 15;
			string asteriks = "**********************************************************************************";
			// The header lists only the columns that are switched on, in the same order
			// RenderDFRTable writes values. With all four on, it is five 16-character cells, 80
			// characters.
			string header = Translate.T("Frequency:").PadRight(length) + "\t";
			header += !btnC.Hidden && btnC.Pushed ? "C".PadRight(length) + "\t" : "";
			header += !btnCbis.Hidden && btnCbis.Pushed ? "C''".PadRight(length) + "\t" : "";
			if (Settings.Settings.TanDPFSel == "%TD") {
				header += !btnDF.Hidden && btnDF.Pushed ? "%TD".PadRight(length) + "\t" : "";
			} else {
				header += !btnDF.Hidden && btnDF.Pushed ? "%DF".PadRight(length) + "\t" : "";
			}
			header += !btnPF.Hidden && btnPF.Pushed ? "#PF".PadRight(length) + "\t" : "";
			// The separator has one '=' per header character, tabs included, so it is 80
			// characters in the all-columns case.
			string space = "".PadRight(header.Length, '=');

			// The box is cleared once, then each file's block is appended.
			textTable.Clear();

			// Switch on types
			foreach (TestBrowser.FileController fileControl in AppCore.testBrowser.browserController.Files) {
				// Files are matched by file name, not by reference.
				if (e == null || e.FileName != fileControl.File.FileName) {
					Belrilio300.DataTypes.TestObject test = fileControl.File.TestObject;

					string fileName = System.IO.Path.GetFileNameWithoutExtension(test.File.FileName);

					// The name is right-aligned to half the spare width plus its own length, which
					// centres it under the asterisk rule; integer division rounds the left margin
					// down.
					string fileTable = asteriks + "\r\n"
						+ fileName.PadLeft( (asteriks.Length - fileName.Length) / 2 + fileName.Length ) + "\r\n"
						+ asteriks + "\r\n\r\n";

					foreach (Belrilio300.DataTypes.Sweep s in test.Sequence.SweepList) {
						// Reset per sweep, so the init-data block prints at most once for each
						// sweep, before that sweep's first printed channel.
						bool initDataPrinted = false;

						if (s.MeasureData is Belrilio300.DataTypes.DFRSweepData) {
							RenderDFRTable(ref fileTable, s, space, ref initDataPrinted, length, header);
						} else if (s.MeasureData is Belrilio300.DataTypes.DCSweepData) {
							RenderDCTable(ref fileTable, s, space, ref initDataPrinted, length);

							Belrilio300.DataTypes.DCSweepData dcData = s.MeasureData as Belrilio300.DataTypes.DCSweepData;
							// The frequency part of a DC sweep is listed only if init data was
							// printed for that sweep, which needs at least one printed DC channel
							// and non-null InitData.
							if (dcData.FreqSweep != null && initDataPrinted) {
								RenderFrequencyTable(ref fileTable, dcData.FreqSweep, space, length, header);
							}
						} else {
							// Unknown sweep types are logged and skipped; the rest of the file
							// still renders.
							Logger.Log("Unknown type: " + s.GetType().ToString());
						}
					}

					textTable.Text += fileTable;
				}
			}
		}

		/// <summary>
		/// Values are read back from the cached curves, not from the raw points, so the table shows
		/// exactly what UpdateCurveData computed. Calling GetSweepCurves here also creates and adds
		/// curves for any channel not seen before.
		/// </summary>
		void RenderDFRTable(ref string fileTable, Belrilio300.DataTypes.Sweep s, string space, ref bool initDataPrinted, int length, string header)
		{
			foreach (Belrilio300.DataTypes.SweepChild child in s.MeasureData.Children) {
				SweepCurves curves = this.GetSweepCurves(s, child);
				// A channel is listed only if at least one of its frequency curves is both visible
				// and enabled; unchecked channels drop out.
				if ((curves.c.Visible && curves.c.Enabled)
				 || (curves.cbis.Visible && curves.cbis.Enabled)
				 || (curves.df.Visible && curves.df.Enabled)
				 || (curves.pf.Visible && curves.pf.Enabled)) {
					// A DateTime.MinValue timestamp means no date is printed.
					fileTable += space + "\r\n" + child.Name
						+ (s.DateTime == DateTime.MinValue ? "\r\n\r\n" : " - (" + s.DateTime.ToString() + ")\r\n\r\n"); // Measurement name

					PrintInitData(ref fileTable, ref initDataPrinted, length, s);

					fileTable += header + "\r\n";

					// Start rendering the tables.
					for (int i = 0; i < curves.c.Count(); i++) {
						// The row count comes from c. All four curves are filled in the same loop,
						// so their counts match, and x is overwritten with the same frequency on
						// each read.
						double x = 0, c = 0, cbis = 0, df = 0, pf = 0;
						curves.c.GetXY(i, ref x, ref c);
						curves.cbis.GetXY(i, ref x, ref cbis);
						curves.df.GetXY(i, ref x, ref df);
						curves.pf.GetXY(i, ref x, ref pf);

						// Values use "G6", six significant digits, so 1.23456789e-9 is written as
						// 1.23457E-09.
						string line = x.ToString("G6").PadRight(length) + "\t";
						line += curves.c.Visible && curves.c.Enabled ? c.ToString("G6").PadRight(length) + "\t" : "";
						line += curves.cbis.Visible && curves.cbis.Enabled ? cbis.ToString("G6").PadRight(length) + "\t" : "";
						line += curves.df.Visible && curves.df.Enabled ? df.ToString("G6").PadRight(length) + "\t" : "";
						line += curves.pf.Visible && curves.pf.Enabled ? pf.ToString("G6").PadRight(length) + "\t" : "";

						fileTable += line + "\r\n";
					}
					fileTable += "\r\n\r\n";
				}
			}
		}

		/// <summary>
		/// Lists raw DC points (time in ms, voltage, current) without the depol sign flip used on
		/// the graph. Channels with no points are skipped.
		/// </summary>
		void RenderDCTable(ref string fileTable, Belrilio300.DataTypes.Sweep s, string space, ref bool initDataPrinted, int length)
		{
			// Returns before touching any curves when both pol and depol are off.
			if (!btnPol.Pushed && !btnDepol.Pushed) { // No need to calculate if no curves are visible.
				return;
			}

			// The foreach casts each child, so every child of a DCSweepData must be a DCSweepChild
			// or the loop throws InvalidCastException.
			foreach (Belrilio300.DataTypes.DCSweepChild child in s.MeasureData.Children) {
				SweepCurves curves = this.GetSweepCurves(s, child);
				if ((curves.pol.Visible && curves.pol.Enabled)
				 || (curves.depol.Visible && curves.depol.Enabled)) {
					if (child.Points.Length > 0) {
						fileTable += space + "\r\n" + child.Name
							+ (s.DateTime == DateTime.MinValue ? "\r\n\r\n" : " - (" + s.DateTime.ToString() + ")\r\n\r\n"); // Measurement name

						PrintInitData(ref fileTable, ref initDataPrinted, length, s);

						// Column headings here are fixed and do not depend on the model buttons.
						fileTable += Translate.T("Time (ms)").PadRight(length) + "\t" + Translate.T("Voltage (V)").PadRight(length) + "\t" + Translate.T("Current (A)").PadRight(length) + "\r\n";

						foreach (Belrilio300.DataTypes.DCChannelPoint point in child.Points) {
							string line = point.Time.ToString("G6").PadRight(length) + "\t" + point.Voltage.ToString("G6").PadRight(length) + "\t" + point.Current.ToString("G6").PadRight(length);
							fileTable += line + "\r\n";
						}
						fileTable += "\r\n\r\n";
					}
				}
			}
		}

		/// <summary>
		/// Tabulates the frequency points stored with a DC sweep. No curves exist for them, so the
		/// column choice is read straight from the buttons and matches the header built in
		/// RenderTable.
		/// </summary>
		void RenderFrequencyTable(ref string fileTable, Belrilio300.DataTypes.DFRMeasPoints freqSweep, string space, int length, string header)
		{
			if (freqSweep == null) {
				return;
			}
			if (freqSweep.Count == 0) {
				return;
			}

			// The same hidden-and-pushed rule as UpdateGraphs, so these columns agree with the
			// header.
			bool showC = btnC.Pushed && !btnC.Hidden;
			bool showCbis = btnCbis.Pushed && !btnCbis.Hidden;
			bool showDF = btnDF.Pushed && !btnDF.Hidden;
			bool showPF = btnPF.Pushed && !btnPF.Hidden;

			// If there are no curves visible, we do not need to calculate anything.
			if (!showC && !showCbis && !showDF && !showPF) {
				return;
			}
			
			// Printed without a channel name; it follows directly after the DC channel blocks of
			// the same sweep.
			fileTable += header + "\r\n";

			foreach (Belrilio300.DataTypes.DFRMeasPoint p in freqSweep)
			{
				// C, C'', DF and PF come from the same formulas as UpdateCurveData, with the
				// complex value computed by the shared formula helper.
				Belrilio.Math.Complex value = Belrilio.Math.Formulas.CalculateComplexCFromZ(p.Frequency, p.Z);
				MeasureData data = new MeasureData(p.Frequency, new ComplexC(value.Imag, -value.Real));

				double C = value.Imag;
					double Cbis = value.Real;
					double DF = (value.Real / value.Imag) * 100.0;
					double PF = (value.Real / (System.Math.Sqrt(System.Math.Pow(value.Real, 2) + System.Math.Pow(value.Imag, 2)))) * 100.0;
				
				string line = data.freq.ToString("G6").PadRight(length) + "\t";
					line += showC ? C.ToString("G6").PadRight(length) + "\t" : "";
					line += showCbis ? Cbis.ToString("G6").PadRight(length) + "\t" : "";
					line += showDF? DF.ToString("G6").PadRight(length) + "\t" : "";
					line += showPF? PF.ToString("G6").PadRight(length) + "\t" : "";
				

				fileTable += line + "\r\n";
			}
			fileTable += "\r\n\r\n";
		}

		/// <summary>
		/// Writes the init-data block at most once per sweep through the ref flag. It does nothing
		/// when InitData is null.
		/// </summary>
		void PrintInitData(ref string fileTable, ref bool initDataPrinted, int length, Belrilio300.DataTypes.Sweep s) {
			if (!initDataPrinted && s.MeasureData.InitData != null) {
				// The hum heading uses the sweep's configured line frequency.
				string frequency_cs = Translate.T("Hum ({0}Hz)", s.MeasureSettings.FrequencyLine).PadRight(length) + "\t";
				// The peak amplitude |U| is converted to RMS by dividing by √2, so a magnitude of
				// 141.4 is shown as 100. This heading reads InitData.UST1 directly, so UST1 must
				// be present whenever InitData is set.
				string capacitance_cs = Translate.T("Capacitance ({0}Hz, {1} (RMS))", s.MeasureData.InitData.UST1.Frequency, Belrilio.Math.Number.ToString(Belrilio.Math.Complex.Parse(s.MeasureData.InitData.UST1.U).Abs/System.Math.Sqrt(2.0), 3, false, "", null)).PadRight(length) + "\r\n";
				fileTable += Translate.T("Test Mode").PadRight(length) + "\t" + frequency_cs + Translate.T("Offset").PadRight(length) + "\t" + capacitance_cs.PadRight(length);
				
				// A null point yields an empty string, so configurations without data simply leave
				// out their row.
				RenderInitLine renderLineData = (Belrilio300.DataTypes.MeasureSettings.Configuration config, Belrilio300.DataTypes.InitMeasurePoint point) => {
					if (point == null) {
						return "";
					}

					// Capacitance from admittance: Im(Y)/(2πf). An Im(Y) of 3.1416e-7 at 50 Hz
					// gives 1e-9 F.
					double C = (Belrilio.Math.Complex.Parse(point.Y).Imag/(2 * System.Math.PI * point.Frequency));

					// Some of the configs miss data and have to be estimated from other measurements.
					bool estimatedC = (config != Belrilio300.DataTypes.MeasureSettings.Configuration.UST1 && config != Belrilio300.DataTypes.MeasureSettings.Configuration.GSTg12);
					// An asterisk marks a value as estimated. C and offset are unmarked only for
					// UST1 and GSTg12, and hum is also unmarked for GST.
					bool estimatedOffset = (config != Belrilio300.DataTypes.MeasureSettings.Configuration.UST1 && config != Belrilio300.DataTypes.MeasureSettings.Configuration.GSTg12);
					bool estimatedHum = (config != Belrilio300.DataTypes.MeasureSettings.Configuration.UST1 && config != Belrilio300.DataTypes.MeasureSettings.Configuration.GSTg12 && config != Belrilio300.DataTypes.MeasureSettings.Configuration.GST);

					// Zero hum or offset currents and capacitances below 1e-11 F are replaced by
					// NaN before formatting, with "---" passed as the last argument.
					string configString =
						Belrilio300.DataTypes.MeasureSettings.ConfigToNiceString(config).PadRight(length) + "\t" +
						Belrilio.Math.Number.ToString(point.Ihum == 0 ? double.NaN : point.Ihum, 2, true, Translate.T("A") + (estimatedHum ? "*" : ""), "---").PadRight(length) + "\t" +
						Belrilio.Math.Number.ToString(point.Idc  == 0 ? double.NaN : point.Idc,  2, true, Translate.T("A") + (estimatedOffset ? "*" : ""), "---").PadRight(length) + "\t" +
						Belrilio.Math.Number.ToString(C          < 1e-11  ? double.NaN : C,      2, true, Translate.T("F") + (estimatedC ? "*" : ""), "---").PadRight(length) + "\r\n";

					return configString;
				};
				// Rows always come in this fixed configuration order.
				fileTable += renderLineData(Belrilio300.DataTypes.MeasureSettings.Configuration.UST1, s.MeasureData.InitData.UST1);
				fileTable += renderLineData(Belrilio300.DataTypes.MeasureSettings.Configuration.UST2, s.MeasureData.InitData.UST2);
				fileTable += renderLineData(Belrilio300.DataTypes.MeasureSettings.Configuration.UST12, s.MeasureData.InitData.UST12);
				fileTable += renderLineData(Belrilio300.DataTypes.MeasureSettings.Configuration.GST, s.MeasureData.InitData.GST);
				fileTable += renderLineData(Belrilio300.DataTypes.MeasureSettings.Configuration.GSTg1, s.MeasureData.InitData.GSTg1);
				fileTable += renderLineData(Belrilio300.DataTypes.MeasureSettings.Configuration.GSTg2, s.MeasureData.InitData.GSTg2);
				fileTable += renderLineData(Belrilio300.DataTypes.MeasureSettings.Configuration.GSTg12, s.MeasureData.InitData.GSTg12);
				fileTable += "* " + Translate.T("Estimated from measurements of other Test Modes") + "\r\n";
				fileTable += Translate.T("Hum current is peak value of the fundamental") + "\r\n";
				fileTable += "\r\n\r\n";

				// Set only after the block is written; RenderTable relies on this flag to decide
				// whether a DC sweep's frequency table follows.
				initDataPrinted = true;
			}
		}

		// Settings, data and export controls
		void OnViewClick(object sender, EventArgs e)
		{
			// Works like radio buttons: the clicked view becomes the only pushed one, even if the
			// user clicked an already pushed toggle.
			btnFreq.Pushed = sender == (object)btnFreq;
			btnTable.Pushed = sender == (object)btnTable;
			btnTime.Pushed = sender == (object)btnTime;

			if (btnFreq.Pushed) {
				this.panelView.SelectedPage = pageGraphFrequency;
				this.btnPol.Visible   = false;
				this.btnDepol.Visible = false;
				this.btnC.Visible     = true;
				this.btnCbis.Visible  = true;
				this.btnDF.Visible    = true;
				this.btnPF.Visible    = true;

				GraphFrequency.Graph.RedrawGraph();
				return;
			} else if (btnTable.Pushed) {
				// The table renders before the page switch. RenderTable checks btnTable.Pushed,
				// which is already set above. The model and pol buttons keep their last
				// visibility.
				this.RenderTable();
				this.panelView.SelectedPage = pageTable;
				return;
			} else if (btnTime.Pushed) {
				this.panelView.SelectedPage = pageGraphTime;
				this.btnPol.Visible   = true;
				this.btnDepol.Visible = true;
				this.btnC.Visible     = false;
				this.btnCbis.Visible  = false;
				this.btnDF.Visible    = false;
				this.btnPF.Visible    = false;

				GraphTime.Graph.RedrawGraph();
				return;
			}
		}

		/// <summary>
		/// Shared by both pol buttons. Pol and depol data are always computed when a sweep updates,
		/// so only visibility and a repaint are needed here.
		/// </summary>
		void OnPolClick(object sender, EventArgs e)
		{
			this.UpdateGraphs();
		}
		#endregion
	}
}
