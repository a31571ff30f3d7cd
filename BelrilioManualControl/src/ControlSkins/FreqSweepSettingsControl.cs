namespace Belrilio.ManualControl.ControlSkins
{
    /// <summary>
    /// Settings panel of the frequency sweep skin: the same fields as the ITC1 panel.
    /// </summary>
    public class FreqSweepSettingsControl : ITC1SettingsControl
    {
    }
}
