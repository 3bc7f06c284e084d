namespace Dolphin50.Properties
{
  using System.Drawing;

  /// <summary>
  /// Images embedded in the assembly as PNG files beside this one. The art is not in the
  /// repository: each PNG is a placeholder of one plain colour.
  /// </summary>
  internal static class Resources
  {
    internal static Bitmap check_icon { get { return load("check_icon"); } }
    internal static Bitmap TopBtn { get { return load("TopBtn"); } }
    internal static Bitmap PageUpBtn { get { return load("PageUpBtn"); } }
    internal static Bitmap UpBtn { get { return load("UpBtn"); } }
    internal static Bitmap DownBtn { get { return load("DownBtn"); } }
    internal static Bitmap PageDownBtn { get { return load("PageDownBtn"); } }
    internal static Bitmap BottomBtn { get { return load("BottomBtn"); } }

    private static Bitmap load(string name)
    {
      return new Bitmap(typeof(Resources).Assembly.GetManifestResourceStream("Dolphin50.Properties." + name + ".png"));
    }
  }
}
