using System.Windows.Forms;
using Belrilio300.DataTypes;

namespace Belrilio.ManualControl.Settings.Measurement
{
}
