/*
 * Builds monitor sweeps. CreateSweepInstance pairs measure settings from the application core with
 * fresh monitor data and monitor settings objects. GenerateSweep then takes that instance by ref,
 * so it can replace the caller's reference.
 */
using belrilio = Belrilio300.DataTypes;

namespace Belrilio.ManualControl.NewSweep.Factory.Creators
{
    internal class MonitorSweepCreator : ISweepCreator
    {
        public belrilio.MeasurementType SweepType => belrilio.MeasurementType.MONITOR;
        public belrilio.Sweep CreateSweepInstance()
        {
            // New MonitorSweepData and MonitorSettings objects are created on each call, so
            // separate instances share no monitor state.
            return new belrilio.Sweep(SweepType, AppCore.application.GetMeasureSettings(140d, true), new belrilio.MonitorSweepData(), new belrilio.MonitorSettings());
        }

        public void GenerateSweep(ref belrilio.Sweep instance, belrilio.Sequence sequence)
        {
            // The as cast yields null unless the settings are MonitorSettings, so the next line
            // needs an instance such as CreateSweepInstance builds.
            var settings = instance.Settings as belrilio.MonitorSettings;
            settings.TestModeId = instance.Settings.TestModeId;
            instance.Settings = settings;

            // Assumes the monitor data holds at least one child.
            var monitorData = (instance.MeasureData as belrilio.MonitorSweepData).Children[0];
        }

        public belrilio.Sweep CopySweep(belrilio.Sweep instance, belrilio.Sequence sequence)
        {
            throw new System.NotImplementedException();
        }
    }
}
