namespace Dolphin50.DataModels
{
    /// <summary>
    /// One split of a lane: the time of each timer and the official time taken from them.
    /// </summary>
    public class SplitTime
    {
        public int timerATime;
        public int timerBTime;
        public int timerCTime;
        public int finalTime;
    }
}
