/*
 * Creates and prepares DC sweeps. CreateSweepInstance builds a Sweep with DC data and DCSettings
 * whose stop time is 600.0, then fills its three measure parts from that stop time. GenerateSweep
 * later sets the sweep type on each child and, when a top-oil temperature is known, attaches match
 * settings to the children. SweepType is virtual, so subclasses reuse the whole flow under their
 * own type.
 */
using System.Globalization;
using Belrilio.ManualControl.ControlSkins;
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
            Sweep instance = new Sweep(
                SweepType,
                AppCore.application.GetMeasureSettings(200.0, false),
                new DCSweepData(),
                new DCSettings { StopTime = 600.0 });
            // This must run after Settings is assigned, because it casts Settings to DCSettings
            // and reads StopTime; with 600.0 the standalone current part gets a StopTime of 600.
            GenerateMeasureSettings(ref instance);

            return instance;
        }

        public void GenerateSweep(ref Sweep instance, Sequence sequence)
        {
            DCSettings settings = instance.Settings as DCSettings;
            settings.TestModeId = instance.Settings.TestModeId;
            instance.Settings = settings;

            // With a NaN temperature the children are left as they are, including their Type.
            if (!Number.CheckIfNaN(sequence.TestConditions.TopOilTemp))
            {
                // One MatchSettings object is created, and that same object is stored as MODS on
                // every child, replacing any earlier entry.
                MatchSettings mSettings = new MatchSettings();
                mSettings.Temperature = sequence.TestConditions.TopOilTemp;

                // Each child is cast to DCSweepChild, so a child of another type throws
                // InvalidCastException.
                foreach (DCSweepChild child in instance.MeasureData.Children)
                {
                    child.Type = SweepType;
                    child.Generic["MODS"] = mSettings;
                }
            }
        }

        public virtual void GenerateMeasureSettings(ref Sweep instance)
        {
            // The three parts the DC skin reads: an initial Z part at 930.0, the Rs part around the
            // line frequency (index 1), then the standalone current part over the stop time, whose
            // list is 1.08 divided by the stop time.
            double amplitude = instance.MeasureSettings.MeasureTail.Amplitude;
            // For example, a line frequency of 50 gives the Rs list "54 47".
            double netFreq = instance.MeasureSettings.FrequencyLine;
            double stopTime = ((DCSettings)instance.Settings).StopTime;
            instance.MeasureSettings.Measurements = new MeasureSettings.MeasurePart[]
            {
                MeasureSettings.MeasurePart.CreateInitMeasureZPart(930.0, amplitude),
                new MeasureSettings.MeasurePart
                {
                    Method = MeasureSettings.MeasureMethod.Rs,
                    Amplitude = amplitude,
                    FrequencyList = (netFreq + 4) + " " + (netFreq - 3),
                    Repeat = 1
                },
                new MeasureSettings.MeasurePart
                {
                    Method = MeasureSettings.MeasureMethod.IPERC,
                    Amplitude = amplitude,
                    FrequencyList = (DCConstants.DC_FREQUENCY_MULTIPLIER / stopTime).ToString(CultureInfo.InvariantCulture),
                    StopTime = stopTime,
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
