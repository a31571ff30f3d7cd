/*
 * Shows a sweep's frequency list on one of two pages: an editable page, where radio buttons switch
 * between a single-frequency box and a multi-frequency box, and a read-only page used once the
 * sweep is measured. LoadSettings picks the page, sets the radios from whether the stored list has
 * multi-tone entries, and fills the boxes through GenerateUserFriendlyFreqList.
 */
using System;
using System.Windows.Forms;
using Belrilio.Controls;
using Belrilio300.DataTypes;
using static Belrilio300.DataTypes.MeasurementObject;

namespace Belrilio.ManualControl.Settings.Measurement
{
    public partial class DFRFrequencySettings : UserControl
    {
        public DFRFrequencySettings()
        {
            InitializeComponent();
            // Starts on the editable page; LoadSettings moves to the measured page when the sweep
            // reports it is measured.
            multiPanel1.SelectedPage = pageEditable;
        }

        /// <summary>
        /// Entries without a Special marker print their Frequency, and entries with one print their
        /// Frequencies in brackets, or are dropped when includeMulti is false. For example, a plain
        /// 50 followed by a multi entry of 2 and 4 gives "50 [2 4]".
        /// </summary>
        private string GenerateUserFriendlyFreqList(string freqList, bool includeMulti)
        {
            MeasureSettings.FrequencySetting[] freqs = MeasureSettings.ConvertFreqList(freqList);

            string result = "";
            foreach (MeasureSettings.FrequencySetting fs in freqs)
            {
                if (fs.Special.Length == 0)
                    result += fs.Frequency.ToString() + " ";
                else
                {
                    if (includeMulti)
                    {
                        string mfList = "";
                        foreach (double mf in fs.Frequencies)
                            mfList += mf.ToString() + " ";
                        result += "[" + mfList.TrimEnd() + "] ";
                    }
                }

            }

            // Removes the space left after the last value.
            return result.TrimEnd();
        }

        public bool LoadSettings(Sweep sweep)
        {
            if (sweep.MeasureData.IsMeasured)
            {
                multiPanel1.SelectedPage = pageMeasured;

                // The radios on the measured page are disabled in the designer, so they only
                // display the mode.
                radioMeasuredMultiFreq.Checked = MeasureSettings.ContainsMultiTone(sweep.MeasureSettings.MeasureTail.FrequencyList);
                radioMeasuredSingleFreq.Checked = !radioMeasuredMultiFreq.Checked;

                textFreq.Text = GenerateUserFriendlyFreqList(sweep.MeasureSettings.MeasureTail.FrequencyList, true);
            }
            else
            {
                multiPanel1.SelectedPage = pageEditable;

                if (MeasureSettings.ContainsMultiTone(sweep.MeasureSettings.MeasureTail.FrequencyList))
                {
                    TestMode tm = MeasurementObject.ObjectFromId(sweep.ObjectTypeId).GetTestMode(sweep.Settings.TestModeId);
                    // The box that is not in use is filled from the test mode's "singlefreq"
                    // setting, or from "1000" when that setting is absent.
                    string sft = Helpers.GetSetting(tm.settings, "singlefreq") != null ? Helpers.GetSetting(tm.settings, "singlefreq").data : "1000";

                    radioMultiFreq.Checked = true;
                    radioSingleFreq.Checked = false;

                    // The multi box shows the bracketed groups.
                    textMultiFreq.Text = GenerateUserFriendlyFreqList(sweep.MeasureSettings.MeasureTail.FrequencyList, true);
                    textSingleFreq.Text = GenerateUserFriendlyFreqList(sft, true);
                }
                else
                {
                    TestMode tm = MeasurementObject.ObjectFromId(sweep.ObjectTypeId).GetTestMode(sweep.Settings.TestModeId);
                    string mft = Helpers.GetSetting(tm.settings, "multifreq") != null ? Helpers.GetSetting(tm.settings, "multifreq").data : "1000";

                    radioSingleFreq.Checked = true;
                    radioMultiFreq.Checked = false;

                    textSingleFreq.Text = GenerateUserFriendlyFreqList(sweep.MeasureSettings.MeasureTail.FrequencyList, true);
                    textMultiFreq.Text = GenerateUserFriendlyFreqList(mft, true);
                }
            }

            // Returns false on every path.
            return false;
        }

        public bool SaveSettings(Sweep sweep)
        {
            // Writes nothing to the sweep.
            return false;
        }

        /// <summary>
        /// Runs on any change of Checked; both text boxes fill the same panel, so one is shown and
        /// the other hidden.
        /// </summary>
        private void radioSingleFreq_CheckedChanged(object sender, EventArgs e)
        {
            textSingleFreq.Visible = true;
            textMultiFreq.Visible = false;
        }

        private void radioMultiFreq_CheckedChanged(object sender, EventArgs e)
        {
            textMultiFreq.Visible = true;
            textSingleFreq.Visible = false;
        }
    }
}
