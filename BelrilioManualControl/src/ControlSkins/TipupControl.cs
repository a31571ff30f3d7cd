using System.Drawing;
using System.Windows.Forms;
using Belrilio300.DataTypes;
using SoltaVia;

namespace Belrilio.ManualControl.ControlSkins
{
    /// <summary>
    /// View of a tip-up sweep. No tip-up sweep can be made yet (its creator is not implemented),
    /// so this view has no settings and refuses to start.
    /// </summary>
    class TipupControl : UserControl, IControlSkin
    {
        public TipupControl()
        {
            Controls.Add(new Label() { Text = Caption, AutoSize = true, Location = new Point(64, 69) });
        }

        public virtual string Caption => Translate.T("Tip-up");
        public IControlSettingsSkin SettingsSkin => null;
        public bool Measured { get; set; }
        public SweepChild MeasuringChild { set { } }
        public SweepChild SelectedChild { set { } }
        public MeasureSettings MeasureSettings => null;
        public void DrawExportGraph(Graphics graphics, SweepChild child, int width, int height, int index) { }
        public void ExportReport(ReportGenerator.Generator generator) { }
        public void VerifyStartable(SweepChild child) { throw new NotStartableException(Translate.T("{0} measurements are not supported.", Caption)); }
        public void RefreshSettings() { }
        public void PopulateMeasureSettings(MeasCapabilities capabilities) { }
        public void RegisterEvents() { }
        public void UnregisterEvents() { }
    }
}
