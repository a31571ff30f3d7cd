using System.Windows.Forms;

namespace Belrilio.ManualControl.Settings.Measurement
{
    public partial class DFRGeneralSettings : UserControl
    {
        /// <summary>
        /// Holds only the designer-placed BelrilioSquare and loads no settings.
        /// </summary>
        public DFRGeneralSettings()
        {
            InitializeComponent();
        }
    }
}
