/// <summary>
/// Holds one lane's final time, place and disqualification flag.
/// </summary>
public class PlaceSorterItem
{
  public int laneNumber;
  public int finalTime;
  public int place;
  public bool dq;
}
