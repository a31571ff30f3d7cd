using System;
using Belrilio300.DataTypes;

namespace Belrilio.ManualControl.Nameplate.Extenstions
{
    /// <summary>
    /// The bushing the sweep measures: its record in the nameplate's Bushings, linked to the
    /// sweep through the "Bushing" generic. A new record is added when the sweep has none.
    /// </summary>
    public class BushingExtention : SweepExtention
    {
        protected override string[] DefaultSettings
        {
            get { return new[] { "Name", "Manufacturer", "Type", "Serial", "Year", "KV", "C1", "PF1", "C2", "PF2" }; }
        }

        protected override object Target(Sequence sequence, Sweep sweep, bool create)
        {
            Belrilio300.DataTypes.Nameplate nameplate = sequence.TestObject.Nameplate;
            Bushings bushings = (Bushings)nameplate.GetSubNameplate("Bushings");
            BushingSweepGeneric link = sweep == null ? null : (BushingSweepGeneric)sweep.GetGeneric("Bushing");
            Bushing bushing = bushings == null || link == null ? null : bushings.Items.Find(b => b.Id == link.BushingId);
            if (bushing == null && create)
            {
                if (bushings == null)
                {
                    bushings = new Bushings { Nameplate = nameplate };
                    nameplate.SubNameplates.Add("Bushings", bushings);
                }
                bushing = new Bushing { Id = Guid.NewGuid().ToString() };
                bushings.Items.Add(bushing);
                sweep.Generic["Bushing"] = new BushingSweepGeneric { BushingId = bushing.Id };
            }
            return bushing;
        }
    }
}
