namespace Dolphin50
{
  using DolphinInterface;
  using Dolphin50.Models;
  using System;
  using System.Collections.Generic;
  using System.Drawing;
  using System.Linq;

  /// <summary>
  /// A static class holding common variables and methods that can be used
  /// throughout the program.
  /// </summary>
  public static class Globals
  {
    // Microsoft GDI+ Font objects that are used throughout Dolphin:
    public static Font font138Bold, font138Reg, font12Reg, font1575Reg, font8Reg;

    // Dolphin interface object that is used by Dolphin to communicate with the base station:
    public static DolphinIf dolphinIf;

    /// <summary>
    /// Shared random source for the whole program.
    /// </summary>
    public static Random rand;

    // Firmware version of the base station that is attached to this instance of Dolphin:
    public static String BaseFirmwareVersion = "";

    // Channel the base station is currently set to:
    public static int BaseChannel = -1;

    // Setting for if lanes are to start with lane 0 or lane 1
    public static Boolean StartWithLaneZero = false;

    // Version number of this instance of Dolphin:
    public static String versionString = "";

    // Number that is used when publishing race results:
    public static int currentRaceNumber = 1;

    // List holding all of the race numbers and their associated events:
    public static List<RaceNumberItem> raceNumberList = new List<RaceNumberItem>();

    // Boolean to control if a copy of all split time data is sent each time a split time is received.
    // By default, this boolean is set to FALSE.
    public static Boolean tcpipSendSplitData = false;

    // Boolean to control if race results are automatically published at the completion of each event.
    // By default, this boolean is set to FALSE.
    public static Boolean tcpipAutoSendUpdates = false;

    // Index of the selected event and heat in the database:
    public static int currentEventIndex = 1;
    public static int currentHeat = 1;

    // Indexes of the select event and heat as recorded in the database:
    public static int displayEventIndex = 1;
    public static int displayHeat = 1;

    // Number of splits for the current event being timed:
    public static int currentNumberOfSplits = 1;

    // Values of battery levels for the base station and all timers:
    public static int[] battLevels = Enumerable.Repeat(-1, 64).ToArray();

    // Recorded state of the Dolphin system:
    public static MessageState systemState;
  }
}
