namespace Dolphin50
{
  /// <summary>
  /// Display settings shared by the lane windows.
  /// </summary>
  public static class Settings
  {
    public static bool showDqColumn = true;
    public static bool showEmptyColumn = true;
  }
}
