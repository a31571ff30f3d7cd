/*
 * Contract for a view of one sub-nameplate: it states its layout needs (collapsing, automatic or
 * fixed height), exposes its control and read-only state, loads and saves its part of a nameplate,
 * and exports it as string pairs.
 */
using System;
using System.Collections.Generic;
using Belrilio300.DataTypes;
using System.Windows.Forms;

namespace Belrilio.ManualControl.Nameplate.SubNameplateSkins
{
    public interface ISubNameplateSkin 
    {        
        bool Collapsable { get; }
        bool Collapsed { get; }
        bool AutoHeight { get; }
        int FixedHeight { get; }
        string FriendlyName { get; }
        bool ReadOnly { get; set; }
        Control Skin { get; }
        Sweep SelectedSweep { get; set; }                
        List<Tuple<string, string>> ExportNameplate(SubNameplate nameplate);
        void LoadNameplate(Belrilio300.DataTypes.Nameplate nameplate, SubNameplate subNameplate);
        void SaveNameplate(Belrilio300.DataTypes.Nameplate nameplate, SubNameplate subNameplate);
    }
}
