using System.Windows.Forms;

namespace Belrilio.Parser.Presentation
{
  /// <summary>
  /// Receives the new value with the position and length within the control.
  /// </summary>
  public delegate void VariableChangeHandler(Control c, int pos, int len, string value);
}
