/*
 * Creates and prepares DFR sweeps. GenerateSweep picks a stop frequency from the top-oil
 * temperature according to which child type is present. It then sets the match temperature on each
 * child when a temperature is known. GenerateMeasureSettings builds an initial Z part followed by
 * a standalone ZMsGe part that reuses the measure tail's amplitude and frequency list. The members
 * are virtual, so ITC1 reuses the flow.
 */
using Belrilio.Math;
using Belrilio300.DataTypes;

namespace Belrilio.ManualControl.NewSweep.Factory.Creators
{
    internal class DFRSweepCreator : ISweepCreator
    {
        #region ISweepCreator Members

        public virtual MeasurementType SweepType
        {
            get { return MeasurementType.DFR; }
        }

        public virtual Sweep CreateSweepInstance()
        {
            Sweep instance = new Sweep(
                SweepType,
                AppCore.application.GetMeasureSettings(140.0, true),
                new DFRSweepData(),
                new DFRSettings());

            return instance;
        }

        public virtual void GenerateSweep(ref Sweep instance, Sequence sequence)
        {
            DFRSettings settings = instance.Settings as DFRSettings;
            settings.TestModeId = instance.Settings.TestModeId;

            // DF2C wins when both child types are present; when neither is present, StopFrequency
            // keeps its previous value.
            if (instance.MeasureData.ContainsChildType(MeasurementType.DF2C))
            {
                settings.StopFrequency = Settings.Settings.TempToStopFreq(sequence.TestConditions.TopOilTemp);
            }
            else if (instance.MeasureData.ContainsChildType(MeasurementType.DF1C))
            {
                settings.StopFrequency = Settings.Settings.TempToStopFreqITC1(sequence.TestConditions.TopOilTemp);
            }

            instance.Settings = settings;

            // The NaN test looks only at TopOilTemp, even for children that receive AvgTemp.
            if (!Number.CheckIfNaN(sequence.TestConditions.TopOilTemp))
            {
                foreach (DFRSweepChild child in instance.MeasureData.Children)
                {
                    var match = (MatchSettings)child.GetGeneric("MODS", new MatchSettings());
                    // Any non-null Bushing generic on the sweep selects the average temperature;
                    // otherwise the top-oil temperature is used.
                    match.Temperature = instance.GetGeneric("Bushing") != null
                        ? sequence.TestConditions.AvgTemp
                        : sequence.TestConditions.TopOilTemp;
                }
            }
        }

        /// <summary>
        /// Unlike the DC creator, CreateSweepInstance does not call this, so a new DFR sweep keeps
        /// the Measurements that GetMeasureSettings returned until this runs.
        /// </summary>
        public virtual void GenerateMeasureSettings(ref Sweep instance)
        {
            instance.MeasureSettings.Measurements = new MeasureSettings.MeasurePart[]
            {
                MeasureSettings.MeasurePart.CreateInitMeasureZPart(930.0, instance.MeasureSettings.MeasureTail.Amplitude),
                new MeasureSettings.MeasurePart
                {
                    Method = MeasureSettings.MeasureMethod.ZMsGe,
                    Amplitude = instance.MeasureSettings.MeasureTail.Amplitude,
                    FrequencyList = instance.MeasureSettings.MeasureTail.FrequencyList,
                    Repeat = 1,
                    Standalone = true
                }
            };
        }

        public Sweep CopySweep(Sweep instance, Sequence sequence)
        {
            throw new System.NotImplementedException();
        }

        #endregion
    }
}
