/*
 * Sets up three AnalysingSettingsControl editors (moisture, DF/PF and liquid conductivity) and
 * writes their edited limits back on OK. The constructor gives each control a ValueFactor, a
 * translated caption and an array of LevelStruct entries: moisture and DF/PF get one entry each
 * from Settings, and conductivity gets one entry per coolant. OK has each control save its
 * settings, then copies the selected coolant's texts and thresholds into Coolants.Items and writes
 * them to Coolants.xml.
 */
using Belrilio300.DataTypes;
using Jalrera.Settings;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Belrilio.ManualControl.Settings
{
    public partial class EditAnalysisForm : Form
    {
        public EditAnalysisForm()
        {
            InitializeComponent();
            // Runs after InitializeComponent so the designer-created controls exist when they are
            // translated.
            Translate.TranslateControls(this);

            settingMoisture.ValueFactor = 1;
            settingMoisture.AnalysisText = Translate.T("Moisture");
            LevelStruct lsM = new LevelStruct();
            lsM.Level = Settings.MoistureLevel;
            lsM.Max = 100;
            lsM.Min = 0;
            settingMoisture.Levels = new[] { lsM };

            List<LevelStruct> lstCond = new List<LevelStruct>();
            // Entries are added in Coolants.Items order, so an index into settingCond.Levels is
            // also an index into Coolants.Items, which btnOK_Click relies on.
            foreach(var coolant in Belrilio300.DataTypes.Coolants.Items)
            {
                LevelStruct ls = new LevelStruct();
                ls.Level = new AnalyzingSettings.AnalyzingLevels();
                ls.Level.Text= coolant.Name;
                ls.Level.UnitText = Translate.T("(pS/m) @ 20°C");
                ls.Level.Unit = Translate.T("pS/m");
                ls.Level.GreenText = coolant.GreenText;
                ls.Level.GreenValue = coolant.Green;
                ls.Level.YellowText = coolant.YellowText;
                ls.Level.YellowValue = coolant.Yellow;
                ls.Level.OrangeText = coolant.OrangeText;
                ls.Level.OrangeValue = coolant.Orange;
                // Texts for all four colours are copied, but values only for green, yellow and
                // orange, the same fields btnOK_Click writes back.
                ls.Level.RedText = coolant.RedText;
                ls.Min = coolant.ConductivityMin;
                ls.Max = coolant.ConductivityMax;
                lstCond.Add(ls);
            }
            
            // 1E+12 matches the pS/m unit set above, since 1 S/m equals 10^12 pS/m.
            settingCond.ValueFactor = 1E+12;
            settingCond.AnalysisText = Translate.T("Liquid Conductivity");
            settingCond.Levels = lstCond.ToArray();

            settingPFDF.ValueFactor = 1;
            settingPFDF.AnalysisText = Translate.T("DF / PF");
            settingPFDF.Levels = new[] { new LevelStruct() { Level = Settings.TanDLevel, Min = 0, Max = 100 } };

            SettingsManager.AutoSaveLoadPlacement("EditAnalysisForm", this, null);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The controls save first so that settingCond.Levels holds the edited values before
            // they are copied out.
            settingMoisture.SaveSettings();
            settingPFDF.SaveSettings();
            settingCond.SaveSettings();
            // Only the coolant at the selected LevelIndex is updated; for example, with LevelIndex
            // 2 only Coolants.Items[2] changes.
            Coolants.Items[settingCond.LevelIndex].GreenText = settingCond.Levels[settingCond.LevelIndex].Level.GreenText;
            Coolants.Items[settingCond.LevelIndex].YellowText = settingCond.Levels[settingCond.LevelIndex].Level.YellowText;
            Coolants.Items[settingCond.LevelIndex].OrangeText = settingCond.Levels[settingCond.LevelIndex].Level.OrangeText;
            Coolants.Items[settingCond.LevelIndex].RedText = settingCond.Levels[settingCond.LevelIndex].Level.RedText;
            Coolants.Items[settingCond.LevelIndex].Green = settingCond.Levels[settingCond.LevelIndex].Level.GreenValue;
            Coolants.Items[settingCond.LevelIndex].Yellow = settingCond.Levels[settingCond.LevelIndex].Level.YellowValue;
            Coolants.Items[settingCond.LevelIndex].Orange = settingCond.Levels[settingCond.LevelIndex].Level.OrangeValue;
            Coolants.SaveCoolants(Helpers.GetAppDataPath() + @"\Coolants.xml");
            Settings.MoistureLevel = Settings.MoistureLevel;
            Settings.TanDLevel = Settings.TanDLevel;
            Settings.OilCondLevel = Settings.OilCondLevel;
            // Setting DialogResult before Close lets a caller of ShowDialog see OK.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes without calling SaveSettings or SaveCoolants.
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
