namespace Dolphin50
{
  /// <summary>
  /// The three timers of a lane.
  /// </summary>
  public enum TimerDesignation
  {
    TimerA,
    TimerB,
    TimerC
  }
}
