/*
 * Binds the extension's fields to the "MODS" match settings of a sweep's measured channels.
 * Loading reads only the first channel and returns null when there is no sweep or no channel.
 * Saving writes the same field values into every channel's settings.
 */
using Belrilio300.DataTypes;

namespace Belrilio.ManualControl.Nameplate.Extenstions
{
    /// <summary>
    /// Analysis settings fixed for the sweep: the match settings ("MODS") of each of its
    /// channels.
    /// </summary>
    public class FixedAnalysisExtention : SweepExtention
    {
        protected override string[] DefaultSettings
        {
            get { return new[] { "Temperature" }; }
        }

        protected override object Target(Sequence sequence, Sweep sweep, bool create)
        {
            if (sweep == null || sweep.MeasureData.Children.Count == 0)
                return null;
            return sweep.MeasureData.Children[0].GetGeneric("MODS");
        }

        public override void Save(Sequence sequence, Sweep sweep)
        {
            foreach (SweepChild child in sweep.MeasureData.Children)
                SaveFields(child.GetGeneric("MODS", MatchSettings.CreateDefault()));
        }
    }
}
