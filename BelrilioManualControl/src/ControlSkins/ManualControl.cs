/*
 * Control skin that gives a translated caption and keeps only the Measured flag. Its drawing,
 * export, refresh, settings and event members do nothing, and its settings getters return null.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Belrilio300.DataTypes;
using Belrilio.ManualControl;
using Belrilio.ManualControl.ControlSkins;
using SoltaVia;

namespace Belrilio.ManualControl.ControlSkins
{
	partial class ManualControl : UserControl, IControlSkin
	{
		public ManualControl()
		{
			InitializeComponent();
			Translate.TranslateControls(this);
		}

		/// <summary>
		/// Returns null, so this skin has no settings panel to show.
		/// </summary>
		public IControlSettingsSkin SettingsSkin { get { return null; } }

		public string Caption { get { return Translate.T("Manual Control"); } }
		public bool Measured { get; set; }
		public SweepChild SelectedChild { set { } }
		public SweepChild MeasuringChild { set { } }

		public MeasureSettings MeasureSettings { get { return null; } }

		public void DrawExportGraph(System.Drawing.Graphics graphics, SweepChild child, int width, int height, int index) { }
		public void ExportReport(ReportGenerator.Generator generator) { }
		/// <summary>
		/// Always throws, so every start check through this skin fails.
		/// </summary>
		public void VerifyStartable(SweepChild child) { throw new Exception("This skin has not yet been implemented"); }
		public void RefreshSettings() { }
		public void PopulateMeasureSettings(MeasCapabilities capabilities) { }
		public void RegisterEvents() { }
		public void UnregisterEvents() { }
	}
}
