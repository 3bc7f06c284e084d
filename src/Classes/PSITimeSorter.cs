using System.Collections.Generic;

namespace Dolphin50.Classes
{
    /// <summary>
    /// Orders place sorter items fastest final time first.
    /// </summary>
    public class PSITimeSorter : IComparer<PlaceSorterItem>
    {
        public int Compare(PlaceSorterItem x, PlaceSorterItem y)
        {
            return x.finalTime.CompareTo(y.finalTime);
        }
    }
}
