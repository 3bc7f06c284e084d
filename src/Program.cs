namespace Dolphin50
{
  using System;
  using System.Drawing;
  using System.Windows.Forms;

  public static class Program
  {
    [STAThread]
    public static void Main()
    {
      setFonts();
      Application.Run(new MainForm());
    }

    /// <summary>
    /// The controls take their fonts from Globals as they are built, so these must exist first.
    /// </summary>
    public static void setFonts()
    {
      Globals.font138Bold = new Font("Arial", 13.8f, FontStyle.Bold);
      Globals.font138Reg = new Font("Arial", 13.8f, FontStyle.Regular);
      Globals.font12Reg = new Font("Arial", 12f, FontStyle.Regular);
      Globals.font1575Reg = new Font("Arial", 15.75f, FontStyle.Regular);
      Globals.font8Reg = new Font("Arial", 8f, FontStyle.Regular);
    }
  }
}
