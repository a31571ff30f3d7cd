/*
 * Signature of the callback raised for a translation click on control text.
 */
using System.Windows.Forms;

namespace Belrilio.Parser.Presentation
{
  public delegate void TranslationHandler(Control c, string text, int pos, int len);
}
