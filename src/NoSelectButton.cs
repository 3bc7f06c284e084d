using System.Windows.Forms;

namespace Dolphin50
{
  /// <summary>
  /// A button that never takes the focus, so a form with KeyPreview keeps reading the keys.
  /// </summary>
  public class NoSelectButton : Button
  {
    public NoSelectButton()
    {
      SetStyle(ControlStyles.Selectable, false);
    }
  }
}
