/*
 * Builds model curves over frequency, temperature and time from the current fit parameters, scores
 * them against the measured data, fits those parameters, and fills the material and coolant lists
 * of the MODS dialog. Edits to the input fields arrive in OnModelUpdate, which copies them into
 * MatchSettings and calls UpdateModelCurve. That method builds the frequency, time and temperature
 * point lists, runs the three Calculate helpers, computes the error and refills every chart
 * series. buttonMatch_Click runs the core's fit, writes the results back to MatchSettings and to
 * the fields while mUpdating is raised so OnModelUpdate stays idle, then redraws once.
 * MatchSettings, MeasureData, TimeData and the chart series are shared by all of these, and calls
 * to CalculateModel, TransformModel, CalculateError and MatchInfo are made while holding MODSLock.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Serialization;
using Belrilio.Math;
using Belrilio.ManualControl.Settings;
using Belrilio.ManualControl;
using MODSClr;
using System.Linq;
using Belrilio300.DataTypes;

namespace Belrilio.ManualControl.MODS
{
    public partial class MODSDialog : System.Windows.Forms.Form
    {

        /// <summary>
        /// Hides the labels, inputs and fit check boxes of the geometry, material and error groups,
        /// plus the match button, and blanks the group titles; nothing here shows them again, so
        /// any code that restores them must set Visible on each control itself.
        /// </summary>
        private void InvisibleControlLabelCheckboxButton()
        {
            groupBoxGeo.Text = "";
            labelX.Visible = false;
            labelY.Visible = false;
            labelCap.Visible = false;
            textX.Visible = false;
            textY.Visible = false;
            textCap.Visible = false;
            checkX.Visible = false;
            checkY.Visible = false;
            checkCap.Visible = false;

            groupBoxMaterial1.Text = "";
            labelMaterial1.Visible = false;
            labelMoist.Visible = false;
            labelTemp.Visible = false;
            comboMaterial1.Visible = false;
            textMoist.Visible = false;
            textTemp.Visible = false;
            checkMoist.Visible = false;


            groupBoxMaterial2.Text = "";
            labelMaterial2.Visible = false;
            labelCond.Visible = false;
            comboMaterial2.Visible = false;
            textCondDFPF.Visible = false;
            checkCond.Visible = false;

            textError.Visible = false;
            labelError.Visible = false;

            buttonMatch.Visible = false;
        }


        /// <summary>
        /// Rebuilds mTmpCurve from MeasureData, one point per measurement, so MeasureData must not
        /// be null. X is the measured frequency moved to the user temperature by GetFreDepOnTemp.
        /// </summary>
        private void GenerateITC1Curve()
        {
            mTmpCurve.Visible = true;
            mTmpCurve.RemoveAll();
            foreach (var item in MeasureData)
            {
                Complex c = new Complex(item.complexc.re, item.complexc.im);
                switch (Settings.Settings.TanDPFSel)
                {
                    case "%PF":
                        Math.Formulas.CalculatePowerFactorFromComplexC(c);
                        break;
                    default:
                        break;
                }
                double tmpfreq = GetFreDepOnTemp(item.freq);
                // Y is -im/re × 100; for re = 2 and im = -0.02 this plots 1.0.
                mTmpCurve.AddXY(tmpfreq, item.complexc.im * -1.0 / item.complexc.re * 100.0);
            }
        }

        /// <summary>
        /// Scales a frequency from 20 °C to MatchSettings.Temperature with an Arrhenius factor. The
        /// energy times 1.6022e-19 divided by 1.3809e-23 gives Ea/k in kelvin. For 1 eV that is
        /// about 11603 K, and at 30 °C the factor is exp(-11603 × (1/293.15 - 1/303.15)) ≈
        /// exp(-1.305) ≈ 0.27, so 1 Hz becomes about 0.27 Hz; at exactly 20 °C the factor is 1.
        /// </summary>
        private double GetFreDepOnTemp(double freq1)
        {
            // The activation energy is read from the paper material file on every call, so a loop
            // over measurement points reads that file once per point.
            double energy = MODSClr.MODSCore.GetFileActivationEnergy(Helpers.GetAppDataPath() + "\\Paper.mpf");
            double tempUser = MatchSettings.Temperature;
            double temp20 = 20.0;
            double tmpfreq = freq1 * System.Math.Exp((-energy * 1.6022e-19) / 1.3809e-23 * ((1.0 / (273.15 + temp20)) - (1.0 / (273.15 + tempUser))));
            return tmpfreq;
        }

        /// <summary>
        /// Turns the model's frequency-domain loss into a time-domain current at each requested
        /// time, using a fixed logarithmic model grid from 1e-8 to 1000 that is evaluated once
        /// under the lock and reused for every time point.
        /// </summary>
        private Tuple<double, double>[] CalculateTime(double[] timeList)
        {

            double[] tmpfreq = MODSHelper.createLogSpace(1.0e-8, 1000, 100.0, true);
            MODSClr.ModelData[] model;
            lock (Belrilio.AppCore.Application.MODSLock)
            {
                model = Belrilio.AppCore.Application.MODS.CalculateModel(tmpfreq,
                                             MatchSettings.X, MatchSettings.Y, MaterialRouter.MaterialIndex(MatchSettings.Material1),
                                             MatchSettings.Temperature, MatchSettings.Moisture, 0,
                                             MatchSettings.Material2.Permitivity, MatchSettings.Conductivity);
            }
            foreach (var m in model)
            {
                // The same sign flip is applied in CalculateTemp and CalculateModel, so all model
                // arrays share one convention, and the plotting code undoes it with × -1.0.
                m.epsilon.im = - m.epsilon.im;
            }
            double Vo = this.VoltageAmplitude;
            List<Tuple<double, double>> currentList = new List<Tuple<double, double>>();
            // Each t divides the cosine difference below, so a time of 0 would give a non-finite
            // term; the time list from generateTimePointsForModel starts at 1.
            foreach(double t in timeList) {
                double integral = 0;
                for(int j = 0; j < tmpfreq.Length - 2; j++)
                {
                    var m = model[j];
                    var m2 = model[j+1];
                    double tmpepsilon = m.epsilon.im + m2.epsilon.im;
                    // (cos(2πf_j t) - cos(2πf_{j+1} t)) / t is 2π times the exact integral of
                    // sin(2πft) over [f_j, f_{j+1}]. Each term therefore weights that integral by
                    // the summed loss of the two neighbouring grid points.
                    double Ct = (System.Math.Cos(2 * System.Math.PI * m.freq * t) - System.Math.Cos(2 * System.Math.PI * m2.freq * t)) / t;
                    integral += tmpepsilon * Ct;
                }
                // The current is scaled by the capacitance in textCap, not by MatchSettings.C0,
                // and by the voltage amplitude, with the sign inverted.
                currentList.Add(new Tuple<double, double>(t, -1 * integral * textCap.Value * (1 / System.Math.PI) * Vo));
            }
            return currentList.ToArray();
        }

        /// <summary>
        /// Computes one model point per temperature at the fixed ITC frequency, in the same order
        /// as tempList; UpdateModelCurve relies on resultTemp[i] belonging to allTemp[i].
        /// </summary>
        private MODSClr.ModelData[] CalculateTemp(double[] tempList)
        {
            List<MODSClr.ModelData> tmpresult = new List<MODSClr.ModelData>();
            double[] tmpfreq = new double[] { Settings.Settings.ITCFreq };
            foreach (double t in tempList)
            {
                // The coolant conductivity is rescaled from MatchSettings.Temperature to t. For 1
                // eV, going from 20 °C to t = 30 °C gives exp(11603 × 0.0001125) ≈ 3.69, so
                // conductivity rises with temperature; at t equal to the set temperature the
                // factor is 1.
                double factor = System.Math.Exp((-MatchSettings.Material2.ActivationEnergy * 1.6022e-19) / 1.3809e-23 * (1 / (273.15 + t) - 1 / (273.15 + MatchSettings.Temperature)));
                // The lock is taken once per temperature rather than around the whole loop, so
                // other holders of MODSLock can run between points.
                lock (Belrilio.AppCore.Application.MODSLock)
                {
                    MODSClr.ModelData mmm = Belrilio.AppCore.Application.MODS.CalculateModel(tmpfreq,
                                            MatchSettings.X, MatchSettings.Y, MaterialRouter.MaterialIndex(MatchSettings.Material1),
                                            t, MatchSettings.Moisture, 0,
                                            MatchSettings.Material2.Permitivity, MatchSettings.Conductivity * factor)[0];
                    mmm.epsilon.im = -mmm.epsilon.im;
                    tmpresult.Add(mmm);
                }
            }
            return tmpresult.ToArray();
        }

        /// <summary>
        /// Evaluates the model at the given frequencies with the current MatchSettings and flips
        /// the imaginary sign. UpdateModelCurve later finds entries by exact frequency equality,
        /// and UpdateCap reads them in the order of its two requested frequencies.
        /// </summary>
        private ModelData[] CalculateModel(double[] freqList)
        {
            MODSClr.ModelData[] result;
            lock (Belrilio.AppCore.Application.MODSLock)
            {
                result = Belrilio.AppCore.Application.MODS.CalculateModel(freqList,
                                             MatchSettings.X, MatchSettings.Y, MaterialRouter.MaterialIndex(MatchSettings.Material1),
                                             MatchSettings.Temperature, MatchSettings.Moisture, 0,
                                             MatchSettings.Material2.Permitivity, MatchSettings.Conductivity);
            }

            foreach (ModelData md in result)
            {
                md.epsilon.im = -md.epsilon.im;
            }

            return result;
        }

        /// <summary>
        /// Builds a measurement at an arbitrary frequency by interpolating between the nearest
        /// measured points on each side. Here dataAbove ends up holding the highest frequency ≤
        /// freq and dataBelow the lowest frequency ≥ freq.
        /// </summary>
        private MODSClr.MeasureData GetMeasDataAtFreq(MODSClr.MeasureData[] measData, double freq)
        {
            if (measData == null)
            {
                return null;
            }
            MODSClr.MeasureData dataBelow = null;
            MODSClr.MeasureData dataAbove = null;

            foreach (var item in measData)
            {
                if (item.freq <= freq)
                {
                    if (dataAbove == null || dataAbove.freq < item.freq)
                    {
                        dataAbove = item;
                        // A point that becomes the new dataAbove is not also tried as dataBelow.
                        // If freq equals the highest measured frequency exactly, dataBelow stays
                        // null and the method returns null.
                        continue;
                    }
                }
                if (item.freq >= freq)
                {
                    if (dataBelow == null || dataBelow.freq > item.freq)
                    {
                        dataBelow = item;
                    }
                }
            }
            // Null is also returned when freq lies outside the measured range, because one side
            // then has no candidate.
            if (dataBelow == null || dataAbove == null)
            {
                return null;
            }

            Complex u = LogInterpolate.Interpolate(dataBelow.freq, new Complex(dataBelow.complexc.re, dataBelow.complexc.im), dataAbove.freq, new Complex(dataAbove.complexc.re, dataAbove.complexc.im), freq);
            return new MeasureData(freq, new ComplexC(u.Real, u.Imag));
        }

        /// <summary>
        /// Returns the time points for the time-domain curve: 39 fixed values from 1 to 1000.04,
        /// cut at the last TimeData sample scaled by 0.001.
        /// </summary>
        private List<double> generateTimePointsForModel()
        {
            List<double> allfreq = new List<double>();
            allfreq.Add(1);
            allfreq.Add(1.24);
            allfreq.Add(1.48);
            allfreq.Add(1.8);
            allfreq.Add(2.12);
            allfreq.Add(2.52);
            allfreq.Add(3.08);
            allfreq.Add(3.72);
            allfreq.Add(4.44);
            allfreq.Add(5.32);
            allfreq.Add(6.36);
            allfreq.Add(7.64);
            allfreq.Add(9.16);
            allfreq.Add(11);
            allfreq.Add(13.16);
            allfreq.Add(15.8);
            allfreq.Add(19);
            allfreq.Add(22.76);
            allfreq.Add(27.32);
            allfreq.Add(32.84);
            allfreq.Add(39.4);
            allfreq.Add(47.24);
            allfreq.Add(56.68);
            allfreq.Add(68.04);
            allfreq.Add(81.64);
            allfreq.Add(97.96);
            allfreq.Add(117.56);
            allfreq.Add(141.08);
            allfreq.Add(169.32);
            allfreq.Add(203.16);
            allfreq.Add(243.8);
            allfreq.Add(292.6);
            allfreq.Add(351.08);
            allfreq.Add(421.32);
            allfreq.Add(505.56);
            allfreq.Add(606.68);
            allfreq.Add(728.04);
            allfreq.Add(873.64);
            allfreq.Add(1000.04);

            var result = new List<double>();

            if (TimeData != null && TimeData.Length > 0)
            {
                double minTime = 1;
                // Assumes the last TimeData entry has the largest time. For a last Time of 5000,
                // maxTime is 5, which keeps the nine values 1 through 4.44, then adds an
                // 8-argument log space from 4.44 to 5.
                double maxTime = TimeData.Last().Time * 0.001;
                foreach (double f in allfreq)
                {
                    if (f <= maxTime)
                    {
                        if (f < minTime)
                        {
                            break;
                        }
                        result.Add(f);
                    }
                }
                // result stays empty if no table entry is ≤ maxTime, that is, if the last time
                // sample is under 1 s.
                if (result.Count > 0 && maxTime > result.Last())
                {
                    result.AddRange(MODSHelper.createLogSpace(result.Last(), maxTime, 8, true));
                }
            }
            else
            {
                // Without time data the fixed table itself is returned, covering 1 to 1000.04.
                result = allfreq;
            }
            
            return result;
        }

        /// <summary>
        /// Collects the measured frequencies and lets MODSHelper add model points around them,
        /// using TimeData and the last error. If the resulting list lacks a measured frequency, the
        /// exact-equality lookup in UpdateModelCurve yields null for that point.
        /// </summary>
        private List<double> generateFreqPointsForModel()
        {
            List<double> d_freq = new List<double>();
            foreach (MeasureData d in MeasureData)
            {
                d_freq.Add(d.freq);
            }
            return MODSHelper.generateFreqPointsForModel(d_freq, this.TimeData, MatchSettings.Error);
        }

        /// <summary>
        /// Builds the temperature axis in 5-degree steps, always starting with 0 and 5 and ending
        /// with the larger material temperature limit. For limits 20 and 90 the loop adds 0, 5, 10
        /// … 85, stops when the step reaches 90, and then appends 90, giving 19 points. For an end
        /// point of 5 or less the result is 0, 5 and the end point.
        /// </summary>
        private List<double> generateTemperaturePointsForModel()
        {
            List<double> result = new List<double>();

            double startPoint = System.Math.Min(MatchSettings.Material1.MaxTemp, MatchSettings.Material1.MinTemp);
            double endPoint = System.Math.Max(MatchSettings.Material1.MaxTemp, MatchSettings.Material1.MinTemp);

            while (true)
            {
                if (result.Count == 0)
                {
                    result.Add(0);
                    startPoint = 5;
                    continue;
                }
                result.Add(startPoint);
                startPoint += 5;
                if (startPoint >= endPoint)
                {
                    break;
                }
            }
            result.Add(endPoint);

            return result;
        }

        /// <summary>
        /// Recomputes and redraws all model curves from the current MatchSettings. It does nothing
        /// without measurements or for current-type measurements.
        /// </summary>
        public void UpdateModelCurve()
        {
            if (MeasureData == null)
            {
                return;
            }
            if (mMeasurementType == MeasurementType.Current)
            {
                return;
            }

            // Only empty strings count as missing here. The model and temperature series are
            // cleared and graphs 1 and 2 redrawn, while the time series and graph 3 keep their
            // previous content.
            if (textX.Text == "" || textY.Text == "" || textTemp.Text == "" || textMoist.Text == "" || textCond.Text == "")
            {
                mModelCprim.RemoveAll();
                mModelCbis.RemoveAll();
                mModelDF.RemoveAll();
                mModelPF.RemoveAll();
                mTempCprim.RemoveAll();
                mTempCbis.RemoveAll();
                mTempDF.RemoveAll();
                mTempPF.RemoveAll();
                graphControl2.Graph.RedrawGraph();
                graphControl1.Graph.RedrawGraph();
                return;
            }

            List<double> allTimepoint = generateTimePointsForModel();

            List<double> allfreq = generateFreqPointsForModel();

            List<double> allTemp = generateTemperaturePointsForModel();

            var resultFreq = CalculateModel(allfreq.ToArray());

            ModelData[] resultTemp = CalculateTemp(allTemp.ToArray());

            Tuple<double, double>[] resultTime = CalculateTime(allTimepoint.ToArray());

            // A null time-point list becomes an empty array, so TransformModel and CalculateError
            // always get an array.
            MeasureTimeData[] measTimeData = (MODSHelper.GetTimePointsForMatch(this.TimeData) ?? new List<MeasureTimeData>()).ToArray();
            List<ModelData> modelData = new List<ModelData>();
            // modelData gets exactly one entry per measured point, in measurement order. The entry
            // is the model result whose frequency equals the measured one exactly, or null when
            // none does.
            foreach (MeasureData md in this.MeasureData)
            { 
                modelData.Add(Array.Find(resultFreq, delegate(ModelData toMatch)
                {
                    return toMatch.freq == md.freq;
                }));
            }
            ModelTimeData[] calcTime;
            // The time transform and the error are computed under one lock, so both see the same
            // core state.
            lock (Belrilio.AppCore.Application.MODSLock)
            {
                calcTime = Belrilio.AppCore.Application.MODS.TransformModel(measTimeData,
                                                        MatchSettings.C0, MatchSettings.X, MatchSettings.Y, MaterialRouter.MaterialIndex(MatchSettings.Material1),
                                                        MatchSettings.Temperature, MatchSettings.Moisture, 0,
                                                        MatchSettings.Material2.Permitivity, MatchSettings.Conductivity);

                // The combo index is cast straight to ErrorMethod, so the order of the combo items
                // must match the enum order. Capacitance is parsed from the text field.
                MatchSettings.Error = Belrilio.AppCore.Application.MODS.CalculateError(this.MeasureData, measTimeData, modelData.ToArray(), calcTime, Helpers.ParseDouble(textCap.Text), (ErrorMethod)(comboMethod.SelectedIndex));
            }
            textError.Text = Number.ToString(MatchSettings.Error, 3);

            // This path runs no fit, so fit-only results are reset here; buttonMatch_Click sets
            // them after its call to this method.
            textMinFound.Text = Translate.T("Not Available");
            textTime.Text = Translate.T("Not Available");
            
            mModelCprim.RemoveAll();
            mModelCbis.RemoveAll();
            mModelDF.RemoveAll();
            mModelPF.RemoveAll();
            // For each model point, C' = re·C0, C'' = -im·C0, DF% = -im/re·100 and PF% =
            // -im/|ε|·100. With re = 2 and im = -0.02, DF is 1 % and PF is 0.02/√4.0004·100 ≈
            // 0.99995 %.
            foreach (var t in resultFreq) 
            {
                mModelCprim.AddXY(t.freq, t.epsilon.re * textCap.Value);
                mModelCbis.AddXY(t.freq, t.epsilon.im * -1.0 * textCap.Value);
                mModelDF.AddXY(t.freq, t.epsilon.im * -1.0 / t.epsilon.re * 100.0);
                mModelPF.AddXY(t.freq, (t.epsilon.im * -1.0) / System.Math.Sqrt(System.Math.Pow((t.epsilon.im * -1.0), 2) + System.Math.Pow(t.epsilon.re, 2)) * 100.0);
            }

            mTempCprim.RemoveAll();
            mTempCbis.RemoveAll();
            mTempDF.RemoveAll();
            mTempPF.RemoveAll();
            if (resultTemp != null)
            {
                // These scale factors stay 1.0 when the ITC frequency is not bracketed by
                // measurements, leaving the temperature DF and PF curves unscaled.
                double tmpitcFreq = 1.0;
                double tmpitcTanFreq = 1.0;

                MODSClr.MeasureData dataBelow = null;
                MODSClr.MeasureData dataAbove = null;

                // Unlike GetMeasDataAtFreq, here dataBelow holds the highest frequency ≤ ITCFreq
                // and dataAbove the lowest frequency ≥ ITCFreq.
                foreach (var item in this.measureData)
                {
                    if (item.freq <= Settings.Settings.ITCFreq)
                    {
                        if (dataBelow == null || dataBelow.freq < item.freq)
                        {
                            dataBelow = item;
                            continue;
                        }
                    }
                    if (item.freq >= Settings.Settings.ITCFreq)
                    {
                        if (dataAbove == null || dataAbove.freq > item.freq)
                        {
                            dataAbove = item;
                        }
                    }
                }

                if (dataAbove != null && dataBelow != null)
                {

                    // (-im, re) is j times the measured complex value, which is what is passed to
                    // the tan δ and PF formulas.
                    Complex measCAboveFreq = new Complex(-dataAbove.complexc.im, dataAbove.complexc.re);
                    Complex measCBelowFreq = new Complex(-dataBelow.complexc.im, dataBelow.complexc.re);

                    double df1 = Math.Formulas.CalculateTanDeltaFromComplexC(measCAboveFreq);
                    double df2 = Math.Formulas.CalculateTanDeltaFromComplexC(measCBelowFreq);
                    double pf1 = Math.Formulas.CalculatePowerFactorFromComplexC(measCAboveFreq);
                    double pf2 = Math.Formulas.CalculatePowerFactorFromComplexC(measCBelowFreq);

                    // Measured DF and PF are interpolated to the ITC frequency between the two
                    // bracketing points.
                    double itcMeasTan = LogInterpolate.Interpolate(dataAbove.freq, df1, dataBelow.freq, df2, Settings.Settings.ITCFreq);
                    double itcMeasPF = LogInterpolate.Interpolate(dataAbove.freq, pf1, dataBelow.freq, pf2, Settings.Settings.ITCFreq);
                    ModelData r2GivenSettingsFreq;
                    ModelData r2ITCFreq;
                    lock (Belrilio.AppCore.Application.MODSLock)
                    {
                        // Two single-frequency model points: one at 20 °C with conductivity scaled
                        // by CalculateKK, and one at the set temperature with the unscaled
                        // conductivity.
                        double tmpfactortouse = Math.Formulas.CalculateKK(MatchSettings.Material2.ActivationEnergy, 20, MatchSettings.Temperature);

                        r2ITCFreq = Belrilio.AppCore.Application.MODS.CalculateModel(new double[] { Settings.Settings.ITCFreq },
                                            MatchSettings.X, MatchSettings.Y, MaterialRouter.MaterialIndex(MatchSettings.Material1),
                                            20, MatchSettings.Moisture, 0,
                                            MatchSettings.Material2.Permitivity, MatchSettings.Conductivity * tmpfactortouse)[0];

                        r2GivenSettingsFreq = Belrilio.AppCore.Application.MODS.CalculateModel(new double[] { Settings.Settings.ITCFreq },
                        MatchSettings.X, MatchSettings.Y, MaterialRouter.MaterialIndex(MatchSettings.Material1),
                        MatchSettings.Temperature, MatchSettings.Moisture, 0,
                        MatchSettings.Material2.Permitivity, MatchSettings.Conductivity)[0];
                    }

                    // Real and imaginary parts are passed in swapped order, and they still carry
                    // the sign flip described for CalculateModel.
                    Complex ComplexITCFreq = new Complex(r2ITCFreq.epsilon.im, r2ITCFreq.epsilon.re);
                    Complex ComplexGivenSettingsFreq = new Complex(r2GivenSettingsFreq.epsilon.im, r2GivenSettingsFreq.epsilon.re);


                    // The tan δ at the ITC point cancels algebraically, so the factor is measured
                    // DF divided by the model DF at the set temperature. A measured 0.5 against a
                    // model 0.25 gives 2, which doubles the temperature DF curve.
                    tmpitcFreq = Math.Formulas.CalculateTanDeltaFromComplexC(ComplexITCFreq) / Math.Formulas.CalculateTanDeltaFromComplexC(ComplexGivenSettingsFreq) * itcMeasTan / Math.Formulas.CalculateTanDeltaFromComplexC(ComplexITCFreq);

                    // The same ratio is built for PF and applied to the PF-versus-temperature
                    // curve.
                    tmpitcTanFreq = Math.Formulas.CalculatePowerFactorFromComplexC(ComplexITCFreq)/ Math.Formulas.CalculatePowerFactorFromComplexC(ComplexGivenSettingsFreq) * itcMeasPF/ Math.Formulas.CalculatePowerFactorFromComplexC(ComplexITCFreq);

                }

                // allTemp and resultTemp have equal length because CalculateTemp returns one
                // result per temperature.
                for (int i = 0; i < allTemp.Count; i++)
                {
                    mTempCprim.AddXY(allTemp[i], resultTemp[i].epsilon.re * textCap.Value);
                    mTempCbis.AddXY(allTemp[i], resultTemp[i].epsilon.im * -1.0 * textCap.Value);
                    mTempDF.AddXY(allTemp[i], resultTemp[i].epsilon.im * -1.0 / resultTemp[i].epsilon.re * tmpitcFreq * 100.0);
                    mTempPF.AddXY(allTemp[i], (resultTemp[i].epsilon.im * -1.0) / System.Math.Sqrt(System.Math.Pow((resultTemp[i].epsilon.im * -1.0), 2) + System.Math.Pow(resultTemp[i].epsilon.re, 2)) * tmpitcTanFreq * 100.0);
                }
            }

            mTime.RemoveAll();
            foreach (var t in resultTime)
            {
                mTime.AddXY(t.Item1, t.Item2);
            }
            
            //Redraw the graph
            graphControl1.Graph.RedrawGraph();
            graphControl2.Graph.RedrawGraph();
            graphControl3.Graph.RedrawGraph();
        }


        /// <summary>
        /// Estimates C0 from the two highest-frequency measurements and writes it to textCap. With
        /// fewer than two points or a NaN temperature it sets 1e-9 instead; MeasureData must not be
        /// null.
        /// </summary>
        public void UpdateCap()
        {
            if (MeasureData.Length < 2 || Number.CheckIfNaN(MatchSettings.Temperature))
            {
                textCap.SetValue(1e-12 * 1000);
                return;
            }

            List<double> allfreq = new List<double>();
            foreach (MeasureData d in MeasureData)
            {
                allfreq.Add(d.freq);
            }


            MeasureData[] highest = new MeasureData[2];
            double[] outfreq = new double[2];
            // Both slots start as frequency-0 placeholders, so only points above 0 Hz can be
            // chosen.
            highest[0] = highest[1] = new MeasureData(0, null);

            // For frequencies 50, 1000, 200: 50 fills slot 0; 1000 pushes 50 into slot 1 and takes
            // slot 0; 200 beats 50 for slot 1, giving 1000 and 200. A duplicate of the top
            // frequency can take slot 1.
            foreach (MeasureData m in MeasureData) {
                if (highest[0] == null || m.freq > highest[0].freq)
                {
                    highest[1] = highest[0];
                    highest[0] = new MeasureData(m.freq, new ComplexC(m.complexc.re, m.complexc.im));
                    outfreq[1] = outfreq[0];
                    outfreq[0] = m.freq;
                }
                else if (highest[1] == null || m.freq > highest[1].freq)
                {
                    highest[1] = new MeasureData(m.freq, new ComplexC(m.complexc.re, m.complexc.im));
                    outfreq[1] = m.freq;
                }
            }
            // outfreq keeps the same order as highest, so the model point for each measurement
            // sits at the same index.
            MODSClr.ModelData[] tmpmodel = CalculateModel(outfreq);
            textCap.SetValue(Belrilio.AppCore.Application.MODS.CalculateC0(highest, tmpmodel));
        }

        /// <summary>
        /// buttonMatch_Click raises this while writing fitted values into the fields and clears it
        /// before its own single UpdateModelCurve call. OnModelUpdate returns at once while it is
        /// true, so it neither copies half-updated fields into MatchSettings nor recomputes the
        /// curves.
        /// </summary>
        private bool mUpdating = false;


        /// <summary>
        /// Copies every input field into MatchSettings and redraws. X and Y are entered in percent
        /// and stored as fractions, so 35 becomes 0.35.
        /// </summary>
        private void OnModelUpdate(Object sender, double value)
        {
            if (mUpdating)
            {
                return;
            }
            MatchSettings.C0 = textCap.Value;
            MatchSettings.X = textX.Value / 100.0;
            MatchSettings.Y = textY.Value / 100.0;
            MatchSettings.Temperature = textTemp.Value;
            MatchSettings.Moisture = textMoist.Value;
            MatchSettings.Conductivity = textCond.Value;

            // MatchSettings.Material2 is replaced by the result of its Clone().
            MatchSettings.Material2 = MatchSettings.Material2.Clone();

           
            

            // Equal conductivity limits mean there is nothing to fit, so the conductivity display
            // shows "---" and its fit check box is disabled.
            if (MatchSettings.Material2.ConductivityMin == MatchSettings.Material2.ConductivityMax)
            {
                textCondDFPF.Text = "---";
                textCondDFPF.Enabled = false;
                checkCond.Enabled = false;
            }
            else
            {
                textCondDFPF.Enabled = true;
                checkCond.Enabled = true;
                // While updatingCondText is set, the display field is left as it is.
                if (!updatingCondText)
                {
                    // "Cond" shows the raw conductivity; any other selection shows it converted
                    // with the coolant permittivity and the net frequency.
                    if (Settings.Settings.TanDPFAnalysisSel == "Cond")
                    {
                        textCondDFPF.SetValue(textCond.Value);
                    }
                    else
                    {
                        textCondDFPF.SetValue(Helpers.CondToAnalysisDisplay(textCond.Value, MatchSettings.Material2.Permitivity, Settings.Settings.NetFreq));
                    }
                }
            }
            UpdateModelCurve();
        }

        /// <summary>
        /// Refills both combos for the measurement object type and selects the current materials.
        /// It does nothing when the MODS core is not there.
        /// </summary>
        public void UpdateMaterials()
        {
            if (AppCore.Application.MODS == null)
            {
                return;
            }
            comboMaterial1.Items.Clear();

            var materials = MaterialRouter.GetMaterialByType(mMeasurementObject.Type);

            foreach (var m in materials)
            {
                MaterialDatabaseWrapper wrapped = new MaterialDatabaseWrapper(m, false);
                comboMaterial1.Items.Add(wrapped);
                // A null Material1 matches nothing here and is handled by the fallback below.
                if (MatchSettings.Material1 != null && m.Id == MatchSettings.Material1.Id)
                {
                    comboMaterial1.SelectedItem = wrapped;
                }
            }
            if (comboMaterial1.SelectedIndex == -1)
            {
                if (MatchSettings.Material1 == null)
                {
                    // An empty list makes setting SelectedIndex to 0 throw
                    // ArgumentOutOfRangeException.
                    comboMaterial1.SelectedIndex = 0;
                    MatchSettings.Material1 = (comboMaterial1.SelectedItem as MaterialDatabaseWrapper).materialDatabase;
                }
                else if (Array.Find(materials, delegate(MaterialDatabase toMatch) { return toMatch.AreSame(MatchSettings.Material1); }) == null)
                {
                    //add the user defined material to the item and also it shall be disabled
                    MaterialDatabaseWrapper wrapped = new MaterialDatabaseWrapper(MatchSettings.Material1, true);
                    comboMaterial1.Items.Add(wrapped);
                    comboMaterial1.SelectedItem = wrapped;
                }
            }

            comboMaterial2.Items.Clear();

            var coolants = Coolants.GetCoolantByType(mMeasurementObject.Type);

            foreach (var c in coolants)
            {
                CoolantWrapper wrapped = new CoolantWrapper(c, false);
                comboMaterial2.Items.Add(wrapped);
                // Coolants are matched only by AreSame; the fallback rules below mirror those for
                // Material1.
                if (c.AreSame(MatchSettings.Material2))
                {
                    comboMaterial2.SelectedItem = wrapped;
                }
            }
            if (comboMaterial2.SelectedIndex == -1)
            {
                if (MatchSettings.Material2 == null)
                {
                    comboMaterial2.SelectedIndex = 0;
                    MatchSettings.Material2 = (comboMaterial2.SelectedItem as CoolantWrapper).coolant;
                }
                else if (Array.Find(coolants, delegate(Coolant toMatch) { return toMatch.AreSame(MatchSettings.Material2); }) == null)
                {
                    //add the user defined material to the item and also it shall be disabled
                    CoolantWrapper wrapped = new CoolantWrapper(MatchSettings.Material2, true);
                    comboMaterial2.Items.Add(wrapped);
                    comboMaterial2.SelectedItem = wrapped;
                }
            }
        }

        #region -- Event Handler --
        /// <summary>
        /// IsSplitterFixed is used as a dragging flag. While it is set, the built-in splitter drag
        /// is off and the MouseMove handler moves the splitter itself.
        /// </summary>
        private void splitter_MouseDown(object sender, MouseEventArgs e)
        {
            ((SplitContainer)sender).IsSplitterFixed = true;
        }

        /// <summary>
        /// Moves the splitter to the cursor while the left button is held, only for positions
        /// strictly inside the container, and refreshes for live feedback. Moving without the
        /// button ends the drag.
        /// </summary>
        private void splitter_MouseMove(object sender, MouseEventArgs e)
        {
            if (((SplitContainer)sender).IsSplitterFixed)
            {
                if (e.Button.Equals(MouseButtons.Left))
                {
                    if (((SplitContainer)sender).Orientation.Equals(Orientation.Vertical))
                    {
                        if ((e.X > 0) && (e.X < ((SplitContainer)sender).Width))
                        {
                            ((SplitContainer)sender).SplitterDistance = e.X;
                        }
                    }
                    else
                    {
                        if ((e.Y > 0) && (e.Y < ((SplitContainer)sender).Height))
                        {
                            ((SplitContainer)sender).SplitterDistance = e.Y;
                        }
                    }
                    ((SplitContainer)sender).Refresh();
                }
                else
                {
                    ((SplitContainer)sender).IsSplitterFixed = false;
                }
            }
        }

        private void splitter_MouseUp(object sender, MouseEventArgs e)
        {
            ((SplitContainer)sender).IsSplitterFixed = false;
        }

        /// <summary>
        /// Fits the model to the measurements inside the frequency window and shows the result. It
        /// needs at least two measured points, both before and after the window filter.
        /// </summary>
        private void buttonMatch_Click(object sender, EventArgs e)
        {
            if (MeasureData.Length <= 1)
            {
                return;
            }
            double tempC0 = MatchSettings.C0Range.Default;
            double tempX = MatchSettings.XRange.Default;
            double tempY = MatchSettings.YRange.Default;
            // This variable holds Material1's index and is passed as the material index argument
            // of the fit.
            int material2 = MaterialRouter.MaterialIndex(MatchSettings.Material1);
            double tempMoist = MatchSettings.MoistureRange.Default;
            int moldKind = 0;
            double tempcond = MatchSettings.ConductivityRange.Default;
            // Without a set window, the first and last measured frequencies bound it, so the
            // measurements are expected to be ordered by frequency. NaN limits fall back to these
            // ends.
            double minFreq = System.Math.Min(MeasureData[0].freq, MeasureData[MeasureData.Length - 1].freq);
            double maxFreq = System.Math.Max(MeasureData[0].freq, MeasureData[MeasureData.Length - 1].freq);
            minFreq = Number.CheckIfNaN(MatchSettings.FreqRange.Min) ? minFreq : MatchSettings.FreqRange.Min;
            maxFreq = Number.CheckIfNaN(MatchSettings.FreqRange.Max) ? maxFreq : MatchSettings.FreqRange.Max;

            List<MODSClr.MeasureData> measdata = new List<MODSClr.MeasureData>();
            foreach (MODSClr.MeasureData md in MeasureData) {
                // Both window limits are inclusive, and reversed limits still work because min and
                // max are taken again.
                if (md.freq <= System.Math.Max(minFreq, maxFreq) && md.freq >= System.Math.Min(minFreq, maxFreq))
                {
                    measdata.Add(md);
                }
            }
            if (measdata.Count <= 1)
            {
                return;
            }

            List<MeasureTimeData> measTimeData = MODSHelper.GetTimePointsForMatch(this.TimeData) ?? new List<MeasureTimeData>();
            
            try
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

                // A checked box passes its parameter's range as search bounds. An unchecked one
                // passes the field value as both min and max, which holds that parameter fixed. X
                // and Y fields are divided by 100 in both cases.
                MODSClr.MatchingInfo matchinginfo = new MODSClr.MatchingInfo();
                lock (Belrilio.AppCore.Application.MODSLock)
                {
                    Belrilio.AppCore.Application.MODS.MatchInfo(measdata.ToArray(),
                                            measTimeData.ToArray(),
                                            0.001, 0.1,
                                            (MODSClr.ErrorMethod)MatchSettings.Method,
                                            ref matchinginfo,
                                            ref tempC0,
                                            ref tempX,
                                            ref tempY,
                                            material2,
                                            MatchSettings.Temperature,
                                            ref tempMoist,
                                            moldKind,
                                            MatchSettings.Material2.Permitivity,
                                            ref tempcond,
                                            checkCap.Checked ? MatchSettings.C0Range.Min : textCap.Value,
                                            checkCap.Checked ? MatchSettings.C0Range.Max : textCap.Value,
                                            checkX.Checked ? MatchSettings.XRange.Min : textX.Value / 100.0,
                                            checkX.Checked ? MatchSettings.XRange.Max : textX.Value / 100.0,
                                            checkY.Checked ? MatchSettings.YRange.Min : textY.Value / 100.0,
                                            checkY.Checked ? MatchSettings.YRange.Max : textY.Value / 100.0,
                                            checkMoist.Checked ? MatchSettings.MoistureRange.Min : textMoist.Value,
                                            checkMoist.Checked ? MatchSettings.MoistureRange.Max : textMoist.Value,
                                            checkCond.Checked ? MatchSettings.ConductivityRange.Min : textCond.Value,
                                            checkCond.Checked ? MatchSettings.ConductivityRange.Max : textCond.Value);
                }

                // Temperature is not a fitted parameter; it is passed in and written back
                // unchanged.
                MatchSettings.C0 = tempC0;
                MatchSettings.X = tempX;
                MatchSettings.Y = tempY;
                MatchSettings.Moisture = tempMoist;
                MatchSettings.Conductivity = tempcond;

                MatchSettings.Error = matchinginfo.error;
                // Raising the guard before the SetValue calls keeps OnModelUpdate from reacting to
                // the half-written fields; one UpdateModelCurve follows once all fields agree.
                mUpdating = true;
                textCap.SetValue(tempC0);
                textX.SetValue(MatchSettings.X * 100.0);
                textY.SetValue(MatchSettings.Y * 100.0);
                textTemp.SetValue(MatchSettings.Temperature);
                textMoist.SetValue(MatchSettings.Moisture);
                textCond.SetValue(MatchSettings.Conductivity);

                if (MatchSettings.Material2.ConductivityMin == MatchSettings.Material2.ConductivityMax)
                {
                    textCondDFPF.Text = "---";
                    textCondDFPF.Enabled = false;
                    checkCond.Enabled = false;
                }
                else
                {
                    textCondDFPF.Enabled = true;
                    checkCond.Enabled = true;
                    if (Settings.Settings.TanDPFAnalysisSel == "Cond")
                    {
                        textCondDFPF.SetValue(textCond.Value);
                    }
                    else
                    {
                        textCondDFPF.SetValue(Helpers.CondToAnalysisDisplay(textCond.Value, MatchSettings.Material2.Permitivity, Settings.Settings.NetFreq));
                    }
                }
                mUpdating = false;
                // UpdateModelCurve resets the fit fields to "Not Available", so the fit results
                // must be written after it.
                UpdateModelCurve();

                textMinFound.Text = matchinginfo.foundmin ? Translate.T("Yes") : Translate.T("No");
                textTime.Text = matchinginfo.time.ToString("g4");

            }
            catch (Exception)
            {
            }
            finally
            {
                mUpdating = false;
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
        }

        /// <summary>
        /// DialogResult is set before Close so a ShowDialog caller reads OK; Cancel below works the
        /// same way.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            DialogResult = System.Windows.Forms.DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
            Close();
        }

        #endregion

    }
}
