namespace Dolphin50
{
  using Dolphin50.Models;

  /// <summary>
  /// A static class holding data related to the database.
  /// </summary>
  public static class Data
  {
    /// <summary>
    /// Collection of DAT files open, dataSet.Table[0] corresponds with first open file...
    /// </summary>
    public static GlobalDataSet dataSet = new GlobalDataSet();
  }
}
