/*
 * A user control that shows one lane entry's split times for the event and heat currently on
 * display, in up to ten rows with three timer columns and a final column. The constructor looks up
 * the event row in EventsTable by Globals.displayEventIndex to fill the race info labels. It then
 * finds the lane entry in LaneEntriesTable by its Guid and writes one row of labels per split; the
 * last split's final cell shows the lane's overall final time on a dark background. When the entry
 * has a single split, clicking row 1's final cell opens an edit dialog, stores the new final time
 * in the entry's LaneTime and raises laneFinalTimeUpdated with the lane number. The Back label
 * disposes the control.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Dolphin50.Controls
{
    public partial class TimeDetailWin : UserControl
    {
        /// <summary>
        /// Raised with the lane number once an edited final time has been written into the data set
        /// and shown in the row 1 final cell.
        /// </summary>
        public event LaneFinalTimeUpdated laneFinalTimeUpdated;

        /// <summary>
        /// Lane number read from the entry row and passed to laneFinalTimeUpdated; it stays 0 if
        /// either lookup in the constructor returns early.
        /// </summary>
        private int lane;
         /// <summary>
         /// Key of the row in LaneEntriesTable. It is kept because editTime looks that row up again
         /// when the edit is made.
         /// </summary>
         private Guid entryID;
        /// <summary>
        /// Starts at 1 and is replaced by the lane time's split count. If the constructor returns
        /// before reading the entry, it stays 1 and the single-split edit path in t1FLbl_Click
        /// stays enabled.
        /// </summary>
        private int numOfSplits = 1;
        /// <summary>
        /// InitializeComponent must run before any label text is set, because it creates the
        /// labels.
        /// </summary>
        public TimeDetailWin(Guid entryId)
        {
            this.entryID = entryId;
            InitializeComponent();

            // FirstOrDefault yields null when no event matches. The early return then leaves the
            // designer texts ("Event:", "Event Name", "Heat:", "Lane:") and blank split rows.
            var eventRow = Data.dataSet.Tables["EventsTable"].AsEnumerable().FirstOrDefault(x => x.Field<int>("eventIndex") == Globals.displayEventIndex);
            if (eventRow == null)
                return;
            // Picks one of four label layouts depending on whether number and name are empty
            // strings. Example: eventIndex 7 with both empty gives "Event: (7)" and an empty name
            // label. Only the branch with a name but no number adds the "Event: " prefix to the
            // name.
            if (eventRow.Field<string>("eventNumber") == "" && eventRow.Field<string>("eventName") == "")
            {
                eventLbl.Text = "Event: (" + eventRow.Field<int>("eventIndex") + ")";
                eventNameLbl.Text = "";
            }
            else if (eventRow.Field<string>("eventNumber") == "" && eventRow.Field<string>("eventName") != "")
            {
                eventLbl.Text = "Event: (" + eventRow.Field<int>("eventIndex") + ")";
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
            // The heat comes from the global display state, not from the entry row.
            heatLbl.Text = "Heat: " + Globals.displayHeat;

            // The entry is matched by its Guid. If no row is found, lane stays 0 and the split
            // rows stay blank.
            var entryRow = Data.dataSet.Tables["LaneEntriesTable"].AsEnumerable().FirstOrDefault(x => x.Field<Guid>("laneEntryID") == entryID);
            if (entryRow == null)
                return;
            lane = entryRow.Field<int>("laneNumber");
            laneLbl.Text = "Lane: " + lane;

            // The column holds a LaneTime object, which is read through a typed field access.
            LaneTime laneTime = entryRow.Field<LaneTime>("TimeColumn");
            // splitIndex is 1-based so that it matches the row labels t1 to t10. Splits past the
            // tenth match no case and are not shown, but the index still advances.
            int splitIndex = 1;
            numOfSplits = laneTime.splitTimes.Count;
            foreach (Dolphin50.DataModels.SplitTime s in laneTime.splitTimes)
            {
                // Each case fills one row: timers A, B and C plus that split's own final time.
                // Example with 3 splits: rows 1 and 2 show their split finals, and row 3 is
                // overwritten with laneTime.finalTime on DimGray.
                switch (splitIndex)
                {
                    case 1:
                        t1ALbl.Text = Utils.convertTimeToString(s.timerATime, true);
                        t1BLbl.Text = Utils.convertTimeToString(s.timerBTime, true);
                        t1CLbl.Text = Utils.convertTimeToString(s.timerCTime, true);
                        t1FLbl.Text = Utils.convertTimeToString(s.finalTime, true);
                        // Only the last split's row swaps its split final for the lane's overall
                        // final time and is highlighted. With one split, that swap happens in row
                        // 1.
                        if (splitIndex == numOfSplits)
                        {
                            t1FLbl.BackColor = Color.DimGray;
                            t1FLbl.Text = Utils.convertTimeToString(laneTime.finalTime, true);
                        }
                        break;

                    case 2:
                        t2ALbl.Text = Utils.convertTimeToString(s.timerATime, true);
                        t2BLbl.Text = Utils.convertTimeToString(s.timerBTime, true);
                        t2CLbl.Text = Utils.convertTimeToString(s.timerCTime, true);
                        t2FLbl.Text = Utils.convertTimeToString(s.finalTime, true);
                        if (splitIndex == numOfSplits)
                        {
                            t2FLbl.BackColor = Color.DimGray;
                            t2FLbl.Text = Utils.convertTimeToString(laneTime.finalTime, true);
                        }
                        break;

                    case 3:
                        t3ALbl.Text = Utils.convertTimeToString(s.timerATime, true);
                        t3BLbl.Text = Utils.convertTimeToString(s.timerBTime, true);
                        t3CLbl.Text = Utils.convertTimeToString(s.timerCTime, true);
                        t3FLbl.Text = Utils.convertTimeToString(s.finalTime, true);
                        if (splitIndex == numOfSplits)
                        {
                            t3FLbl.BackColor = Color.DimGray;
                            t3FLbl.Text = Utils.convertTimeToString(laneTime.finalTime, true);
                        }
                        break;

                    case 4:
                        t4ALbl.Text = Utils.convertTimeToString(s.timerATime, true);
                        t4BLbl.Text = Utils.convertTimeToString(s.timerBTime, true);
                        t4CLbl.Text = Utils.convertTimeToString(s.timerCTime, true);
                        t4FLbl.Text = Utils.convertTimeToString(s.finalTime, true);
                        if (splitIndex == numOfSplits)
                        {
                            t4FLbl.BackColor = Color.DimGray;
                            t4FLbl.Text = Utils.convertTimeToString(laneTime.finalTime, true);
                        }
                        break;

                    case 5:
                        t5ALbl.Text = Utils.convertTimeToString(s.timerATime, true);
                        t5BLbl.Text = Utils.convertTimeToString(s.timerBTime, true);
                        t5CLbl.Text = Utils.convertTimeToString(s.timerCTime, true);
                        t5FLbl.Text = Utils.convertTimeToString(s.finalTime, true);
                        if (splitIndex == numOfSplits)
                        {
                            t5FLbl.BackColor = Color.DimGray;
                            t5FLbl.Text = Utils.convertTimeToString(laneTime.finalTime, true);
                        }
                        break;

                    case 6:
                        t6ALbl.Text = Utils.convertTimeToString(s.timerATime, true);
                        t6BLbl.Text = Utils.convertTimeToString(s.timerBTime, true);
                        t6CLbl.Text = Utils.convertTimeToString(s.timerCTime, true);
                        t6FLbl.Text = Utils.convertTimeToString(s.finalTime, true);
                        if (splitIndex == numOfSplits)
                        {
                            t6FLbl.BackColor = Color.DimGray;
                            t6FLbl.Text = Utils.convertTimeToString(laneTime.finalTime, true);
                        }
                        break;

                    case 7:
                        t7ALbl.Text = Utils.convertTimeToString(s.timerATime, true);
                        t7BLbl.Text = Utils.convertTimeToString(s.timerBTime, true);
                        t7CLbl.Text = Utils.convertTimeToString(s.timerCTime, true);
                        t7FLbl.Text = Utils.convertTimeToString(s.finalTime, true);
                        if (splitIndex == numOfSplits)
                        {
                            t7FLbl.BackColor = Color.DimGray;
                            t7FLbl.Text = Utils.convertTimeToString(laneTime.finalTime, true);
                        }
                        break;

                    case 8:
                        t8ALbl.Text = Utils.convertTimeToString(s.timerATime, true);
                        t8BLbl.Text = Utils.convertTimeToString(s.timerBTime, true);
                        t8CLbl.Text = Utils.convertTimeToString(s.timerCTime, true);
                        t8FLbl.Text = Utils.convertTimeToString(s.finalTime, true);
                        if (splitIndex == numOfSplits)
                        {
                            t8FLbl.BackColor = Color.DimGray;
                            t8FLbl.Text = Utils.convertTimeToString(laneTime.finalTime, true);
                        }
                        break;

                    case 9:
                        t9ALbl.Text = Utils.convertTimeToString(s.timerATime, true);
                        t9BLbl.Text = Utils.convertTimeToString(s.timerBTime, true);
                        t9CLbl.Text = Utils.convertTimeToString(s.timerCTime, true);
                        t9FLbl.Text = Utils.convertTimeToString(s.finalTime, true);
                        if (splitIndex == numOfSplits)
                        {
                            t9FLbl.BackColor = Color.DimGray;
                            t9FLbl.Text = Utils.convertTimeToString(laneTime.finalTime, true);
                        }
                        break;

                    case 10:
                        t10ALbl.Text = Utils.convertTimeToString(s.timerATime, true);
                        t10BLbl.Text = Utils.convertTimeToString(s.timerBTime, true);
                        t10CLbl.Text = Utils.convertTimeToString(s.timerCTime, true);
                        t10FLbl.Text = Utils.convertTimeToString(s.finalTime, true);
                        if (splitIndex == numOfSplits)
                        {
                            t10FLbl.BackColor = Color.DimGray;
                            t10FLbl.Text = Utils.convertTimeToString(laneTime.finalTime, true);
                        }

                        break;
                }

                splitIndex++;
            }
        }

        /// <summary>
        /// Disposing the control also removes it from its parent's Controls collection, which
        /// closes the detail view.
        /// </summary>
        private void backLbl_Click(object sender, EventArgs e)
        {
            this.Dispose();
        }

        /// <summary>
        /// Shows the edit dialog modally. A returnValue above -1 counts as an entered time and is
        /// written to finalTime on the LaneTime held in the entry row's TimeColumn. It returns -1
        /// if the row is gone, otherwise the dialog's value; for example, 6123 is stored and
        /// returned, while -1 stores nothing.
        /// </summary>
        private int editTime()
        {
            Dolphin50.Dialogs.EditTimeDlg dlg = new Dolphin50.Dialogs.EditTimeDlg();
            dlg.ShowDialog();
            if(dlg.returnValue > -1)
            {
                // The row is looked up again at edit time rather than cached from the constructor.
                var entryRow = Data.dataSet.Tables["LaneEntriesTable"].AsEnumerable().FirstOrDefault(x => x.Field<Guid>("laneEntryID") == entryID);
                if (entryRow == null)
                {
                    dlg.Dispose();
                    return -1;
                }
                (entryRow["TimeColumn"] as LaneTime).finalTime=dlg.returnValue;
            }
            dlg.Dispose();
            return dlg.returnValue;
        }

        /// <summary>
        /// Editing is offered only for single-split entries. In that case row 1's final cell is the
        /// one showing the lane's final time, so the edited value replaces exactly what is
        /// displayed.
        /// </summary>
        private void t1FLbl_Click(object sender, EventArgs e)
        {
            if (numOfSplits == 1)
            {
                int timeInHundredths=editTime();

                // Any time editTime stored, zero included, updates the label and notifies listeners.
                if (timeInHundredths > -1)
                {
                    t1FLbl.Text = Utils.convertTimeToString(timeInHundredths, true);
                    laneFinalTimeUpdated(lane);
                }
            }
        }

        private void t2FLbl_Click(object sender, EventArgs e)
        {

        }

        private void t3FLbl_Click(object sender, EventArgs e)
        {

        }

        private void t4FLbl_Click(object sender, EventArgs e)
        {

        }

        private void t5FLbl_Click(object sender, EventArgs e)
        {

        }

        private void t6FLbl_Click(object sender, EventArgs e)
        {

        }

        private void t7FLbl_Click(object sender, EventArgs e)
        {

        }

        private void t8FLbl_Click(object sender, EventArgs e)
        {

        }

        private void t9FLbl_Click(object sender, EventArgs e)
        {

        }

        private void t10FLbl_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Disposes the designer component container, when one exists, before the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Designer component container; it can be null, which is why Dispose checks it.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Grid labels follow t{row}{column}Lbl: the row is the split number 1 to 10, and the
        /// column is A, B or C for the timers or F for the final time.
        /// </summary>
        private Panel headerPanel;
        private Label timerALbl;
        private Label splitLbl;
        private Label finalLbl;
        private Panel raceInfoPanel;
        private Label eventNameLbl;
        private Label heatLbl;
        private Label eventLbl;
        private Label backLbl;
        private Label timerCLbl;
        private Label timerBLbl;
        private Label laneLbl;
        private Label t1ALbl;
        private Label t2ALbl;
        private Label t4ALbl;
        private Label t3ALbl;
        private Label t8ALbl;
        private Label t7ALbl;
        private Label t6ALbl;
        private Label t5ALbl;
        private Label t10ALbl;
        private Label t9ALbl;
        private Label timeDetailLbl;
        private Label t10BLbl;
        private Label t9BLbl;
        private Label t8BLbl;
        private Label t7BLbl;
        private Label t6BLbl;
        private Label t5BLbl;
        private Label t4BLbl;
        private Label t3BLbl;
        private Label t2BLbl;
        private Label t1BLbl;
        private Label t10CLbl;
        private Label t9CLbl;
        private Label t8CLbl;
        private Label t7CLbl;
        private Label t6CLbl;
        private Label t5CLbl;
        private Label t4CLbl;
        private Label t3CLbl;
        private Label t2CLbl;
        private Label t1CLbl;
        private Label t10FLbl;
        private Label t9FLbl;
        private Label t8FLbl;
        private Label t7FLbl;
        private Label t6FLbl;
        private Label t5FLbl;
        private Label t4FLbl;
        private Label t3FLbl;
        private Label t2FLbl;
        private Label t1FLbl;
        private Label split1Lbl;
        private Label split2Lbl;
        private Label split4Lbl;
        private Label split3Lbl;
        private Label split8Lbl;
        private Label split7Lbl;
        private Label split6Lbl;
        private Label split5Lbl;
        private Label split10Lbl;
        private Label split9Lbl;

        /// <summary>
        /// Builds the fixed 900 by 500 layout. The columns sit at x 0 (split number, 70 wide), 90,
        /// 210, 330 and 450 (each 120 wide). Each row is 45 high from y 50, so row n starts at 50 +
        /// 45(n−1) and row 10 ends at 500. The race info panel sits at the right from x 571. Only
        /// the final column labels and Back have Click handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.headerPanel = new System.Windows.Forms.Panel();
            this.timeDetailLbl = new System.Windows.Forms.Label();
            this.timerCLbl = new System.Windows.Forms.Label();
            this.timerBLbl = new System.Windows.Forms.Label();
            this.finalLbl = new System.Windows.Forms.Label();
            this.timerALbl = new System.Windows.Forms.Label();
            this.splitLbl = new System.Windows.Forms.Label();
            this.raceInfoPanel = new System.Windows.Forms.Panel();
            this.laneLbl = new System.Windows.Forms.Label();
            this.backLbl = new System.Windows.Forms.Label();
            this.eventNameLbl = new System.Windows.Forms.Label();
            this.heatLbl = new System.Windows.Forms.Label();
            this.eventLbl = new System.Windows.Forms.Label();
            this.t1ALbl = new System.Windows.Forms.Label();
            this.t2ALbl = new System.Windows.Forms.Label();
            this.t4ALbl = new System.Windows.Forms.Label();
            this.t3ALbl = new System.Windows.Forms.Label();
            this.t8ALbl = new System.Windows.Forms.Label();
            this.t7ALbl = new System.Windows.Forms.Label();
            this.t6ALbl = new System.Windows.Forms.Label();
            this.t5ALbl = new System.Windows.Forms.Label();
            this.t10ALbl = new System.Windows.Forms.Label();
            this.t9ALbl = new System.Windows.Forms.Label();
            this.t10BLbl = new System.Windows.Forms.Label();
            this.t9BLbl = new System.Windows.Forms.Label();
            this.t8BLbl = new System.Windows.Forms.Label();
            this.t7BLbl = new System.Windows.Forms.Label();
            this.t6BLbl = new System.Windows.Forms.Label();
            this.t5BLbl = new System.Windows.Forms.Label();
            this.t4BLbl = new System.Windows.Forms.Label();
            this.t3BLbl = new System.Windows.Forms.Label();
            this.t2BLbl = new System.Windows.Forms.Label();
            this.t1BLbl = new System.Windows.Forms.Label();
            this.t10CLbl = new System.Windows.Forms.Label();
            this.t9CLbl = new System.Windows.Forms.Label();
            this.t8CLbl = new System.Windows.Forms.Label();
            this.t7CLbl = new System.Windows.Forms.Label();
            this.t6CLbl = new System.Windows.Forms.Label();
            this.t5CLbl = new System.Windows.Forms.Label();
            this.t4CLbl = new System.Windows.Forms.Label();
            this.t3CLbl = new System.Windows.Forms.Label();
            this.t2CLbl = new System.Windows.Forms.Label();
            this.t1CLbl = new System.Windows.Forms.Label();
            this.t10FLbl = new System.Windows.Forms.Label();
            this.t9FLbl = new System.Windows.Forms.Label();
            this.t8FLbl = new System.Windows.Forms.Label();
            this.t7FLbl = new System.Windows.Forms.Label();
            this.t6FLbl = new System.Windows.Forms.Label();
            this.t5FLbl = new System.Windows.Forms.Label();
            this.t4FLbl = new System.Windows.Forms.Label();
            this.t3FLbl = new System.Windows.Forms.Label();
            this.t2FLbl = new System.Windows.Forms.Label();
            this.t1FLbl = new System.Windows.Forms.Label();
            this.split1Lbl = new System.Windows.Forms.Label();
            this.split2Lbl = new System.Windows.Forms.Label();
            this.split4Lbl = new System.Windows.Forms.Label();
            this.split3Lbl = new System.Windows.Forms.Label();
            this.split8Lbl = new System.Windows.Forms.Label();
            this.split7Lbl = new System.Windows.Forms.Label();
            this.split6Lbl = new System.Windows.Forms.Label();
            this.split5Lbl = new System.Windows.Forms.Label();
            this.split10Lbl = new System.Windows.Forms.Label();
            this.split9Lbl = new System.Windows.Forms.Label();
            this.headerPanel.SuspendLayout();
            this.raceInfoPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // headerPanel
            // 
            this.headerPanel.BackColor = System.Drawing.Color.SpringGreen;
            this.headerPanel.Controls.Add(this.timeDetailLbl);
            this.headerPanel.Controls.Add(this.timerCLbl);
            this.headerPanel.Controls.Add(this.timerBLbl);
            this.headerPanel.Controls.Add(this.finalLbl);
            this.headerPanel.Controls.Add(this.timerALbl);
            this.headerPanel.Controls.Add(this.splitLbl);
            this.headerPanel.Location = new System.Drawing.Point(0, 0);
            this.headerPanel.Name = "headerPanel";
            this.headerPanel.Size = new System.Drawing.Size(900, 50);
            this.headerPanel.TabIndex = 0;
            // 
            // timeDetailLbl
            // 
            this.timeDetailLbl.Font = Dolphin50.Globals.font138Bold;
            this.timeDetailLbl.ForeColor = System.Drawing.Color.Black;
            this.timeDetailLbl.Location = new System.Drawing.Point(590, 0);
            this.timeDetailLbl.Name = "timeDetailLbl";
            this.timeDetailLbl.Size = new System.Drawing.Size(296, 50);
            this.timeDetailLbl.TabIndex = 13;
            this.timeDetailLbl.Text = "Time Detail";
            this.timeDetailLbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // timerCLbl
            // 
            this.timerCLbl.Font = Dolphin50.Globals.font138Bold;
            this.timerCLbl.ForeColor = System.Drawing.Color.Black;
            this.timerCLbl.Location = new System.Drawing.Point(330, 0);
            this.timerCLbl.Name = "timerCLbl";
            this.timerCLbl.Size = new System.Drawing.Size(120, 50);
            this.timerCLbl.TabIndex = 12;
            this.timerCLbl.Text = "Timer C";
            this.timerCLbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // timerBLbl
            // 
            this.timerBLbl.Font = Dolphin50.Globals.font138Bold;
            this.timerBLbl.ForeColor = System.Drawing.Color.Black;
            this.timerBLbl.Location = new System.Drawing.Point(210, 0);
            this.timerBLbl.Name = "timerBLbl";
            this.timerBLbl.Size = new System.Drawing.Size(120, 50);
            this.timerBLbl.TabIndex = 11;
            this.timerBLbl.Text = "Timer B";
            this.timerBLbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // finalLbl
            // 
            this.finalLbl.Font = Dolphin50.Globals.font138Bold;
            this.finalLbl.ForeColor = System.Drawing.Color.Black;
            this.finalLbl.Location = new System.Drawing.Point(450, 0);
            this.finalLbl.Name = "finalLbl";
            this.finalLbl.Size = new System.Drawing.Size(120, 50);
            this.finalLbl.TabIndex = 10;
            this.finalLbl.Text = "Final";
            this.finalLbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // timerALbl
            // 
            this.timerALbl.Font = Dolphin50.Globals.font138Bold;
            this.timerALbl.ForeColor = System.Drawing.Color.Black;
            this.timerALbl.Location = new System.Drawing.Point(90, 0);
            this.timerALbl.Name = "timerALbl";
            this.timerALbl.Size = new System.Drawing.Size(120, 50);
            this.timerALbl.TabIndex = 1;
            this.timerALbl.Text = "Timer A";
            this.timerALbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // splitLbl
            // 
            this.splitLbl.Font = Dolphin50.Globals.font138Bold;
            this.splitLbl.ForeColor = System.Drawing.Color.Black;
            this.splitLbl.Location = new System.Drawing.Point(0, 0);
            this.splitLbl.Name = "splitLbl";
            this.splitLbl.Size = new System.Drawing.Size(70, 50);
            this.splitLbl.TabIndex = 0;
            this.splitLbl.Text = "Split";
            this.splitLbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // raceInfoPanel
            // 
            this.raceInfoPanel.BackColor = System.Drawing.Color.Navy;
            this.raceInfoPanel.Controls.Add(this.laneLbl);
            this.raceInfoPanel.Controls.Add(this.backLbl);
            this.raceInfoPanel.Controls.Add(this.eventNameLbl);
            this.raceInfoPanel.Controls.Add(this.heatLbl);
            this.raceInfoPanel.Controls.Add(this.eventLbl);
            this.raceInfoPanel.Location = new System.Drawing.Point(571, 50);
            this.raceInfoPanel.Name = "raceInfoPanel";
            this.raceInfoPanel.Size = new System.Drawing.Size(330, 450);
            this.raceInfoPanel.TabIndex = 1;
            // 
            // laneLbl
            // 
            this.laneLbl.Font = Dolphin50.Globals.font138Bold;
            this.laneLbl.ForeColor = System.Drawing.Color.White;
            this.laneLbl.Location = new System.Drawing.Point(16, 195);
            this.laneLbl.Name = "laneLbl";
            this.laneLbl.Size = new System.Drawing.Size(139, 33);
            this.laneLbl.TabIndex = 25;
            this.laneLbl.Text = "Lane:";
            // 
            // backLbl
            // 
            this.backLbl.BackColor = System.Drawing.Color.Gray;
            this.backLbl.Font = Dolphin50.Globals.font138Bold;
            this.backLbl.ForeColor = System.Drawing.Color.Black;
            this.backLbl.Location = new System.Drawing.Point(95, 310);
            this.backLbl.Name = "backLbl";
            this.backLbl.Size = new System.Drawing.Size(140, 40);
            this.backLbl.TabIndex = 24;
            this.backLbl.Text = "Back";
            this.backLbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.backLbl.Click += new System.EventHandler(this.backLbl_Click);
            // 
            // eventNameLbl
            // 
            this.eventNameLbl.Font = Dolphin50.Globals.font138Bold;
            this.eventNameLbl.ForeColor = System.Drawing.Color.White;
            this.eventNameLbl.Location = new System.Drawing.Point(14, 69);
            this.eventNameLbl.Name = "eventNameLbl";
            this.eventNameLbl.Size = new System.Drawing.Size(301, 58);
            this.eventNameLbl.TabIndex = 23;
            this.eventNameLbl.Text = "Event Name";
            this.eventNameLbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // heatLbl
            // 
            this.heatLbl.Font = Dolphin50.Globals.font138Bold;
            this.heatLbl.ForeColor = System.Drawing.Color.White;
            this.heatLbl.Location = new System.Drawing.Point(16, 127);
            this.heatLbl.Name = "heatLbl";
            this.heatLbl.Size = new System.Drawing.Size(139, 33);
            this.heatLbl.TabIndex = 18;
            this.heatLbl.Text = "Heat:";
            // 
            // eventLbl
            // 
            this.eventLbl.Font = Dolphin50.Globals.font138Bold;
            this.eventLbl.ForeColor = System.Drawing.Color.White;
            this.eventLbl.Location = new System.Drawing.Point(16, 33);
            this.eventLbl.Name = "eventLbl";
            this.eventLbl.Size = new System.Drawing.Size(237, 33);
            this.eventLbl.TabIndex = 17;
            this.eventLbl.Text = "Event:";
            // 
            // t1ALbl
            // 
            this.t1ALbl.Font = Dolphin50.Globals.font138Bold;
            this.t1ALbl.ForeColor = System.Drawing.Color.White;
            this.t1ALbl.Location = new System.Drawing.Point(90, 50);
            this.t1ALbl.Name = "t1ALbl";
            this.t1ALbl.Size = new System.Drawing.Size(120, 45);
            this.t1ALbl.TabIndex = 11;
            this.t1ALbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // t2ALbl
            // 
            this.t2ALbl.Font = Dolphin50.Globals.font138Bold;
            this.t2ALbl.ForeColor = System.Drawing.Color.White;
            this.t2ALbl.Location = new System.Drawing.Point(90, 95);
            this.t2ALbl.Name = "t2ALbl";
            this.t2ALbl.Size = new System.Drawing.Size(120, 45);
            this.t2ALbl.TabIndex = 12;
            this.t2ALbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // t4ALbl
            // 
            this.t4ALbl.Font = Dolphin50.Globals.font138Bold;
            this.t4ALbl.ForeColor = System.Drawing.Color.White;
            this.t4ALbl.Location = new System.Drawing.Point(90, 185);
            this.t4ALbl.Name = "t4ALbl";
            this.t4ALbl.Size = new System.Drawing.Size(120, 45);
            this.t4ALbl.TabIndex = 14;
            this.t4ALbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // t3ALbl
            // 
            this.t3ALbl.Font = Dolphin50.Globals.font138Bold;
            this.t3ALbl.ForeColor = System.Drawing.Color.White;
            this.t3ALbl.Location = new System.Drawing.Point(90, 140);
            this.t3ALbl.Name = "t3ALbl";
            this.t3ALbl.Size = new System.Drawing.Size(120, 45);
            this.t3ALbl.TabIndex = 13;
            this.t3ALbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // t8ALbl
            // 
            this.t8ALbl.Font = Dolphin50.Globals.font138Bold;
            this.t8ALbl.ForeColor = System.Drawing.Color.White;
            this.t8ALbl.Location = new System.Drawing.Point(90, 365);
            this.t8ALbl.Name = "t8ALbl";
            this.t8ALbl.Size = new System.Drawing.Size(120, 45);
            this.t8ALbl.TabIndex = 18;
            this.t8ALbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // t7ALbl
            // 
            this.t7ALbl.Font = Dolphin50.Globals.font138Bold;
            this.t7ALbl.ForeColor = System.Drawing.Color.White;
            this.t7ALbl.Location = new System.Drawing.Point(90, 320);
            this.t7ALbl.Name = "t7ALbl";
            this.t7ALbl.Size = new System.Drawing.Size(120, 45);
            this.t7ALbl.TabIndex = 17;
            this.t7ALbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // t6ALbl
            // 
            this.t6ALbl.Font = Dolphin50.Globals.font138Bold;
            this.t6ALbl.ForeColor = System.Drawing.Color.White;
            this.t6ALbl.Location = new System.Drawing.Point(90, 275);
            this.t6ALbl.Name = "t6ALbl";
            this.t6ALbl.Size = new System.Drawing.Size(120, 45);
            this.t6ALbl.TabIndex = 16;
            this.t6ALbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // t5ALbl
            // 
            this.t5ALbl.Font = Dolphin50.Globals.font138Bold;
            this.t5ALbl.ForeColor = System.Drawing.Color.White;
            this.t5ALbl.Location = new System.Drawing.Point(90, 230);
            this.t5ALbl.Name = "t5ALbl";
            this.t5ALbl.Size = new System.Drawing.Size(120, 45);
            this.t5ALbl.TabIndex = 15;
            this.t5ALbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // t10ALbl
            // 
            this.t10ALbl.Font = Dolphin50.Globals.font138Bold;
            this.t10ALbl.ForeColor = System.Drawing.Color.White;
            this.t10ALbl.Location = new System.Drawing.Point(90, 455);
            this.t10ALbl.Name = "t10ALbl";
            this.t10ALbl.Size = new System.Drawing.Size(120, 45);
            this.t10ALbl.TabIndex = 20;
            this.t10ALbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // t9ALbl
            // 
            this.t9ALbl.Font = Dolphin50.Globals.font138Bold;
            this.t9ALbl.ForeColor = System.Drawing.Color.White;
            this.t9ALbl.Location = new System.Drawing.Point(90, 410);
            this.t9ALbl.Name = "t9ALbl";
            this.t9ALbl.Size = new System.Drawing.Size(120, 45);
            this.t9ALbl.TabIndex = 19;
            this.t9ALbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // t10BLbl
            // 
            this.t10BLbl.Font = Dolphin50.Globals.font138Bold;
            this.t10BLbl.ForeColor = System.Drawing.Color.White;
            this.t10BLbl.Location = new System.Drawing.Point(210, 455);
            this.t10BLbl.Name = "t10BLbl";
            this.t10BLbl.Size = new System.Drawing.Size(120, 45);
            this.t10BLbl.TabIndex = 30;
            this.t10BLbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // t9BLbl
            // 
            this.t9BLbl.Font = Dolphin50.Globals.font138Bold;
            this.t9BLbl.ForeColor = System.Drawing.Color.White;
            this.t9BLbl.Location = new System.Drawing.Point(210, 410);
            this.t9BLbl.Name = "t9BLbl";
            this.t9BLbl.Size = new System.Drawing.Size(120, 45);
            this.t9BLbl.TabIndex = 29;
            this.t9BLbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // t8BLbl
            // 
            this.t8BLbl.Font = Dolphin50.Globals.font138Bold;
            this.t8BLbl.ForeColor = System.Drawing.Color.White;
            this.t8BLbl.Location = new System.Drawing.Point(210, 365);
            this.t8BLbl.Name = "t8BLbl";
            this.t8BLbl.Size = new System.Drawing.Size(120, 45);
            this.t8BLbl.TabIndex = 28;
            this.t8BLbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // t7BLbl
            // 
            this.t7BLbl.Font = Dolphin50.Globals.font138Bold;
            this.t7BLbl.ForeColor = System.Drawing.Color.White;
            this.t7BLbl.Location = new System.Drawing.Point(210, 320);
            this.t7BLbl.Name = "t7BLbl";
            this.t7BLbl.Size = new System.Drawing.Size(120, 45);
            this.t7BLbl.TabIndex = 27;
            this.t7BLbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // t6BLbl
            // 
            this.t6BLbl.Font = Dolphin50.Globals.font138Bold;
            this.t6BLbl.ForeColor = System.Drawing.Color.White;
            this.t6BLbl.Location = new System.Drawing.Point(210, 275);
            this.t6BLbl.Name = "t6BLbl";
            this.t6BLbl.Size = new System.Drawing.Size(120, 45);
            this.t6BLbl.TabIndex = 26;
            this.t6BLbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // t5BLbl
            // 
            this.t5BLbl.Font = Dolphin50.Globals.font138Bold;
            this.t5BLbl.ForeColor = System.Drawing.Color.White;
            this.t5BLbl.Location = new System.Drawing.Point(210, 230);
            this.t5BLbl.Name = "t5BLbl";
            this.t5BLbl.Size = new System.Drawing.Size(120, 45);
            this.t5BLbl.TabIndex = 25;
            this.t5BLbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // t4BLbl
            // 
            this.t4BLbl.Font = Dolphin50.Globals.font138Bold;
            this.t4BLbl.ForeColor = System.Drawing.Color.White;
            this.t4BLbl.Location = new System.Drawing.Point(210, 185);
            this.t4BLbl.Name = "t4BLbl";
            this.t4BLbl.Size = new System.Drawing.Size(120, 45);
            this.t4BLbl.TabIndex = 24;
            this.t4BLbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // t3BLbl
            // 
            this.t3BLbl.Font = Dolphin50.Globals.font138Bold;
            this.t3BLbl.ForeColor = System.Drawing.Color.White;
            this.t3BLbl.Location = new System.Drawing.Point(210, 140);
            this.t3BLbl.Name = "t3BLbl";
            this.t3BLbl.Size = new System.Drawing.Size(120, 45);
            this.t3BLbl.TabIndex = 23;
            this.t3BLbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // t2BLbl
            // 
            this.t2BLbl.Font = Dolphin50.Globals.font138Bold;
            this.t2BLbl.ForeColor = System.Drawing.Color.White;
            this.t2BLbl.Location = new System.Drawing.Point(210, 95);
            this.t2BLbl.Name = "t2BLbl";
            this.t2BLbl.Size = new System.Drawing.Size(120, 45);
            this.t2BLbl.TabIndex = 22;
            this.t2BLbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // t1BLbl
            // 
            this.t1BLbl.Font = Dolphin50.Globals.font138Bold;
            this.t1BLbl.ForeColor = System.Drawing.Color.White;
            this.t1BLbl.Location = new System.Drawing.Point(210, 50);
            this.t1BLbl.Name = "t1BLbl";
            this.t1BLbl.Size = new System.Drawing.Size(120, 45);
            this.t1BLbl.TabIndex = 21;
            this.t1BLbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // t10CLbl
            // 
            this.t10CLbl.Font = Dolphin50.Globals.font138Bold;
            this.t10CLbl.ForeColor = System.Drawing.Color.White;
            this.t10CLbl.Location = new System.Drawing.Point(330, 455);
            this.t10CLbl.Name = "t10CLbl";
            this.t10CLbl.Size = new System.Drawing.Size(120, 45);
            this.t10CLbl.TabIndex = 40;
            this.t10CLbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // t9CLbl
            // 
            this.t9CLbl.Font = Dolphin50.Globals.font138Bold;
            this.t9CLbl.ForeColor = System.Drawing.Color.White;
            this.t9CLbl.Location = new System.Drawing.Point(330, 410);
            this.t9CLbl.Name = "t9CLbl";
            this.t9CLbl.Size = new System.Drawing.Size(120, 45);
            this.t9CLbl.TabIndex = 39;
            this.t9CLbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // t8CLbl
            // 
            this.t8CLbl.Font = Dolphin50.Globals.font138Bold;
            this.t8CLbl.ForeColor = System.Drawing.Color.White;
            this.t8CLbl.Location = new System.Drawing.Point(330, 365);
            this.t8CLbl.Name = "t8CLbl";
            this.t8CLbl.Size = new System.Drawing.Size(120, 45);
            this.t8CLbl.TabIndex = 38;
            this.t8CLbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // t7CLbl
            // 
            this.t7CLbl.Font = Dolphin50.Globals.font138Bold;
            this.t7CLbl.ForeColor = System.Drawing.Color.White;
            this.t7CLbl.Location = new System.Drawing.Point(330, 320);
            this.t7CLbl.Name = "t7CLbl";
            this.t7CLbl.Size = new System.Drawing.Size(120, 45);
            this.t7CLbl.TabIndex = 37;
            this.t7CLbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // t6CLbl
            // 
            this.t6CLbl.Font = Dolphin50.Globals.font138Bold;
            this.t6CLbl.ForeColor = System.Drawing.Color.White;
            this.t6CLbl.Location = new System.Drawing.Point(330, 275);
            this.t6CLbl.Name = "t6CLbl";
            this.t6CLbl.Size = new System.Drawing.Size(120, 45);
            this.t6CLbl.TabIndex = 36;
            this.t6CLbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // t5CLbl
            // 
            this.t5CLbl.Font = Dolphin50.Globals.font138Bold;
            this.t5CLbl.ForeColor = System.Drawing.Color.White;
            this.t5CLbl.Location = new System.Drawing.Point(330, 230);
            this.t5CLbl.Name = "t5CLbl";
            this.t5CLbl.Size = new System.Drawing.Size(120, 45);
            this.t5CLbl.TabIndex = 35;
            this.t5CLbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // t4CLbl
            // 
            this.t4CLbl.Font = Dolphin50.Globals.font138Bold;
            this.t4CLbl.ForeColor = System.Drawing.Color.White;
            this.t4CLbl.Location = new System.Drawing.Point(330, 185);
            this.t4CLbl.Name = "t4CLbl";
            this.t4CLbl.Size = new System.Drawing.Size(120, 45);
            this.t4CLbl.TabIndex = 34;
            this.t4CLbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // t3CLbl
            // 
            this.t3CLbl.Font = Dolphin50.Globals.font138Bold;
            this.t3CLbl.ForeColor = System.Drawing.Color.White;
            this.t3CLbl.Location = new System.Drawing.Point(330, 140);
            this.t3CLbl.Name = "t3CLbl";
            this.t3CLbl.Size = new System.Drawing.Size(120, 45);
            this.t3CLbl.TabIndex = 33;
            this.t3CLbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // t2CLbl
            // 
            this.t2CLbl.Font = Dolphin50.Globals.font138Bold;
            this.t2CLbl.ForeColor = System.Drawing.Color.White;
            this.t2CLbl.Location = new System.Drawing.Point(330, 95);
            this.t2CLbl.Name = "t2CLbl";
            this.t2CLbl.Size = new System.Drawing.Size(120, 45);
            this.t2CLbl.TabIndex = 32;
            this.t2CLbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // t1CLbl
            // 
            this.t1CLbl.Font = Dolphin50.Globals.font138Bold;
            this.t1CLbl.ForeColor = System.Drawing.Color.White;
            this.t1CLbl.Location = new System.Drawing.Point(330, 50);
            this.t1CLbl.Name = "t1CLbl";
            this.t1CLbl.Size = new System.Drawing.Size(120, 45);
            this.t1CLbl.TabIndex = 31;
            this.t1CLbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // t10FLbl
            // 
            this.t10FLbl.Font = Dolphin50.Globals.font138Bold;
            this.t10FLbl.ForeColor = System.Drawing.Color.White;
            this.t10FLbl.Location = new System.Drawing.Point(450, 455);
            this.t10FLbl.Name = "t10FLbl";
            this.t10FLbl.Size = new System.Drawing.Size(120, 45);
            this.t10FLbl.TabIndex = 50;
            this.t10FLbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.t10FLbl.Click += new System.EventHandler(this.t10FLbl_Click);
            // 
            // t9FLbl
            // 
            this.t9FLbl.Font = Dolphin50.Globals.font138Bold;
            this.t9FLbl.ForeColor = System.Drawing.Color.White;
            this.t9FLbl.Location = new System.Drawing.Point(450, 410);
            this.t9FLbl.Name = "t9FLbl";
            this.t9FLbl.Size = new System.Drawing.Size(120, 45);
            this.t9FLbl.TabIndex = 49;
            this.t9FLbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.t9FLbl.Click += new System.EventHandler(this.t9FLbl_Click);
            // 
            // t8FLbl
            // 
            this.t8FLbl.Font = Dolphin50.Globals.font138Bold;
            this.t8FLbl.ForeColor = System.Drawing.Color.White;
            this.t8FLbl.Location = new System.Drawing.Point(450, 365);
            this.t8FLbl.Name = "t8FLbl";
            this.t8FLbl.Size = new System.Drawing.Size(120, 45);
            this.t8FLbl.TabIndex = 48;
            this.t8FLbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.t8FLbl.Click += new System.EventHandler(this.t8FLbl_Click);
            // 
            // t7FLbl
            // 
            this.t7FLbl.Font = Dolphin50.Globals.font138Bold;
            this.t7FLbl.ForeColor = System.Drawing.Color.White;
            this.t7FLbl.Location = new System.Drawing.Point(450, 320);
            this.t7FLbl.Name = "t7FLbl";
            this.t7FLbl.Size = new System.Drawing.Size(120, 45);
            this.t7FLbl.TabIndex = 47;
            this.t7FLbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.t7FLbl.Click += new System.EventHandler(this.t7FLbl_Click);
            // 
            // t6FLbl
            // 
            this.t6FLbl.Font = Dolphin50.Globals.font138Bold;
            this.t6FLbl.ForeColor = System.Drawing.Color.White;
            this.t6FLbl.Location = new System.Drawing.Point(450, 275);
            this.t6FLbl.Name = "t6FLbl";
            this.t6FLbl.Size = new System.Drawing.Size(120, 45);
            this.t6FLbl.TabIndex = 46;
            this.t6FLbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.t6FLbl.Click += new System.EventHandler(this.t6FLbl_Click);
            // 
            // t5FLbl
            // 
            this.t5FLbl.Font = Dolphin50.Globals.font138Bold;
            this.t5FLbl.ForeColor = System.Drawing.Color.White;
            this.t5FLbl.Location = new System.Drawing.Point(450, 230);
            this.t5FLbl.Name = "t5FLbl";
            this.t5FLbl.Size = new System.Drawing.Size(120, 45);
            this.t5FLbl.TabIndex = 45;
            this.t5FLbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.t5FLbl.Click += new System.EventHandler(this.t5FLbl_Click);
            // 
            // t4FLbl
            // 
            this.t4FLbl.Font = Dolphin50.Globals.font138Bold;
            this.t4FLbl.ForeColor = System.Drawing.Color.White;
            this.t4FLbl.Location = new System.Drawing.Point(450, 185);
            this.t4FLbl.Name = "t4FLbl";
            this.t4FLbl.Size = new System.Drawing.Size(120, 45);
            this.t4FLbl.TabIndex = 44;
            this.t4FLbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.t4FLbl.Click += new System.EventHandler(this.t4FLbl_Click);
            // 
            // t3FLbl
            // 
            this.t3FLbl.Font = Dolphin50.Globals.font138Bold;
            this.t3FLbl.ForeColor = System.Drawing.Color.White;
            this.t3FLbl.Location = new System.Drawing.Point(450, 140);
            this.t3FLbl.Name = "t3FLbl";
            this.t3FLbl.Size = new System.Drawing.Size(120, 45);
            this.t3FLbl.TabIndex = 43;
            this.t3FLbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.t3FLbl.Click += new System.EventHandler(this.t3FLbl_Click);
            // 
            // t2FLbl
            // 
            this.t2FLbl.Font = Dolphin50.Globals.font138Bold;
            this.t2FLbl.ForeColor = System.Drawing.Color.White;
            this.t2FLbl.Location = new System.Drawing.Point(450, 95);
            this.t2FLbl.Name = "t2FLbl";
            this.t2FLbl.Size = new System.Drawing.Size(120, 45);
            this.t2FLbl.TabIndex = 42;
            this.t2FLbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.t2FLbl.Click += new System.EventHandler(this.t2FLbl_Click);
            // 
            // t1FLbl
            // 
            this.t1FLbl.Font = Dolphin50.Globals.font138Bold;
            this.t1FLbl.ForeColor = System.Drawing.Color.White;
            this.t1FLbl.Location = new System.Drawing.Point(450, 50);
            this.t1FLbl.Name = "t1FLbl";
            this.t1FLbl.Size = new System.Drawing.Size(120, 45);
            this.t1FLbl.TabIndex = 41;
            this.t1FLbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.t1FLbl.Click += new System.EventHandler(this.t1FLbl_Click);
            // 
            // split1Lbl
            // 
            this.split1Lbl.Font = Dolphin50.Globals.font138Bold;
            this.split1Lbl.ForeColor = System.Drawing.Color.White;
            this.split1Lbl.Location = new System.Drawing.Point(0, 50);
            this.split1Lbl.Name = "split1Lbl";
            this.split1Lbl.Size = new System.Drawing.Size(70, 45);
            this.split1Lbl.TabIndex = 51;
            this.split1Lbl.Text = "1";
            this.split1Lbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // split2Lbl
            // 
            this.split2Lbl.Font = Dolphin50.Globals.font138Bold;
            this.split2Lbl.ForeColor = System.Drawing.Color.White;
            this.split2Lbl.Location = new System.Drawing.Point(0, 95);
            this.split2Lbl.Name = "split2Lbl";
            this.split2Lbl.Size = new System.Drawing.Size(70, 45);
            this.split2Lbl.TabIndex = 52;
            this.split2Lbl.Text = "2";
            this.split2Lbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // split4Lbl
            // 
            this.split4Lbl.Font = Dolphin50.Globals.font138Bold;
            this.split4Lbl.ForeColor = System.Drawing.Color.White;
            this.split4Lbl.Location = new System.Drawing.Point(0, 185);
            this.split4Lbl.Name = "split4Lbl";
            this.split4Lbl.Size = new System.Drawing.Size(70, 45);
            this.split4Lbl.TabIndex = 54;
            this.split4Lbl.Text = "4";
            this.split4Lbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // split3Lbl
            // 
            this.split3Lbl.Font = Dolphin50.Globals.font138Bold;
            this.split3Lbl.ForeColor = System.Drawing.Color.White;
            this.split3Lbl.Location = new System.Drawing.Point(0, 140);
            this.split3Lbl.Name = "split3Lbl";
            this.split3Lbl.Size = new System.Drawing.Size(70, 45);
            this.split3Lbl.TabIndex = 53;
            this.split3Lbl.Text = "3";
            this.split3Lbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // split8Lbl
            // 
            this.split8Lbl.Font = Dolphin50.Globals.font138Bold;
            this.split8Lbl.ForeColor = System.Drawing.Color.White;
            this.split8Lbl.Location = new System.Drawing.Point(0, 365);
            this.split8Lbl.Name = "split8Lbl";
            this.split8Lbl.Size = new System.Drawing.Size(70, 45);
            this.split8Lbl.TabIndex = 58;
            this.split8Lbl.Text = "8";
            this.split8Lbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // split7Lbl
            // 
            this.split7Lbl.Font = Dolphin50.Globals.font138Bold;
            this.split7Lbl.ForeColor = System.Drawing.Color.White;
            this.split7Lbl.Location = new System.Drawing.Point(0, 320);
            this.split7Lbl.Name = "split7Lbl";
            this.split7Lbl.Size = new System.Drawing.Size(70, 45);
            this.split7Lbl.TabIndex = 57;
            this.split7Lbl.Text = "7";
            this.split7Lbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // split6Lbl
            // 
            this.split6Lbl.Font = Dolphin50.Globals.font138Bold;
            this.split6Lbl.ForeColor = System.Drawing.Color.White;
            this.split6Lbl.Location = new System.Drawing.Point(0, 275);
            this.split6Lbl.Name = "split6Lbl";
            this.split6Lbl.Size = new System.Drawing.Size(70, 45);
            this.split6Lbl.TabIndex = 56;
            this.split6Lbl.Text = "6";
            this.split6Lbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // split5Lbl
            // 
            this.split5Lbl.Font = Dolphin50.Globals.font138Bold;
            this.split5Lbl.ForeColor = System.Drawing.Color.White;
            this.split5Lbl.Location = new System.Drawing.Point(0, 230);
            this.split5Lbl.Name = "split5Lbl";
            this.split5Lbl.Size = new System.Drawing.Size(70, 45);
            this.split5Lbl.TabIndex = 55;
            this.split5Lbl.Text = "5";
            this.split5Lbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // split10Lbl
            // 
            this.split10Lbl.Font = Dolphin50.Globals.font138Bold;
            this.split10Lbl.ForeColor = System.Drawing.Color.White;
            this.split10Lbl.Location = new System.Drawing.Point(0, 455);
            this.split10Lbl.Name = "split10Lbl";
            this.split10Lbl.Size = new System.Drawing.Size(70, 45);
            this.split10Lbl.TabIndex = 60;
            this.split10Lbl.Text = "10";
            this.split10Lbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // split9Lbl
            // 
            this.split9Lbl.Font = Dolphin50.Globals.font138Bold;
            this.split9Lbl.ForeColor = System.Drawing.Color.White;
            this.split9Lbl.Location = new System.Drawing.Point(0, 410);
            this.split9Lbl.Name = "split9Lbl";
            this.split9Lbl.Size = new System.Drawing.Size(70, 45);
            this.split9Lbl.TabIndex = 59;
            this.split9Lbl.Text = "9";
            this.split9Lbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TimeDetailWin
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.FromArgb(0, 0, 60);
            this.Controls.Add(this.split10Lbl);
            this.Controls.Add(this.split9Lbl);
            this.Controls.Add(this.split8Lbl);
            this.Controls.Add(this.split7Lbl);
            this.Controls.Add(this.split6Lbl);
            this.Controls.Add(this.split5Lbl);
            this.Controls.Add(this.split4Lbl);
            this.Controls.Add(this.split3Lbl);
            this.Controls.Add(this.split2Lbl);
            this.Controls.Add(this.split1Lbl);
            this.Controls.Add(this.t10FLbl);
            this.Controls.Add(this.t9FLbl);
            this.Controls.Add(this.t8FLbl);
            this.Controls.Add(this.t7FLbl);
            this.Controls.Add(this.t6FLbl);
            this.Controls.Add(this.t5FLbl);
            this.Controls.Add(this.t4FLbl);
            this.Controls.Add(this.t3FLbl);
            this.Controls.Add(this.t2FLbl);
            this.Controls.Add(this.t1FLbl);
            this.Controls.Add(this.t10CLbl);
            this.Controls.Add(this.t9CLbl);
            this.Controls.Add(this.t8CLbl);
            this.Controls.Add(this.t7CLbl);
            this.Controls.Add(this.t6CLbl);
            this.Controls.Add(this.t5CLbl);
            this.Controls.Add(this.t4CLbl);
            this.Controls.Add(this.t3CLbl);
            this.Controls.Add(this.t2CLbl);
            this.Controls.Add(this.t1CLbl);
            this.Controls.Add(this.t10BLbl);
            this.Controls.Add(this.t9BLbl);
            this.Controls.Add(this.t8BLbl);
            this.Controls.Add(this.t7BLbl);
            this.Controls.Add(this.t6BLbl);
            this.Controls.Add(this.t5BLbl);
            this.Controls.Add(this.t4BLbl);
            this.Controls.Add(this.t3BLbl);
            this.Controls.Add(this.t2BLbl);
            this.Controls.Add(this.t1BLbl);
            this.Controls.Add(this.t10ALbl);
            this.Controls.Add(this.t9ALbl);
            this.Controls.Add(this.t8ALbl);
            this.Controls.Add(this.t7ALbl);
            this.Controls.Add(this.t6ALbl);
            this.Controls.Add(this.t5ALbl);
            this.Controls.Add(this.t4ALbl);
            this.Controls.Add(this.t3ALbl);
            this.Controls.Add(this.t2ALbl);
            this.Controls.Add(this.t1ALbl);
            this.Controls.Add(this.raceInfoPanel);
            this.Controls.Add(this.headerPanel);
            this.DoubleBuffered = true;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "TimeDetailWin";
            this.Size = new System.Drawing.Size(900, 500);
            this.headerPanel.ResumeLayout(false);
            this.raceInfoPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
