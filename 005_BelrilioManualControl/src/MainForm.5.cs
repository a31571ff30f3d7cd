using System.Windows.Forms;

namespace Belrilio.ManualControl{
    public partial class MainForm : Form{
    }
}
