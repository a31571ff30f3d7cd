/*
 * Builds the settings layout, translates its text, hands the analysis combo to a shared helper,
 * and keeps the control's height equal to the bordered square's on construction and on every
 * resize.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Belrilio.Popup;
using Belrilio.Communication;

namespace Belrilio.ManualControl.ControlSkins
{
    public partial class DCMoistureSettingsControl : UserControl, IControlSettingsSkin
    {
        public DCMoistureSettingsControl()
        {
            InitializeComponent();

            // Runs after InitializeComponent so every child control exists to be translated.
            Translate.TranslateControls(this);

            ControlSettingsSkinHelper.SetAnalysisOptions(comboAnalysisView);
            // The DC skins on this panel inject the numpads of its voltage and temperature fields.

            Height = belrilioSquare1.Height;
        }

        #region IControlSettingsSkin Members

        public Control Skin
        {
            get { return this; }
        }
        #endregion

        private void DCMoistureSettingsControl_Resize(object sender, EventArgs e)
        {
            // The square is not bottom-anchored, so this shrinks the control to it, e.g. 266 to
            // 234.
            Height = belrilioSquare1.Height;
        }
    }
}
