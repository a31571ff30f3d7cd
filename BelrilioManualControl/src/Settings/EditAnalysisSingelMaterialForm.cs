/*
 * Shows three analysis settings panels for one material. OK saves each panel, copies the
 * conductivity panel's selected level texts and thresholds into the coolant entry at the same
 * index, and writes the coolant list to Coolants.xml in the app data folder before closing with
 * OK; Cancel closes without saving.
 */
using System;
using System.Windows.Forms;
using Belrilio.Oscilloscope;
using Belrilio300.DataTypes;

namespace Belrilio.ManualControl.Settings
{
    public partial class EditAnalysisSingelMaterialForm : Form
    {
        public EditAnalysisSingelMaterialForm()
        {
            InitializeComponent();
            // Runs after InitializeComponent, because the controls it translates must already
            // exist.
            Translate.TranslateControls(this);

            // Only the moisture panel gets a factor here; the other two keep the designer value of
            // 0.
            settingMoisture.ValueFactor = 1.0;
            settingMoisture.AnalysisText = Translate.T("Moisture");
        }
        
        private void btnOK_Click(object sender, EventArgs e)
        {
            settingMoisture.SaveSettings();
            settingPFDF.SaveSettings();
            settingCond.SaveSettings();

            // LevelIndex indexes both Coolants.Items and settingCond.Levels, so the two lists must
            // stay in matching order.
            Coolants.Items[settingCond.LevelIndex].GreenText = settingCond.Levels[settingCond.LevelIndex].Level.GreenText;
            Coolants.Items[settingCond.LevelIndex].YellowText = settingCond.Levels[settingCond.LevelIndex].Level.YellowText;
            Coolants.Items[settingCond.LevelIndex].OrangeText = settingCond.Levels[settingCond.LevelIndex].Level.OrangeText;
            Coolants.Items[settingCond.LevelIndex].RedText = settingCond.Levels[settingCond.LevelIndex].Level.RedText;

            Coolants.Items[settingCond.LevelIndex].Green = settingCond.Levels[settingCond.LevelIndex].Level.GreenValue;
            Coolants.Items[settingCond.LevelIndex].Yellow = settingCond.Levels[settingCond.LevelIndex].Level.YellowValue;
            Coolants.Items[settingCond.LevelIndex].Orange = settingCond.Levels[settingCond.LevelIndex].Level.OrangeValue;

            Coolants.SaveCoolants(Helpers.GetAppDataPath() + "\\Coolants.xml");

            Settings.MoistureLevel = Settings.MoistureLevel;
            Settings.TanDLevel = Settings.TanDLevel;
            Settings.OilCondLevel = Settings.OilCondLevel;
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Nothing is saved on this path.
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }

    }
}
