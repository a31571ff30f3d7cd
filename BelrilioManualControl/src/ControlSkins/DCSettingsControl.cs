namespace Belrilio.ManualControl.ControlSkins
{
    /// <summary>
    /// Settings panel of the DC skins: the DC moisture panel, whose temperature change field is
    /// not placed on the panel.
    /// </summary>
    public class DCSettingsControl : DCMoistureSettingsControl
    {
    }
}
