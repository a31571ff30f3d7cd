/*
 * Settings panel skin: after building its layout it translates the texts, fills the analysis
 * choices and attaches a numpad popup to the voltage and temperature boxes.
 */
using System.Windows.Forms;

namespace Belrilio.ManualControl.ControlSkins
{
	public partial class ITC1SettingsControl : UserControl, IControlSettingsSkin
	{
		public ITC1SettingsControl()
		{
			InitializeComponent();
			Translate.TranslateControls(this);
			ControlSettingsSkinHelper.SetAnalysisOptions(this.comboAnalysisView);
			PopupInjector.InjectNumpad(textVoltage, "", System.Drawing.ContentAlignment.MiddleRight);
			PopupInjector.InjectNumpad(textTemperature, "", System.Drawing.ContentAlignment.MiddleRight);
			// Fits the control to the bordered square's height (207 instead of the designed 209).
			this.Height = belrilioSquare1.Height;
		}

		public Control Skin { get { return this; } }
	}
}
