/*
 * Declares what the base-station interface passes to the program: message states, device and
 * programming codes, one class for each message kind, and the delegates that deliver them.
 * MainForm subscribes handlers of these delegate types to DolphinIf.
 */
using System;

namespace DolphinInterface
{
  /// <summary>
  /// State carried in the command bits of a base, timer or starter message.
  /// </summary>
  public enum MessageState
  {
    Config,
    Stop,
    Reset,
    /// <summary>
    /// MainForm ends a race when Reset arrives while the stored state is Run or Stop.
    /// </summary>
    Run,
    Program
  }

  public enum ScoreboardOrder
  {
    ORDER_BY_LANE,
    ORDER_BY_PLACE
  }

  /// <summary>
  /// Device a code file is meant for; the device byte of the file holds this value.
  /// </summary>
  public enum TargetDevice
  {
    /// <summary>
    /// The values count up from 0 in the order declared, so reordering them changes which device
    /// byte matches which device.
    /// </summary>
    BASE,
    STARTER,
    TIMERS,
    SCOREBOARD,
    BASE2,
    STARTER2,
    TIMERS2,
    SCOREBOARD2
  }

  public enum ProgrammingStatus
  {
    OK,
    FINISHED,
    PROGRAMMING_CANCELLED,
    BAD_FILE_WRONG_SIZE,
    BAD_FILE_BAD_DATA,
    BAD_FILE_WRONG_DEVICE_TYPE,
    BASE_NOT_RESPONDING,
    COMMUNICATION_ERROR,
    COMMUNICATION_ERROR_BLOCK_ERROR,
    NO_BASE_DETECTED,
    SYSTEM_NOT_IN_RESET
  }

  public class BaseMessage
  {
    public MessageState state;
    public Byte channel;
    /// <summary>
    /// When this differs from the stored setting, MainForm renumbers the lanes of its Live, Race
    /// Data and Signals windows.
    /// </summary>
    public bool startLaneZero;
    public Byte sbIntensity;
    public Byte lap;
    public String baseFirmwareRevision;
  }

  public class TimerMessage
  {
    public MessageState state;
    public Byte lane;
    public Byte timerNumber;
    public Byte splitCount;
    public Byte battery;
    public Byte signal;
    public UInt32 time;
    public Int32 timeInHundredths;
    public bool off;
    public bool error;
  }

  public class StarterMessage
  {
    public MessageState state;
    public Byte counter;
    public Byte battery;
    public Byte signal;
    public UInt32 time;
    /// <summary>
    /// For starter messages, MainForm passes this value, not time, to the run-time display.
    /// </summary>
    public Int32 timeInHundredths;
    public bool off;
    public bool error;
  }

  public class ProgrammingMessage
  {
    public ProgrammingStatus status;
    public int progress;
  }

  public delegate void BaseMessageHandler(BaseMessage baseMessage);
  public delegate void TimerMessageHandler(TimerMessage timerMessage);
  public delegate void StarterMessageHandler(StarterMessage starterMessage);
  public delegate void ProgrammingMessageHandler(ProgrammingMessage programmingMessage);
}
