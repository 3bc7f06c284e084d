/*
 * Shows the live results of one heat as ten LaneLine rows under a column header. Timer messages
 * are passed to the row for their lane. When any row reports a new final time, places are worked
 * out again for all rows. A one-second timer passes a tick to every row.
 * enterRaceInLaneEntriesTable copies each row's times, DQ flag and empty flag into Data.dataSet
 * for the event and heat in Globals.currentEventIndex and Globals.currentHeat.
 */
namespace Dolphin50.Controls
{
  using System;
  using System.Data;
  using System.Windows.Forms;
  using System.Linq;
  using System.Collections.Generic;
  using Dolphin50.Classes;
using DolphinInterface;


  public partial class LiveWin : UserControl
  {
    /// <summary>
    /// Index i holds lane i+1. processTimerMessage and the place setter rely on this order when
    /// they index by lane.
    /// </summary>
    public List<LaneLine> displayedLines = new List<LaneLine>();
    private System.Windows.Forms.Timer timeoutTimer;
    public LiveWin()
    {
      this.InitializeComponent();

      DoubleBuffered = true;

      for (int nCount = 1; nCount <= 10; nCount++)
      {
        LaneLine laneLine = new LaneLine(nCount);
        // Rows are 45 px apart, so lane 1 starts at y=50, just under the 50 px header, and lane 10
        // starts at y=455.
        laneLine.Location = new System.Drawing.Point(0, 5 + (nCount * 45));
        laneLine.Width = (this.Width - 5);
        laneLine.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
        laneLine.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        laneLine.AutoScaleMode = AutoScaleMode.None;

        // Even lanes get a darker blue than odd lanes, which gives the rows alternating stripes.
        if (nCount % 2 == 0)
        {
          laneLine.BackColor = System.Drawing.Color.FromArgb(0, 0, 40);
        }
        else
        {
          laneLine.BackColor = System.Drawing.Color.FromArgb(0, 0, 60);
        }

        laneLine.clearAll();
        displayedLines.Add(laneLine);
        laneLine.laneFinalTimeUpdated += new LaneFinalTimeUpdated(this.laneFinalTimeUpdated_event);
        this.Controls.Add(laneLine);
      }

      // This runs after the rows exist, so both the header and every row follow the current column
      // settings.
      adjustColumns();

      timeoutTimer = new System.Windows.Forms.Timer();
      timeoutTimer.Interval = 1000;
      timeoutTimer.Tick += new EventHandler(timeoutTimer_Tick);
      // Ticks every second on the UI thread; each lane handles its own timeout. Dispose stops it.
      timeoutTimer.Start();
    }

    /// <summary>
    /// Picks one of four header layouts from the DQ and Empty settings. The timer and time columns
    /// spread out into the space a hidden column leaves. Each row then moves its own columns to
    /// match.
    /// </summary>
    public void adjustColumns()
    {
      if (Settings.showDqColumn && Settings.showEmptyColumn)
      {
        dqLbl.Visible = true;
        emptyLbl.Visible = true;
        timerALbl.Location = new System.Drawing.Point(170, 0);
        timerBLbl.Location = new System.Drawing.Point(320, 0);
        timerCLbl.Location = new System.Drawing.Point(470, 0);
        timeLbl.Location = new System.Drawing.Point(620, 0);
        emptyLbl.Location = new System.Drawing.Point(750, 0);
        dqLbl.Location = new System.Drawing.Point(840, 0);
      }
      else if (Settings.showDqColumn && !Settings.showEmptyColumn)
      {
        dqLbl.Visible = true;
        emptyLbl.Visible = false;
        timerALbl.Location = new System.Drawing.Point(180, 0);
        timerBLbl.Location = new System.Drawing.Point(350, 0);
        timerCLbl.Location = new System.Drawing.Point(520, 0);
        timeLbl.Location = new System.Drawing.Point(690, 0);
        dqLbl.Location = new System.Drawing.Point(840, 0);
      }
      else if (!Settings.showDqColumn && Settings.showEmptyColumn)
      {
        dqLbl.Visible = false;
        emptyLbl.Visible = true;
        timerALbl.Location = new System.Drawing.Point(175, 0);
        timerBLbl.Location = new System.Drawing.Point(340, 0);
        timerCLbl.Location = new System.Drawing.Point(505, 0);
        timeLbl.Location = new System.Drawing.Point(670, 0);
        emptyLbl.Location = new System.Drawing.Point(815, 0);
      }
      else
      {
        dqLbl.Visible = false;
        emptyLbl.Visible = false;
        timerALbl.Location = new System.Drawing.Point(202, 0);
        timerBLbl.Location = new System.Drawing.Point(395, 0);
        timerCLbl.Location = new System.Drawing.Point(587, 0);
        timeLbl.Location = new System.Drawing.Point(780, 0);
      }

      foreach (LaneLine ll in displayedLines)
      {
        ll.adjustColumns();
      } // Loop thru each laneline
    }

