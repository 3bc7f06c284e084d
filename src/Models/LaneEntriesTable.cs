/*
 * Defines the in-memory schema for lane results: a DataTable with seven columns, set up in the
 * constructor. The columns hold the same kinds of values as LaneEntry (event, heat, lane, time, DQ
 * and empty flags), plus a Guid key column. Rows added to the table must satisfy the constraints
 * declared here: a unique, non-null key, and non-null time and flag columns.
 */
using System;
using System.Data;

namespace Dolphin50.Models
{
    #region Lane entries data table
    class LaneEntriesTable : DataTable
    {
        public LaneEntriesTable()
        {
            // The table name identifies this table inside a DataSet and in XML written by
            // WriteXml.
            TableName = "LaneEntriesTable";

            #region Lane Entry Columns
            DataColumn LaneEntryIDColumn = new DataColumn();
            LaneEntryIDColumn.DataType = typeof(Guid);
            LaneEntryIDColumn.ColumnName = "laneEntryID";
            LaneEntryIDColumn.AllowDBNull = false;
            LaneEntryIDColumn.ReadOnly = false;
            // Unique makes Columns.Add create a unique constraint, so adding a row with a Guid
            // already in the table throws; with AllowDBNull false, a row whose key was never set
            // is also rejected.
            LaneEntryIDColumn.Unique = true;
            Columns.Add(LaneEntryIDColumn);

            DataColumn EventIndexColumn = new DataColumn();
            EventIndexColumn.DataType = typeof(System.Int32);
            EventIndexColumn.ColumnName = "eventIndex";
            // These three integer columns leave AllowDBNull at its default of true, so a row may
            // leave event, heat or lane number blank.
            EventIndexColumn.ReadOnly = false;
            EventIndexColumn.Unique = false;
            Columns.Add(EventIndexColumn);

            DataColumn HeatNumberColumn = new DataColumn();
            HeatNumberColumn.DataType = typeof(System.Int32);
            HeatNumberColumn.ColumnName = "heatNumber";
            HeatNumberColumn.ReadOnly = false;
            HeatNumberColumn.Unique = false;
            Columns.Add(HeatNumberColumn);

            DataColumn LaneNumberColumn = new DataColumn();
            LaneNumberColumn.DataType = typeof(System.Int32);
            LaneNumberColumn.ColumnName = "laneNumber";
            LaneNumberColumn.ReadOnly = false;
            LaneNumberColumn.Unique = false;
            Columns.Add(LaneNumberColumn);

            DataColumn TimeColumn = new DataColumn();
            // A LaneTime object is stored as the cell value; with AllowDBNull false here and on
            // both flag columns, each row needs a time, a DQ value and an empty value before it
            // can be added.
            TimeColumn.DataType = typeof(LaneTime);
            TimeColumn.ColumnName = "TimeColumn";
            TimeColumn.AllowDBNull = false;
            TimeColumn.ReadOnly = false;
            TimeColumn.Unique = false;
            Columns.Add(TimeColumn);

            DataColumn DqColumn = new DataColumn();
            DqColumn.DataType = typeof(bool);
            DqColumn.ColumnName = "DqColumn";
            DqColumn.AllowDBNull = false;
            DqColumn.ReadOnly = false;
            DqColumn.Unique = false;
            Columns.Add(DqColumn);

            DataColumn EmptyColumn = new DataColumn();
            EmptyColumn.DataType = typeof(bool);
            EmptyColumn.ColumnName = "emptyColumn";
            EmptyColumn.AllowDBNull = false;
            EmptyColumn.ReadOnly = false;
            EmptyColumn.Unique = false;
            Columns.Add(EmptyColumn);
            #endregion
        }
    }
    #endregion
}
