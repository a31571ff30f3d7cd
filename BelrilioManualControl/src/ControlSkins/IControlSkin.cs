/*
 * Contract for a measurement control view: callers hand it the measuring and selected sweep child,
 * check a child with VerifyStartable, fill its settings from MeasCapabilities, and have it draw
 * export graphs and write reports.
 */
using System.Drawing;
using Belrilio.ManualControl.Settings;
using Belrilio.ManualControl.Settings.Measurement;
using Belrilio300.DataTypes;
using SoltaVia;

namespace Belrilio.ManualControl.ControlSkins
{  
    interface IControlSkin
    {
        IControlSettingsSkin SettingsSkin { get; }
        string Caption { get; }
        bool Measured { get; set; }

        /// <summary>
        /// Set-only, so the view receives these children but exposes no getter for them.
        /// </summary>
        SweepChild MeasuringChild { set; }
        SweepChild SelectedChild { set; }
        MeasureSettings MeasureSettings { get; }
        void DrawExportGraph( Graphics graphics, SweepChild child, int width, int height, int index );
        void ExportReport( ReportGenerator.Generator generator );

        void VerifyStartable(SweepChild child);

        void RefreshSettings();
        void PopulateMeasureSettings(MeasCapabilities capabilities);

        void RegisterEvents();
        void UnregisterEvents();        
    }
}
