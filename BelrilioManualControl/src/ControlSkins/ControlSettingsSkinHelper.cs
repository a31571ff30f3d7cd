/*
 * Fills a combo box with three translated analysis choices, replacing any items it held before.
 */
using System.Collections.Generic;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;

using GraphClr;
using Belrilio.Controls;
using SoltaVia;
using Belrilio.Math;
using Belrilio.ManualControl.Settings;
using Belrilio300.DataTypes;

namespace Belrilio.ManualControl.ControlSkins
{
    public static class ControlSettingsSkinHelper
    {
        public static void SetAnalysisOptions(ComboBox comboBox)
        {
            // Clearing first keeps repeated calls from stacking duplicate entries.
            comboBox.Items.Clear();
            // The list order fixes item indices: None is 0, ITC1 is 1, Moisture is 2.
            comboBox.Items.AddRange(new object[]
            {
                Translate.T("None")

                ,Translate.T("ITC1")

                ,Translate.T("Moisture")

            });
        }
    }
}
