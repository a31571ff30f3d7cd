/*
 * Edits seven stop-frequency values, one per temperature band, through numeric boxes. The
 * constructor copies the caller's values into autoFreqVals and shows them; OK parses every box
 * back into autoFreqVals and closes with DialogResult.OK, so callers read autoFreqVals after
 * ShowDialog returns OK. Cancel leaves the loaded values untouched.
 */
using System;
using System.Windows.Forms;
using Jalrera.Settings;

namespace Belrilio.ManualControl.Settings
{
  public partial class AutoFreqRangeForm : Form
  {
    /// <summary>
    /// Index 0 matches the lowest band box (0-4.9) and index 6 the highest (&gt;60).
    /// </summary>
    public double[] autoFreqVals = new double[]{0,0,0,0,0,0,0};

    public AutoFreqRangeForm(double[] vals)
    {
      InitializeComponent();
      Translate.TranslateControls(this);
      int i = 0;
      // Copies by position: more than seven values throws IndexOutOfRangeException, while fewer
      // leave the remaining entries at 0.
      foreach (double val in vals) {
        autoFreqVals[i] = val;
        i++;
      }
      numberBox05.Text = autoFreqVals[0].ToString();
      numberBox510.Text = autoFreqVals[1].ToString();
      numberBox1015.Text = autoFreqVals[2].ToString();
      numberBox1525.Text = autoFreqVals[3].ToString();
      numberBox2535.Text = autoFreqVals[4].ToString();
      numberBox3550.Text = autoFreqVals[5].ToString();
      numberBox50.Text = autoFreqVals[6].ToString();


      PopupInjector.InjectNumpad(numberBox05);
      PopupInjector.InjectNumpad(numberBox510);
      PopupInjector.InjectNumpad(numberBox1015);
      PopupInjector.InjectNumpad(numberBox1525);
      PopupInjector.InjectNumpad(numberBox2535);
      PopupInjector.InjectNumpad(numberBox3550);
      PopupInjector.InjectNumpad(numberBox50);
      SettingsManager.AutoSaveLoadPlacement(this.Name, this);
    }

    private void btnOK_Click(object sender, EventArgs e)
    {
      autoFreqVals[0] = Helpers.ParseDouble(numberBox05.Text);
      autoFreqVals[1] = Helpers.ParseDouble(numberBox510.Text);
      autoFreqVals[2] = Helpers.ParseDouble(numberBox1015.Text);
      autoFreqVals[3] = Helpers.ParseDouble(numberBox1525.Text);
      autoFreqVals[4] = Helpers.ParseDouble(numberBox2535.Text);
      autoFreqVals[5] = Helpers.ParseDouble(numberBox3550.Text);
      autoFreqVals[6] = Helpers.ParseDouble(numberBox50.Text);
      // Setting DialogResult before Close makes ShowDialog return OK to the caller.
      DialogResult = DialogResult.OK;
      Close();
    }

    private void btnCancel_Click(object sender, EventArgs e)
    {
      DialogResult = DialogResult.Cancel;
      Close();
    }
  }
}
