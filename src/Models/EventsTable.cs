/*
 * Defines the column schema of the events table, one row for each event index. GlobalDataSet adds
 * rows by position, so the order in which columns are added must match its values: index, number,
 * name, round, heats and splits.
 */
using System;
using System.Data;

namespace Dolphin50.Models
{
    #region Events data table
    /// <summary>
    /// EventsWin and MainForm find rows by eventIndex and read the other columns with Field,
    /// expecting a non-null value in each.
    /// </summary>
    class EventsTable : DataTable
    {
        public EventsTable()
        {
            TableName = "EventsTable";

            #region Event Columns
            // Because the index is unique and non-null, adding a second row with the same index
            // throws, so a lookup by index finds at most one row.
            DataColumn EventIndexColumn = new DataColumn();
            EventIndexColumn.DataType = typeof(System.Int32);
            EventIndexColumn.ColumnName = "eventIndex";
            EventIndexColumn.AllowDBNull = false;
            EventIndexColumn.ReadOnly = false;
            EventIndexColumn.Unique = true;
            Columns.Add(EventIndexColumn);

            // An empty string means the event has no number; it is then shown by its index.
            DataColumn EventNumberColumn = new DataColumn();
            EventNumberColumn.DataType = typeof(string);
            EventNumberColumn.ColumnName = "eventNumber";
            EventNumberColumn.ReadOnly = false;
            EventNumberColumn.Unique = false;
            Columns.Add(EventNumberColumn);

            DataColumn EventNameColumn = new DataColumn();
            EventNameColumn.DataType = typeof(string);
            EventNameColumn.ColumnName = "eventName";
            EventNameColumn.ReadOnly = false;
            EventNameColumn.Unique = false;
            Columns.Add(EventNameColumn);

            // The column stores the Round enum itself, so readers get it back with Field<Round>.
            DataColumn RoundColumn = new DataColumn();
            RoundColumn.DataType = typeof(Round);
            RoundColumn.ColumnName = "round";
            RoundColumn.ReadOnly = false;
            RoundColumn.Unique = false;
            Columns.Add(RoundColumn);

            // Every new row starts with one heat and one split, and MainForm sends the split count
            // to the base.
            DataColumn NumberOfHeatsColumn = new DataColumn();
            NumberOfHeatsColumn.DataType = typeof(System.Int32);
            NumberOfHeatsColumn.ColumnName = "eventNumberOfHeats";
            NumberOfHeatsColumn.ReadOnly = false;
            NumberOfHeatsColumn.Unique = false;
            Columns.Add(NumberOfHeatsColumn);

            DataColumn NumberOfSplitsColumn = new DataColumn();
            NumberOfSplitsColumn.DataType = typeof(System.Int32);
            NumberOfSplitsColumn.ColumnName = "eventNumberOfSplits";
            NumberOfSplitsColumn.ReadOnly = false;
            NumberOfSplitsColumn.Unique = false;
            Columns.Add(NumberOfSplitsColumn);
            #endregion
        }
    }
    #endregion
}
