/*
 * Interfaces a keypad implements: IKeyPopupControl raises HandleStrCmd with each key string, and
 * IKeyboardPopupControl exchanges text and selection and raises Accept.
 */
using System;

namespace Belrilio.Popup {
    public delegate void KeyPressAction(string key);
    public interface IKeyPopupControl : IPopupControl {
        event KeyPressAction HandleStrCmd;
    }

    public interface IKeyboardPopupControl {
        event EventHandler Accept;
        string InjectText {
            get; set;
        }
        int InjectSelectStart {
            get; set;
        }
        int InjectSelectLength {
            get; set;
        }
    }
}
