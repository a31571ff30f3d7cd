/*
 * A settings panel that shows labelled frequency, test mode, voltage and temperature fields in one
 * bordered box and returns itself as the skin.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Belrilio.ManualControl.ControlSkins
{
  public partial class DFPFSettingsControl : UserControl, IControlSettingsSkin
  {
    public DFPFSettingsControl()
    {
      InitializeComponent();
      // Shrinks the control from the designer's 263 pixels to the box's 197, so no empty strip
      // shows below it.
      this.Height = belrilioSquare1.Height;
      Translate.TranslateControls(this);
      PopupInjector.InjectNumpad(textFrequency, "", ContentAlignment.MiddleRight);
      PopupInjector.InjectNumpad(textVoltage, "", ContentAlignment.MiddleRight);
      PopupInjector.InjectNumpad(textTemperature, "", ContentAlignment.MiddleRight);
    }

    private void DFPFSettingsControl_Resize(object sender, EventArgs e)
    {
      // Re-applies that fit after every resize.
      this.Height = belrilioSquare1.Height;
    }
     
    public Control Skin
    {
      get { return this; }
    }
  }
}
