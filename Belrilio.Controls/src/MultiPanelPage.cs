using System.Windows.Forms;

namespace Belrilio.Controls
{
    /// <summary>One page of a MultiPanel; Text is the page's caption.</summary>
    public class MultiPanelPage : Panel
    {
    }
}
