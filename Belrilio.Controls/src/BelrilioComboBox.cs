/*
 * Adds nothing to ComboBox; it behaves just as the base control.
 */
using System.Windows.Forms;

namespace Belrilio.Controls
{
    public class BelrilioComboBox : ComboBox
    {
    }
}
