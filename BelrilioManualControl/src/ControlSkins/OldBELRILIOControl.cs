namespace Belrilio.ManualControl.ControlSkins
{
    /// <summary>
    /// View of a measurement made by the older BELRILIO control program. No such sweep can be
    /// made or measured here, so, like the tip-up view, it has no settings and refuses to start.
    /// </summary>
    class OldBELRILIOControl : TipupControl
    {
        public override string Caption => Translate.T("BELRILIO Control");
    }
}
