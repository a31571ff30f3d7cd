using System.Windows.Forms;

namespace Belrilio.Parser.Presentation
{
  /// <summary>
  /// Receives the new value with the position and length within the control.
  /// </summary>
  public delegate void VariableChangeHandler(Control c, int pos, int len, string value);

  /// <summary>
  /// Passes the edits and translation clicks of a generated form to its owner. While Translation
  /// is set, a click on a text asks for its translation instead.
  /// </summary>
  public class VariableHandler
  {
    public event VariableChangeHandler VariableChange;
    public event TranslationHandler TranslationClick;

    public bool Translation { get; set; }

    public void OnVariableChange(Control c, int pos, int len, string value)
    {
      if (VariableChange != null)
        VariableChange(c, pos, len, value);
    }

    public void OnTranslationClick(Control c, string text, int pos, int len)
    {
      if (Translation && TranslationClick != null)
        TranslationClick(c, text, pos, len);
    }
  }
}
