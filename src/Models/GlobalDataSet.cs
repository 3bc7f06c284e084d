using System.Data;

namespace Dolphin50.Models
{
    /// <summary>
    /// The events and the lane entries timed for them. Events 1 to 999 are always present, blank
    /// until edited.
    /// </summary>
    public class GlobalDataSet : DataSet
    {
        public GlobalDataSet()
        {
            Tables.Add(new EventsTable());
            Tables.Add(new LaneEntriesTable());

            for (int eventIndex = 1; eventIndex <= 999; eventIndex++)
            {
                Tables["EventsTable"].Rows.Add(eventIndex, "", "", Round.All, 1, 1);
            }
        }
    }
}
