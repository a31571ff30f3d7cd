/*
 * Builds DFPF sweeps that are reduced to a single child. CreateSweepInstance pairs PF data with
 * DFPFSettings. GenerateSweep trims the data to its first child, sets the DFPF type on that child,
 * and copies the line frequency and top-oil temperature into the settings.
 */
using Belrilio.Math;
using Belrilio300.DataTypes;

namespace Belrilio.ManualControl.NewSweep.Factory.Creators
{
    internal class DFPFSweepCreator : ISweepCreator
    {
        #region ISweepCreator Members

        public MeasurementType SweepType
        {
            get { return MeasurementType.DFPF; }
        }

        public Sweep CreateSweepInstance()
        {
            Sweep instance = new Sweep(
                SweepType,
                AppCore.application.GetMeasureSettings(140.0, true),
                new PFSweepData(),
                new DFPFSettings());

            return instance;
        }

        public void GenerateSweep(ref Sweep instance, Sequence sequence)
        {
            // Children are removed from the end, so the first child is the one that stays.
            while (instance.MeasureData.Children.Count != 1)
            {
                instance.MeasureData.Children.RemoveAt(instance.MeasureData.Children.Count - 1);
            }

            instance.MeasureData.Children[0].Type = SweepType;
            DFPFSettings settings = instance.Settings as DFPFSettings;
            settings.Frequency = AppCore.application.GetMeasureSettings(140.0, true).FrequencyLine;
            // The temperature is copied as it is, with no NaN check like the one in the DC and DFR
            // creators.
            settings.Temperature = sequence.TestConditions.TopOilTemp;
        }

        public Sweep CopySweep(Sweep instance, Sequence sequence)
        {
            throw new System.NotImplementedException();
        }

        #endregion
    }
}
