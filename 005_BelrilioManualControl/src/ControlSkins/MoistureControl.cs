namespace Belrilio.ManualControl.ControlSkins
{
    /// <summary>
    /// View of a moisture sweep: a DFR sweep (the moisture creator builds it as one), shown as
    /// the frequency sweep view shows it.
    /// </summary>
    class MoistureControl : FreqSweepControl, IControlSkin
    {
        public new string Caption => Translate.T("Moisture");
    }
}
