namespace Dolphin50
{
  using System;
  using System.Text.RegularExpressions;

  /// <summary>
  /// Conversions between times in hundredths of a second and their text, and place names.
  /// </summary>
  public static class Utils
  {
    // [H:]MM:SS.hh or SS.hh, as convertTimeToString writes it with hundredths
    private static readonly Regex timePattern = new Regex(@"^(?:(?:(\d+):)?(\d{2}):)?(\d{2})\.(\d{2})$");

    /// <summary>
    /// Seconds always have two digits, minutes two from one minute on and hours one or more from
    /// one hour on, e.g. 6234 gives "01:02.34" or "01:02". A negative time gives "".
    /// </summary>
    public static string convertTimeToString(int time, bool showHundredths)
    {
      if (time < 0)
        return "";

      int hours = time / 360000;
      int minutes = (time / 6000) % 60;
      int seconds = (time / 100) % 60;
      string text;
      if (hours > 0)
        text = hours + ":" + minutes.ToString("00") + ":" + seconds.ToString("00");
      else if (minutes > 0)
        text = minutes.ToString("00") + ":" + seconds.ToString("00");
      else
        text = seconds.ToString("00");
      if (showHundredths)
        text += "." + (time % 100).ToString("00");
      return text;
    }

    /// <summary>
    /// Reads a time written by convertTimeToString with hundredths; any other text throws a
    /// FormatException.
    /// </summary>
    public static int timeIntFromString(string text)
    {
      Match match = timePattern.Match(text);
      if (!match.Success)
        throw new FormatException("Not a time: " + text);
      int hours = match.Groups[1].Success ? int.Parse(match.Groups[1].Value) : 0;
      int minutes = match.Groups[2].Success ? int.Parse(match.Groups[2].Value) : 0;
      int seconds = int.Parse(match.Groups[3].Value);
      if (minutes > 59 || seconds > 59)
        throw new FormatException("Not a time: " + text);
      return ((hours * 60 + minutes) * 60 + seconds) * 100 + int.Parse(match.Groups[4].Value);
    }

    /// <summary>
    /// 1 gives "1st", 2 "2nd", 3 "3rd", 11 to 13 "11th" to "13th", 21 "21st"; 0 or less gives "".
    /// </summary>
    public static string getPlaceString(int place)
    {
      if (place <= 0)
        return "";
      if (place % 100 >= 11 && place % 100 <= 13)
        return place + "th";
      switch (place % 10)
      {
        case 1:
          return place + "st";
        case 2:
          return place + "nd";
        case 3:
          return place + "rd";
        default:
          return place + "th";
      }
    }
  }
}
