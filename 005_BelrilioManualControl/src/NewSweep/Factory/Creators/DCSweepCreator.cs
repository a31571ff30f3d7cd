using Belrilio.Math;
using Belrilio300.DataTypes;

namespace Belrilio.ManualControl.NewSweep.Factory.Creators
{
    internal class DCSweepCreator : ISweepCreator
    {
        #region ISweepCreator Members

        public virtual MeasurementType SweepType
        {
            get { return MeasurementType.DC; }
        }

        public virtual Sweep CreateSweepInstance()
        {
            // SweepType is virtual, so subclasses get their own type stamped here without
            // overriding this method.
            Sweep instance = new Sweep(
                SweepType,
                AppCore.application.GetMeasureSettings(200.0, false),
                new DCSweepData(),
                new DCSettings());

            return instance;
        }

        public void GenerateSweep(ref Sweep instance, Sequence sequence)
        {
            // The cast assumes the sweep was built by a DC creator; other settings types give null
            // here.
            DCSettings settings = instance.Settings as DCSettings;
            settings.TestModeId = instance.Settings.TestModeId;
            instance.Settings = settings;

            // Temperature matching is applied only when a top oil temperature was recorded; a NaN
            // leaves children untouched.
            if (!Number.CheckIfNaN(sequence.TestConditions.TopOilTemp))
            {
                MatchSettings mSettings = new MatchSettings();
                mSettings.Temperature = sequence.TestConditions.TopOilTemp;

                foreach (DCSweepChild child in instance.MeasureData.Children)
                {
                    // Each child is retagged with this creator's type, so DC subclasses relabel
                    // existing children too.
                    child.Type = SweepType;
                    child.Generic["MODS"] = mSettings;
                }
            }
        }

        public Sweep CopySweep(Sweep instance, Sequence sequence)
        {
            throw new System.NotImplementedException();
        }

        #endregion
    }
}