    /// <summary>
    /// Uses standard competition ranking. For example, times 5000, 5000 and 5100 get places 1, 1
    /// and 3. A lane with no final time, a DQ, or an empty lane has its place cleared and gets no
    /// new one.
    /// </summary>
    private void laneFinalTimeUpdated_event(int lane)
    {
      List<PlaceSorterItem> psiL = new List<PlaceSorterItem>();
      int placeNum;
      int prevTime;

      foreach (LaneLine ll in displayedLines)
      {
        ll.clearPlace();

        if (ll.finalTime > 0 && !ll.dq && !ll.laneEmpty)
        {
          PlaceSorterItem psi = new PlaceSorterItem();
          psi.laneNumber = ll.laneNumber;
          psi.finalTime = ll.finalTime;
          psi.place = 0;
          psi.dq = ll.dq;
          psiL.Add(psi);
        }
      } // Foreach laneline

      // The loop below expects this sort to put the fastest time first and equal times next to
      // each other.
      psiL.Sort(new PSITimeSorter());

      placeNum = 1;
      prevTime = -1;

      for (int nCount = 1; nCount <= psiL.Count; nCount++)
      {
        if (psiL[nCount - 1].finalTime != 0)
        {
          // A time equal to the previous one shares its place.
          if (psiL[nCount - 1].finalTime == prevTime)
          {
            psiL[nCount - 1].place = placeNum;
          }
          else
          {
            // A new time takes its position in the list, so places after a tie skip numbers.
            placeNum = nCount;
            psiL[nCount - 1].place = placeNum;
          }

          prevTime = psiL[nCount - 1].finalTime;
        }
      }

      foreach (PlaceSorterItem psi in psiL)
      {
        // This assumes laneNumber runs from 1 to 10 in step with the list order.
        displayedLines[psi.laneNumber - 1].setPlace(psi.place);
      }
    }

    private void timeoutTimer_Tick(object sender, EventArgs e)
    {
      foreach (LaneLine ll in displayedLines)
      {
        ll.processTimeoutTimerTick();
      }
    }

    /// <summary>
    /// Replaces this heat's lane entries and returns true if no lane has a final time above zero.
    /// </summary>
    public bool enterRaceInLaneEntriesTable()
    {
      // Delete any previous records associated with this heat

      System.Data.DataTable dataTableLaneEntries = Data.dataSet.Tables["LaneEntriesTable"];
      // The matches are copied to a list before any row is deleted, so the table is not changed
      // while it is being enumerated. Removing, not only marking them deleted, keeps the searches
      // below from reading deleted rows.
      var laneEntriesRowsToDelete = dataTableLaneEntries.AsEnumerable()
          .Where(x => x.Field<int>("eventIndex") == Globals.currentEventIndex &&
                      x.Field<int>("heatNumber") == Globals.currentHeat).ToList();

      // After these rows are removed, the lookup below normally finds nothing, so each lane gets a
      // new row.
      laneEntriesRowsToDelete.ForEach(row => dataTableLaneEntries.Rows.Remove(row));

      // Now add the lane entries

      for (int nCount = 1; nCount <= 10; nCount++)
      {
        LaneTime lt = new LaneTime();
        displayedLines[nCount - 1].getLaneTime(lt);

        DataRow dr = Data.dataSet.Tables["laneEntriesTable"].AsEnumerable().FirstOrDefault(x => x.Field<int>("eventIndex") == Globals.currentEventIndex &&
                                                                             x.Field<int>("heatNumber") == Globals.currentHeat &&
                                                                             x.Field<int>("laneNumber") == nCount);

        if (dr == null)
        {
          dr = Data.dataSet.Tables["laneEntriesTable"].NewRow();
          // Each new row gets a fresh Guid as its ID.
          dr["laneEntryID"] = Guid.NewGuid();
          dr["eventIndex"] = Globals.currentEventIndex;
          dr["heatNumber"] = Globals.currentHeat;
          dr["laneNumber"] = nCount;
          // Stores the whole LaneTime object. The check below reads finalTime back from it.
          dr["TimeColumn"] = lt;
          dr["DqColumn"] = displayedLines[nCount - 1].dq;
          dr["emptyColumn"] = displayedLines[nCount - 1].laneEmpty;
          Data.dataSet.Tables["laneEntriesTable"].Rows.Add(dr);
        }
        else
        {
          dr["TimeColumn"] = lt;
          dr["DqColumn"] = displayedLines[nCount - 1].dq;
          dr["emptyColumn"] = displayedLines[nCount - 1].laneEmpty;
        }
      }

      // Check data - if every entry contains zero for finalTime, then 
      //  report it to the caller.
      //
      bool allZero = true;
      // Looks at every row stored for this event and heat. A single final time above zero makes
      // allZero false.
      Data.dataSet.Tables["laneEntriesTable"].AsEnumerable()
          .Where(x => x.Field<int>("eventIndex") == Globals.currentEventIndex &&
                      x.Field<int>("heatNumber") == Globals.currentHeat).ToList()
          .ForEach(y =>
          {
            if (y.Field<LaneTime>("TimeColumn").finalTime > 0)
            {
              allZero = false;
            }
          });

      if (allZero == true)
      {
        return true;
      }

      return false;
    }

    public void setLaneNumbers()
    {
      foreach (LaneLine ll in displayedLines)
      {
        ll.setLaneDisplayNumber();
      }
    }

    public void clearTimes()
    {
      foreach (LaneLine ll in displayedLines)
      {
        ll.clearAll();
      }
    }

    /// <summary>
    /// Timer numbers 1, 2 and 3 go to timers A, B and C; any other number is ignored. A lane
    /// outside 1 to 10 makes the list index throw ArgumentOutOfRangeException.
    /// </summary>
    public void processTimerMessage(TimerMessage message)
    {
      if (message.timerNumber == 1)
        displayedLines[message.lane - 1].processTimerATime(message);

      if (message.timerNumber == 2)
        displayedLines[message.lane - 1].processTimerBTime(message);

      if (message.timerNumber == 3)
        displayedLines[message.lane - 1].processTimerCTime(message);
    }
  }
}
