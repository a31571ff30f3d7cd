/*
 * Contract for a settings object exposing its Windows Forms control.
 */
using System.Windows.Forms;

namespace Belrilio.ManualControl.ControlSkins
{
    public interface IControlSettingsSkin
    {
        Control Skin { get; }
    }
}
