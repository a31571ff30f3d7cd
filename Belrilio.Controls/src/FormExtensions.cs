/*
 * Runs a delegate on a control's own thread: from another thread it goes through Invoke, which
 * waits for it to finish, and otherwise it runs directly.
 */
using System.Windows.Forms;

namespace Belrilio.Controls
{
    public static class FormExtensions
    {
        public static void UIThread(this Control control, MethodInvoker code)
        {
            if (control.InvokeRequired)
            {
                control.Invoke(code);
                return;
            }

            code();
        }

        /// <summary>Runs code on the thread of the target control.</summary>
        public static void UIThread(this Control control, Control target, MethodInvoker code)
        {
            // control itself is ignored; only target's thread decides where code runs.
            target.UIThread(code);
        }
    }
}
