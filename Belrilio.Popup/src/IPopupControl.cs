using System;

namespace Belrilio.Popup {
    /// <summary>
    /// Marks a control that can be shown as the contents of a popup.
    /// </summary>
    public interface IPopupControl {
    }
}
