/*
 * Plain data holders for one lane's result in a heat, and for a race number tied to an event and
 * heat.
 */
namespace Dolphin50.Models
{
    public class LaneEntry
    {
        public int eventIndex { get; set; }
        public int heatNumber { get; set; }
        public int laneNumber { get; set; }
        public LaneTime laneTime { get; set; }
        public bool DQ { get; set; }
        public bool Empty { get; set; }

        public LaneEntry()
        {
            // Creating the LaneTime here means a newly constructed entry never starts with a null
            // time.
            laneTime = new LaneTime();
        }
    }

    public class RaceNumberItem
    {
        public int eventIndex;
        public int heatNumber;
        public int raceNumber;
    }
}
