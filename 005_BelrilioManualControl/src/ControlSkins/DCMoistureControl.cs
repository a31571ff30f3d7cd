namespace Belrilio.ManualControl.ControlSkins
{
    /// <summary>
    /// View of a DC sweep child analysed for moisture: the DC view on its settings panel, the DC
    /// moisture panel.
    /// </summary>
    class DCMoistureControl : DCControl, IControlSkin
    {
        public new string Caption => Translate.T("DC Moisture");
    }
}
