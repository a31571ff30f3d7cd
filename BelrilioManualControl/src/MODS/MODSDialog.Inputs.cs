/*
 * Handles the input side of a moisture analysis dialog: it sets up controls when the form is
 * shown, reacts to material and coolant choices, keeps the frequency match range and the geometric
 * limits in step with MatchSettings, keeps the curve checkboxes in sync, and routes the
 * conductivity field. A shared mUpdating flag lets one handler write into other controls without
 * their handlers doing the same work again. Material handlers call UpdateModelCurve only when they
 * were not entered from inside another update. Geometric limits are shown as percent and stored as
 * fractions. The textCondDFPF field shows conductivity in the analysis unit chosen in Settings,
 * and its step and edit events are turned into changes on textCond.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using Belrilio.ManualControl.Settings;
using Gettext.Cs;

namespace Belrilio.ManualControl.MODS
{
    public partial class MODSDialog : Form
    {
        /// <summary>
        /// Runs once the dialog is visible: it sets the title, picks a starting tab, and fills the
        /// frequency range fields from MatchSettings or from the measured sweep.
        /// </summary>
        private void MODSDialog_Shown(object sender, EventArgs e)
        {
            Text = Translate.T("Moisture Analysis - [{0} -- {1}]",
                    SweepInfo, 
                    AppCore.application.GetObjectTypeFriendlyName(mMeasurementObject.Type));


            // The time tab is picked only when time data exists but there is no frequency data,
            // and then only in service mode or for a time-domain measurement; otherwise the tab is
            // left as it is.
            if (TimeData != null && TimeData.Length > 0)
            {
                if (MeasureData == null || MeasureData.Length == 0)
                {
                    if (AppCore.application.ServiceMode || mMeasurementType == Belrilio300.DataTypes.MeasurementType.TimeDomain)
                        tabControl1.SelectedTab = tabTime;
                }
            }

            // Any setting other than "%TD" gives the "%DF" label.
            if(Settings.Settings.TanDPFSel == "%TD")
                checkDF.Text = "%TD";
            else
                checkDF.Text = "%DF";

            // An empty temperature only prompts the user and moves focus there; the rest of the
            // setup still runs.
            if (textTemp.Text == "")
            {
                MessageBox.Show(Translate.T("No temperature has been set. Please enter a temperature"));
                textTemp.Focus();
            }

            // UpdateMatchRange returns at once while mUpdating is true, so the field values set
            // below are not written back into MatchSettings by the range handlers.
            mUpdating = true;
            
            // A NaN override means no range is stored, so the start falls back to the first
            // measured frequency, or 0.0001 with no data; an override of 50 is used as is.
            textStartF.SetValue(Belrilio.Math.Number.CheckIfNaN(MatchSettings.FreqRange.OverrideMin)
                    ? MeasureData != null && MeasureData.Length > 0 ? MeasureData[0].freq : 0.0001
                    : MatchSettings.FreqRange.OverrideMin);
            
            // Same fallback for the stop: the last measured frequency, or 10000 with no data.
            textStopF.SetValue(Belrilio.Math.Number.CheckIfNaN(MatchSettings.FreqRange.OverrideMax)
                    ? MeasureData != null && MeasureData.Length > 0 ? MeasureData[MeasureData.Length - 1].freq : 10000
                    : MatchSettings.FreqRange.OverrideMax);

            mUpdating = false;
            
            // The range fields can be edited only while the override is on.
            textStartF.ReadOnly = !MatchSettings.FreqRange.Override;
            textStopF.ReadOnly = !MatchSettings.FreqRange.Override;

            checkRange.Checked = MatchSettings.FreqRange.Override;

            // For frequency-domain measurements the DF model series is cleared before the first
            // redraw.
            if (mMeasurementType == Belrilio300.DataTypes.MeasurementType.FrequencyDomain)
            {
                mModelDF.RemoveAll();
            }
            
            graphControl1.Graph.RedrawGraph();
        }

        /// <summary>
        /// Saves the incoming mUpdating value so that, when this runs inside another update, it
        /// fills the fields without recomputing the model curve.
        /// </summary>
        void comboMaterial1_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool update = mUpdating;
            mUpdating = true;

            Belrilio300.DataTypes.MaterialDatabase m = (comboMaterial1.SelectedItem as MaterialDatabaseWrapper).materialDatabase;

            // A wrapper with no database entry leaves Material1 unchanged and resets mUpdating to
            // false before returning.
            if (m == null)
            {
                mUpdating = false;
                return;
            }

            labelMat1Name.Text = (comboMaterial1.SelectedItem as MaterialDatabaseWrapper).ToString();
            // Activation energy and base temperature are read from the material's file in the app
            // data folder; the database entry supplies only its file name.
            textMat1ActEv.SetValue(MODSClr.MODSCore.GetFileActivationEnergy(Helpers.GetAppDataPath() + "\\" + m.FileName));
            textMat1Temp.SetValue(MODSClr.MODSCore.GetFileBaseTemp(Helpers.GetAppDataPath() + "\\" + m.FileName));
            textMat1MoistMin.SetValue(m.MinMoist);
            textMat1MoistMax.SetValue(m.MaxMoist);
            textMat1TempMin.SetValue(m.MinTemp);
            textMat1TempMax.SetValue(m.MaxTemp);

            // The moisture and temperature inputs are limited to the ranges the chosen material
            // allows.
            textMoist.MinValue = textMat1MoistMin.Value;
            textMoist.MaxValue = textMat1MoistMax.Value;

            textTemp.MinValue = m.MinTemp;
            textTemp.MaxValue = m.MaxTemp;

            MatchSettings.Material1 = m;

            // Restores the saved flag; the curve is rebuilt only when this handler was not nested
            // inside another update.
            mUpdating = update;

            if (!update)
            {
                UpdateModelCurve();
            }
        }

        /// <summary>
        /// The coolant is stored at once. Its conductivity defaults, limits and the X/Y checkbox
        /// rules are applied only when not nested in another update, so existing conductivity
        /// values are kept in that case.
        /// </summary>
        void comboMaterial2_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool update = mUpdating;
            mUpdating = true;

            MatchSettings.Material2 = (comboMaterial2.SelectedItem as CoolantWrapper).coolant;

            if (!update)
            {
                MatchSettings.Conductivity = MatchSettings.Material2.Conductivity;
                MatchSettings.ConductivityRange.Default = MatchSettings.Material2.Conductivity;
                MatchSettings.ConductivityRange.DefaultMin = MatchSettings.Material2.ConductivityMin;
                MatchSettings.ConductivityRange.DefaultMax = MatchSettings.Material2.ConductivityMax;

                textCond.MinValue = MatchSettings.Material2.ConductivityMin;
                textCond.MaxValue = MatchSettings.Material2.ConductivityMax;
                textCond.SetValue(MatchSettings.Material2.Conductivity);

                // Only use previous checked state if still matchable.
                checkX.Checked = (MatchSettings.Material2.XMatchable || !checkX.Checked) && checkX.Checked;
                // The expression above reduces to Checked && XMatchable: a checked box stays
                // checked only if the new coolant can match X, and an unchecked box stays
                // unchecked.
                checkX.Enabled = MatchSettings.Material2.XMatchable;
                checkY.Checked = (MatchSettings.Material2.YMatchable || !checkY.Checked) && checkY.Checked;
                checkY.Enabled = MatchSettings.Material2.YMatchable;
                
                                
                // Equal limits mean the coolant's conductivity is fixed, so the field shows "---"
                // and its match checkbox is disabled.
                if (textCond.MinValue == textCond.MaxValue)
                {
                    textCondDFPF.Text = "---";
                    textCondDFPF.Enabled = false;
                    checkCond.Enabled = false;
                }
                else if (Settings.Settings.TanDPFAnalysisSel == "Cond")
                {
                    // In "Cond" mode the conductivity is shown unchanged.
                    textCondDFPF.SetValue(textCond.Value);
                    textCondDFPF.Enabled = true;
                    checkCond.Enabled = true;
                }
                else
                {
                    // Other modes convert the conductivity for display using the coolant
                    // permittivity and the net frequency setting.
                    textCondDFPF.SetValue(Helpers.CondToAnalysisDisplay(textCond.Value, MatchSettings.Material2.Permitivity, Settings.Settings.NetFreq));
                    textCondDFPF.Enabled = true;
                    checkCond.Enabled = true;
                }
                
            }

            labelMat2Name.Text = (comboMaterial2.SelectedItem as CoolantWrapper).ToString();
            textMat2Perm.SetValue(MatchSettings.Material2.Permitivity);
            textMat2Temp.SetValue(MatchSettings.Material2.Temperature);
            textMat2ActEv.SetValue(MatchSettings.Material2.ActivationEnergy);
            // Conductivity values are shown scaled by 1e12, so 3e-12 displays as 3.
            textMat2Cond.SetValue(MatchSettings.Material2.Conductivity * 1e12);
            textMat2CondMin.SetValue(MatchSettings.Material2.ConductivityMin * 1e12);
            textMat2CondMax.SetValue(MatchSettings.Material2.ConductivityMax * 1e12);
            mUpdating = update;

            if (!update)
            {
                UpdateModelCurve();
            }
        }

        /// <summary>
        /// Applies checkRange to the range fields, the highlight on the bottom axis and
        /// MatchSettings. It is skipped when entered during another update, and it sets mUpdating
        /// itself so field changes made here do not call it again.
        /// </summary>
        void UpdateMatchRange()
        {
            if (mUpdating) return;

            mUpdating = true;

            textStartF.ReadOnly = !checkRange.Checked;
            textStopF.ReadOnly = !checkRange.Checked;

            // With no data, the bounds fall back to 10000 and 0.0001. Min and Max then order them,
            // so a sweep from 1000 down to 1 still gives the bounds 1..1000.
            double freq1 = MeasureData != null && MeasureData.Length > 0 ? MeasureData[0].freq : 10000;
            double freq2 = MeasureData != null && MeasureData.Length > 0 ? MeasureData[MeasureData.Length - 1].freq : 0.0001;

            // Swap on reversed sweeps.
            textStartF.MaxValue = System.Math.Max(freq1, freq2);
            textStartF.MinValue = System.Math.Min(freq1, freq2);
            textStopF.MaxValue = System.Math.Max(freq1, freq2);
            textStopF.MinValue = System.Math.Min(freq1, freq2);

            // Range 0 on the bottom axis is always removed and added back only while the override
            // is on, so unchecking clears the highlight.
            GraphClr.GraphAxis bottom = graphControl1.Graph.GetAxis(GraphClr.GraphAxis.PositionEnum.BOTTOM);
            bottom.DelRange(0);

            if (checkRange.Checked)
            {
                bottom.AddRange(textStartF.Value, textStopF.Value, mMatchRangeColor, true);
            }

            MatchSettings.FreqRange.Override = checkRange.Checked;
            // With the override off, NaN is stored, which MODSDialog_Shown reads as "use the
            // measured range".
            MatchSettings.FreqRange.OverrideMin = checkRange.Checked ? textStartF.Value : double.NaN;
            MatchSettings.FreqRange.OverrideMax = checkRange.Checked ? textStopF.Value : double.NaN;

            graphControl1.Graph.RedrawGraph();

            mUpdating = false;
        }

        void OnFreqRangeCheck(object sender, EventArgs e)
        {
            UpdateMatchRange();
        }

        /// <summary>
        /// updateGeoLimits is set while the fields are loaded, so OnGeoLimitUpdate does not copy
        /// the loaded values back as overrides. Fractions are shown as percent, so 0.25 appears as
        /// 25.
        /// </summary>
        private void checkGeoOverride_CheckedChanged(object sender, EventArgs e)
        {
            MatchSettings.XRange.Override = checkGeoOverride.Checked;
            MatchSettings.YRange.Override = checkGeoOverride.Checked;

            updateGeoLimits = true;
            textMinX.Value = MatchSettings.XRange.Min * 100.0;
            textMaxX.Value = MatchSettings.XRange.Max * 100.0;
            textMinY.Value = MatchSettings.YRange.Min * 100.0;
            textMaxY.Value = MatchSettings.YRange.Max * 100.0;

            textMinX.Enabled = MatchSettings.XRange.Override;
            textMaxX.Enabled = MatchSettings.XRange.Override;
            textMinY.Enabled = MatchSettings.YRange.Override;
            textMaxY.Enabled = MatchSettings.YRange.Override;
            updateGeoLimits = false;

            // The X and Y inputs are limited to the limit fields whether the override is on or
            // off.
            textX.MinValue = textMinX.Value;
            textX.MaxValue = textMaxX.Value;
            textY.MinValue = textMinY.Value;
            textY.MaxValue = textMaxY.Value;
        }

        /// <summary>
        /// With the override on and no load in progress, it copies the four percent fields back as
        /// fractions (40 becomes 0.4) and updates the X and Y input limits.
        /// </summary>
        private void OnGeoLimitUpdate(object sender, double value)
        {
            if (checkGeoOverride.Checked == false || updateGeoLimits)
                return;

            MatchSettings.XRange.OverrideMin = textMinX.Value / 100.0;
            MatchSettings.XRange.OverrideMax = textMaxX.Value / 100.0;
            MatchSettings.YRange.OverrideMin = textMinY.Value / 100.0;
            MatchSettings.YRange.OverrideMax = textMaxY.Value / 100.0;

            textX.MinValue = textMinX.Value;
            textX.MaxValue = textMaxX.Value;
            textY.MinValue = textMinY.Value;
            textY.MaxValue = textMaxY.Value;
        }

        private void OnMatchRangeUpdate(object sender, double value)
        {
            UpdateMatchRange();
        }

        /// <summary>
        /// Each quantity has two checkboxes, a plain one and one with a T suffix. The state of the
        /// clicked box wins for its quantity, and the other quantities take their state from the
        /// plain box. All three series sets and both checkbox sets are then updated to match.
        /// </summary>
        private void OnModelClick(object sender, EventArgs e)
        {
            // Keep checkboxes sync'd.
            Belrilio.Controls.BelrilioCheckBox check = (Belrilio.Controls.BelrilioCheckBox)sender;
            bool cprim = check == checkCprim || check == checkCprimT ? check.Checked : checkCprim.Checked;
            bool cbis = check == checkCbis || check == checkCbisT ? check.Checked : checkCbis.Checked;
            bool pf = check == checkPF || check == checkPFT ? check.Checked : checkPF.Checked;
            bool df = check == checkDF || check == checkDFT ? check.Checked : checkDF.Checked;
            
            mModelCprim.Visible = cprim;
            mModelCbis.Visible = cbis;
            mModelPF.Visible = pf;
            mModelDF.Visible = df;

            mMeasureCprim.Visible = cprim;
            mMeasureCbis.Visible = cbis;
            mMeasurePF.Visible = pf;
            mMeasureDF.Visible = df;

            mTempCprim.Visible = cprim;
            mTempCbis.Visible = cbis;
            mTempPF.Visible = pf;
            mTempDF.Visible = df;

            checkCprim.Checked = cprim;
            checkCbis.Checked = cbis;
            checkPF.Checked = pf;
            checkDF.Checked = df;
            checkCprimT.Checked = cprim;
            checkCbisT.Checked = cbis;
            checkPFT.Checked = pf;
            checkDFT.Checked = df;
            // Both graphs are redrawn because the changed series appear on each of them.
            graphControl1.Graph.RedrawGraph();
            graphControl2.Graph.RedrawGraph();
        }

        /// <summary>
        /// These step events are cancelled on the display field and applied to textCond instead, so
        /// steps are taken in conductivity units.
        /// </summary>
        private void textCondDFPF_FineDownChange(object sender, Belrilio.Controls.CancelableEventArgs args)
        {
            args.Cancel = true;
            textCond.FineDown();
        }

        private void textCondDFPF_FineUpChange(object sender, Belrilio.Controls.CancelableEventArgs args)
        {
            args.Cancel = true;
            textCond.FineUp();
        }

        private void textCondDFPF_CoarseDownChange(object sender, Belrilio.Controls.CancelableEventArgs args)
        {
            args.Cancel = true;
            textCond.CoarseDown();
        }

        private void textCondDFPF_CoarseUpChange(object sender, Belrilio.Controls.CancelableEventArgs args)
        {
            args.Cancel = true;
            textCond.CoarseUp();
        }

        /// <summary>
        /// Converts the value the user entered in the display unit back into conductivity, then
        /// forces textCond's change event so listeners react even if the value is unchanged.
        /// </summary>
        private void textCondDFPF_Update(object sender, Belrilio.Controls.CancelableEventArgs args)
        {
            args.Cancel = true;

            switch (Settings.Settings.TanDPFAnalysisSel)
            {
                case "Cond":
                    textCond.Value = textCondDFPF.Value;
                    break;
                case "%TD":
                case "%DF":
                    textCond.Value = Helpers.ConvertDFtoCond(textCondDFPF.Value, MatchSettings.Material2.Permitivity);
                    break;
                case "%PF":
                    // The percent value is divided by 100 before the conversion, and the result is
                    // multiplied by 100.
                    textCond.Value = Helpers.ConvertPFtoCond(textCondDFPF.Value / 100.0, MatchSettings.Material2.Permitivity) * 100;
                    break;
                case "Res":
                    // Resistance is turned into conductivity by taking its inverse, so 0.5 gives 2
                    // and 0 gives positive infinity.
                    textCond.Value = 1.0 / textCondDFPF.Value;
                    break;
                default:
                    textCond.Value = textCondDFPF.Value;
                    break;
            }

            // Cancelling the event above leaves this forced event as the only change that textCond
            // reports.
            textCond.ForceValueChangeEvent();
        }

        /// <summary>
        /// The combo index is stored in MatchSettings as is, with no mapping.
        /// </summary>
        private void comboMethod_SelectedIndexChanged(object sender, EventArgs e)
        {
            MatchSettings.Method = comboMethod.SelectedIndex;
        }

        /// <summary>
        /// Does the same conversion as textCondDFPF_Update when the text changes, without forcing
        /// an event. updatingCondText is raised around the write and lowered right after it.
        /// </summary>
        private void textCondDFPF_TextUpdate(object sender, double value)
        {
            updatingCondText = true;
            switch (Settings.Settings.TanDPFAnalysisSel)
            {
                case "Cond":
                    textCond.Value = textCondDFPF.Value;
                    break;
                case "%TD":
                case "%DF":
                    textCond.Value = Helpers.ConvertDFtoCond(textCondDFPF.Value, MatchSettings.Material2.Permitivity);
                    break;
                case "%PF":
                    textCond.Value = Helpers.ConvertPFtoCond(textCondDFPF.Value/100, MatchSettings.Material2.Permitivity)*100;
                    break;
                case "Res":
                    textCond.Value = 1.0 / textCondDFPF.Value;
                    break;
                default:
                    textCond.Value = textCondDFPF.Value;
                    break;
            }
            updatingCondText = false;
        }

        /// <summary>
        /// Makes the geometric, material and match/error controls visible and sets the group box
        /// captions.
        /// </summary>
        void VisibleControlLabelCheckboxButton()
        {
            groupBoxGeo.Text = "Geometrical";
            labelX.Visible = true;
            labelY.Visible = true;
            labelCap.Visible = true;
            textX.Visible = true;
            textY.Visible = true;
            textCap.Visible = true;
            checkX.Visible = true;
            checkY.Visible = true;
            checkCap.Visible = true;

            groupBoxMaterial1.Text = "Material 1";
            labelMaterial1.Visible = true;
            labelMoist.Visible = true;
            labelTemp.Visible = true;
            comboMaterial1.Visible = true;
            textMoist.Visible = true;
            textTemp.Visible = true;
            checkMoist.Visible = true;
            
            groupBoxMaterial2.Text = "Material 2";
            labelMaterial2.Visible = true;
            labelCond.Visible = true;
            comboMaterial2.Visible = true;
            textCondDFPF.Visible = true;
            checkCond.Visible = true;

            textError.Visible = true;
            labelError.Visible = true;
            buttonMatch.Visible = true;
        }

        /// <summary>
        /// Shows and enables the Cprim, Cbis and PF checkboxes, with only Cprim checked, while
        /// hiding the three input groups and the match button. Refresh repaints the form at once.
        /// </summary>
        void EnabledCheckBoxes()
        {
            checkCprim.Enabled = true;
            checkCprim.Checked = true;
            checkCprim.Visible = true;
            checkCbis.Enabled = true;
            checkCbis.Visible = true;
            checkPF.Enabled = true;
            checkPF.Visible = true;
            groupBoxGeo.Visible = false;
            groupBoxMaterial1.Visible = false;
            groupBoxMaterial2.Visible = false;
            buttonMatch.Visible = false;
            this.Refresh();
        }

        /// <summary>
        /// Removing and then adding places tabSettings and tabTemp at the end of the tab strip, in
        /// that order.
        /// </summary>
        void RemoveAndAddTabs()
        {
            tabControl1.TabPages.Remove(tabSettings);
            tabControl1.TabPages.Remove(tabTemp);
            tabControl1.TabPages.Add(tabSettings);
            tabControl1.TabPages.Add(tabTemp);
        }

        /// <summary>
        /// Clears the model and temperature series but not the measured ones, removes the settings
        /// and temperature tabs, and disables, unchecks and hides the Cprim, Cbis and PF
        /// checkboxes.
        /// </summary>
        void RemoveGraphs()
        {
            mModelCprim.RemoveAll();
            mModelCprim.RemoveAll();
            mModelCbis.RemoveAll();
            mModelDF.RemoveAll();
            mModelPF.RemoveAll();

            mTempCprim.RemoveAll();
            mTempCbis.RemoveAll();
            mTempDF.RemoveAll();
            mTempPF.RemoveAll();

            tabControl1.TabPages.Remove(tabSettings);
            tabControl1.TabPages.Remove(tabTemp);

            checkCprim.Enabled = false;
            checkCprim.Checked = false;
            checkCprim.Visible = false;
            checkCbis.Enabled = false;
            checkCbis.Checked = false;
            checkCbis.Visible = false;
            checkPF.Enabled = false;
            checkPF.Checked = false;
            checkPF.Visible = false;
            this.Refresh();
        }

        /// <summary>
        /// Disposes the components container only when disposing is true and it exists, then lets
        /// the base Form release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
