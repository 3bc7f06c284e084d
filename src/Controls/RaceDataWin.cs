/*
 * Shows one heat of one event as ten lane rows, with the event and heat picked through the static
 * Globals.displayEventIndex and Globals.displayHeat, and the lane data read from the shared
 * Data.dataSet tables. Each change of race, or of a lane's final time, runs displayRace, which
 * clears every row, refills the rows that have an entry and then ranks them with calculatePlaces.
 * The header labels and each row move their columns together through adjustColumns, following the
 * Settings flags. getRaceLogText turns the race on screen into text, and the Log Race button
 * passes the shown event and heat on to the logRaceButtonPressed handlers.
 */
using Dolphin50.Classes;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Dolphin50.Controls
{
    public partial class RaceDataWin : UserControl
    {
        /// <summary>
        /// Holds the most recently opened time detail window, which is created anew on each time
        /// click.
        /// </summary>
        private TimeDetailWin timeDetailWin;
        /// <summary>
        /// Always ten rows, where index lane - 1 holds the row for that lane, so lane numbers taken
        /// from the data must lie in 1..10.
        /// </summary>
        List<RaceDataLine> displayedLines = new List<RaceDataLine>();

        public RaceDataWin()
        {
            InitializeComponent();
            this.DoubleBuffered = true;

            this.logAB.buttonText = "Log Race";

            // Row ix sits at y = 5 + ix * 45, so lane 1 is at 50, just under the 50-pixel header,
            // and lane 10 is at 455, inside the 500-pixel control.
            for (int ix = 1; ix <= 10; ix++)
            {
                RaceDataLine raceLine = new RaceDataLine(ix);
                raceLine.Location = new Point(0, 5 + ix*45);
                raceLine.AutoSizeMode = AutoSizeMode.GrowOnly;
                raceLine.AutoScaleMode = AutoScaleMode.None;
                // Even lanes get the darker blue (0,0,40) and odd lanes the control's own
                // background (0,0,60), giving alternating stripes.
                if (ix % 2 == 0)
                {
                    raceLine.BackColor = Color.FromArgb(0, 0, 40);
                }
                else
                {
                    raceLine.BackColor = Color.FromArgb(0, 0, 60);
                }
                raceLine.clearAll();
                displayedLines.Add(raceLine);

                // Both row events lead back here: an edited final time redraws the race, and a
                // time click opens the detail window.
                raceLine.laneFinalTimeUpdated += process_laneFinalTimeUpdated;
                raceLine.timeClicked += process_timeClicked;

                this.Controls.Add(raceLine);
            }

            prevEventBtn.setDirection(DirectionBtnDirection.LEFT);
            nextEventBtn.setDirection(DirectionBtnDirection.RIGHT);
            prevHeatBtn.setDirection(DirectionBtnDirection.LEFT);
            nextHeatBtn.setDirection(DirectionBtnDirection.RIGHT);

            // Columns are placed before the first display, so the rows match the current Settings
            // from the start.
            adjustColumns();

            displayRace();
        }


        public void adjustColumns()
        {
            // Each of the four Settings combinations gives fixed header positions, and a hidden
            // label keeps its old location. After that each row lines up its own columns the same
            // way.
            if (Settings.showDqColumn == true && Settings.showEmptyColumn == true)
            {
                dqLbl.Visible = true;
                emptyLbl.Visible = true;
                placeLbl.Location = new Point(80, 0);
                timeLbl.Location = new Point(175, 0);
                emptyLbl.Location = new Point(315, 0);
                dqLbl.Location = new Point(420, 0);

            }
            else if (Settings.showDqColumn == true && Settings.showEmptyColumn == false)
            {
                dqLbl.Visible = true;
                emptyLbl.Visible = false;
                placeLbl.Location = new Point(80, 0);
                timeLbl.Location = new Point(230, 0);
                dqLbl.Location = new Point(420, 0);
            }
            else if (Settings.showDqColumn == false && Settings.showEmptyColumn == true)
            {
                dqLbl.Visible = false;
                emptyLbl.Visible = true;
                placeLbl.Location = new Point(80, 0);
                timeLbl.Location = new Point(217, 0);
                emptyLbl.Location = new Point(395, 0);
            }
            else
            {
                placeLbl.Location = new Point(180, 0);
                dqLbl.Visible = false;
                emptyLbl.Visible = false;
                placeLbl.Location = new Point(180, 0);
                timeLbl.Location = new Point(360, 0);
            }

            foreach (RaceDataLine rd in displayedLines)
            {
                rd.adjustColumns();
            }
        }


        public void clearCurrentDisplayRace()
        {
            // ToList takes a copy before any row is removed, because removing rows while
            // enumerating the table itself would throw. Removed rather than marked deleted, so
            // displayRace reads no deleted row.
            Data.dataSet.Tables["LaneEntriesTable"].AsEnumerable().Where(x => x.Field<int>("eventIndex") == Globals.displayEventIndex &&
                                      x.Field<int>("heatNumber") == Globals.displayHeat).ToList().ForEach(row => Data.dataSet.Tables["LaneEntriesTable"].Rows.Remove(row));
            displayRace();
        }


        /// <summary>
        /// lane is 1-based and indexes the row list at lane - 1. entryID is read through .Value, so
        /// this relies on displayRace having set an entry for that lane.
        /// </summary>
        private void process_timeClicked(int lane)
        {
            timeDetailWin = new TimeDetailWin(displayedLines[lane - 1].entryID.Value);
            this.Controls.Add(timeDetailWin);
            timeDetailWin.BringToFront();
            // The detail window reports time changes through the same handler as the rows, so an
            // edit there also redraws and re-ranks the race.
            timeDetailWin.laneFinalTimeUpdated += process_laneFinalTimeUpdated;
        }


        private void process_laneFinalTimeUpdated(int lane)
        {
            displayRace();
        }


        /// <summary>
        /// Ranks only the rows with a positive final time that are neither DQ nor empty. Every
        /// row's place is cleared first, so the rest show no place.
        /// </summary>
        private void calculatePlaces()
        {
            List<PlaceSorterItem> sortList = new List<PlaceSorterItem>();
            foreach (RaceDataLine line in displayedLines)
            {
                line.clearPlace();
                if (line.finalTime > 0 && !line.dq && !line.laneEmpty)
                {
                    PlaceSorterItem sortItem = new PlaceSorterItem();
                    sortItem.laneNumber = line.laneNumber;
                    sortItem.finalTime = line.finalTime;
                    sortItem.place = 0;
                    sortItem.dq = line.dq;
                    sortList.Add(sortItem);
                }
            }

            // Places follow the order that PSITimeSorter leaves the list in.
            sortList.Sort(new PSITimeSorter());

            // Equal times share a place and the next distinct time takes its position in the list.
            // Example: times 3000, 3000, 3100 give ix=1 place 1, ix=2 the same time so place 1,
            // ix=3 a new time so place 3.
            int itemPlace = 1;
            int lastTime = -1;
            for (int ix = 1; ix <= sortList.Count; ix++)
            {
                if (sortList[ix - 1].finalTime != 0)
                {
                    if (sortList[ix - 1].finalTime == lastTime)
                    {
                        sortList[ix - 1].place = itemPlace;
                    }
                    else
                    {
                        itemPlace = ix;
                        sortList[ix - 1].place = itemPlace;
                    }
                    lastTime = sortList[ix - 1].finalTime;
                }
            }

            foreach (PlaceSorterItem psi in sortList)
            {
                // Writes each place back by lane number, since the sorted list no longer matches
                // row order.
                displayedLines[psi.laneNumber - 1].setPlace(psi.place);
            }
        }


        public void setLaneNumbers()
        {
            foreach (RaceDataLine line in displayedLines)
            {
                line.setLaneDisplayNumber();
            }
        }


        public void clearTimes()
        {
            foreach (RaceDataLine line in displayedLines)
            {
                line.clearLane();
            }
        }


        //****************************************************************
        //* Event Handling
        //****************************************************************

        private void logAB_Click(object sender, EventArgs e)
        {
            // Passes the race shown on screen, not any race stored elsewhere, to the subscribers.
            logRaceButtonPressed(Globals.displayEventIndex, Globals.displayHeat);
        }


        public void displayRace()
        {
            // All ten rows are cleared first, so lanes with no entry in the new heat show nothing
            // left over from the last race.
            clearTimes();
            DataRow eventRow = Data.dataSet.Tables["EventsTable"].AsEnumerable().FirstOrDefault(x => x.Field<int>("eventIndex") == Globals.displayEventIndex);
            // With no row for this event index the method stops after clearing, and the event and
            // heat labels keep their previous text.
            if (eventRow == null)
            {
                return;
            }

            // Four cases of blank or filled event number and name. Example: number "" and name
            // "Free" shows "Event: (3)" for index 3, with the name label reading "Event: Free".
            if (eventRow.Field<string>("eventNumber") == "" && eventRow.Field<string>("eventName") == "")
            {
                eventLbl.Text = "Event: (" + eventRow.Field<int>("eventIndex").ToString() + ")";
                eventNameLbl.Text = "";
            }
            else if (eventRow.Field<string>("eventNumber") == "" && eventRow.Field<string>("eventName") != "")
            {
                eventLbl.Text = "Event: (" + eventRow.Field<int>("eventIndex").ToString() + ")";
                eventNameLbl.Text = "Event: " + eventRow.Field<string>("eventName");
            }
            else if (eventRow.Field<string>("eventNumber") != "" && eventRow.Field<string>("eventName") == "")
            {
                eventLbl.Text = "Event: " + eventRow.Field<string>("eventNumber");
                eventNameLbl.Text = "";
            }
            else
            {
                eventLbl.Text = "Event: " + eventRow.Field<string>("eventNumber");
                eventNameLbl.Text = eventRow.Field<string>("eventName");
            }
            heatLbl.Text = "Heat: " + Globals.displayHeat.ToString();

            // Each entry fills the row for its laneNumber with entry id, final time, DQ and empty
            // flags. A laneNumber outside 1..10 would index past the ten rows.
            Data.dataSet.Tables["LaneEntriesTable"].AsEnumerable()
                                            .Where(x => x.Field<int>("eventIndex") == Globals.displayEventIndex && x.Field<int>("heatNumber") == Globals.displayHeat)
                                            .OrderBy(z => z["laneNumber"])
                                            .ToList().ForEach(row =>
                                            {
                                                displayedLines[row.Field<int>("laneNumber") - 1].entryID = row.Field<Guid>("laneEntryID");
                                                displayedLines[row.Field<int>("laneNumber") - 1].setFinalTime(row.Field<LaneTime>("TimeColumn").finalTime);
                                                displayedLines[row.Field<int>("laneNumber") - 1].setDqValue(row.Field<bool>("DqColumn"));
                                                displayedLines[row.Field<int>("laneNumber") - 1].setEmptyValue(row.Field<bool>("emptyColumn"));
                                            });

            // Places are computed from the row values just set, so this must run after the fill.
            calculatePlaces();
        }


        /// <summary>
        /// The race shown, as text for the race log: the event and heat, then a line for each lane
        /// with an entry in lane order, with the place, time and marks as ranked on this screen.
        /// </summary>
        public string getRaceLogText()
        {
            // First, unlike displayRace's FirstOrDefault, throws when the shown event index has no
            // row.
            DataRow eventRow = Data.dataSet.Tables["EventsTable"].AsEnumerable().First(x => x.Field<int>("eventIndex") == Globals.displayEventIndex);
            string eventNumber = eventRow.Field<string>("eventNumber");
            string text = "Event: " + (eventNumber == "" ? "(" + Globals.displayEventIndex + ")" : eventNumber) + "  " +
                          eventRow.Field<string>("eventName") + "  Heat: " + Globals.displayHeat + "\r\n";

            List<int> enteredLanes = Data.dataSet.Tables["LaneEntriesTable"].AsEnumerable()
                .Where(x => x.Field<int>("eventIndex") == Globals.displayEventIndex && x.Field<int>("heatNumber") == Globals.displayHeat)
                .Select(x => x.Field<int>("laneNumber")).ToList();
            // Only lanes with an entry in this heat are written, and they come out in row order,
            // which is lane order.
            foreach (RaceDataLine line in displayedLines.Where(x => enteredLanes.Contains(x.laneNumber)))
            {
                // When lanes are shown from zero, lane 1 is written as 0.
                int lane = Globals.StartWithLaneZero ? line.laneNumber - 1 : line.laneNumber;
                // DQ and empty together give "DQ Empty", and with neither the marks are blank.
                string marks = ((line.dq ? "DQ " : "") + (line.laneEmpty ? "Empty" : "")).Trim();
                // Lane and place are padded to 6 characters and the time to 13. TrimEnd drops the
                // trailing padding when there are no marks.
                text += String.Format("{0,-6}{1,-6}{2,-13}{3}", lane, Utils.getPlaceString(line.place),
                    Utils.convertTimeToString(line.finalTime, true), marks).TrimEnd() + "\r\n";
            }
            return text;
        }


        private void prevEventBtn_Click(object sender, EventArgs e)
        {
            // Event index stays within 1..999. Changing event always goes back to heat 1.
            if (Globals.displayEventIndex > 1)
            {
                Globals.displayEventIndex--;
                Globals.displayHeat = 1;
                displayRace();
            }
        }


        private void nextEventBtn_Click(object sender, EventArgs e)
        {
            if (Globals.displayEventIndex < 999)
            {
                Globals.displayEventIndex++;
                Globals.displayHeat = 1;
                displayRace();
            }
        }


        private void prevHeatBtn_Click(object sender, EventArgs e)
        {
            // Heat stays within 1..99. Because these are shared Globals, the new heat is also what
            // logAB_Click reports.
            if (Globals.displayHeat > 1)
            {
                Globals.displayHeat--;
                displayRace();
            }
        }


        private void nextHeatBtn_Click(object sender, EventArgs e)
        {
            if (Globals.displayHeat < 99)
            {
                Globals.displayHeat++;
                displayRace();
            }
        }
    }
}
