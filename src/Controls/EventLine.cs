/*
 * Shows one row of an event list and lets the user edit it in place: order number, event number,
 * name, round letter, heat count and split count. Each setter looks up the EventsTable row whose
 * eventIndex column equals this line's eventIndex, writes the column, then updates its label and
 * public field; if no row matches, nothing changes. setEventOrderNumber must therefore run first,
 * since it sets the lookup key, and it changes only the label, not the table. Click handlers
 * prompt for a value or cycle it, then raise eventUpdated with the index.
 */
using Dolphin50.Dialogs;
using Dolphin50.Models;
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Dolphin50.Controls
{
    public class EventLine : UserControl
    {
        /// <summary>
        /// Key used by every setter to find this line's row in EventsTable; only
        /// setEventOrderNumber assigns it.
        /// </summary>
        public int eventIndex;

        public string eventNumber;

        public string eventName;

        public Round round;

        public int numberOfSplits;

        public int numberOfHeats;

        private IContainer components = null;

        public event EventUpdated eventUpdated;

        public EventLine()
        {
            InitializeComponent();
            // Double buffering makes the control paint through an off-screen buffer.
            DoubleBuffered = true;
        }

        public void setEventOrderNumber(int eventOrderNum)
        {
            eventIndex = eventOrderNum;
            eventOrderLbl.Text = eventIndex+"";
           
        }
        public void setEventNumber(string eventNum)
        {
            // The match is on the int eventIndex column; if several rows share the index, only the
            // first is updated.
            DataRow dataRow = Data.dataSet.Tables["EventsTable"].AsEnumerable().FirstOrDefault(x => x.Field<int>("eventIndex") == eventIndex);
            if (dataRow != null)
            {
                eventNumber = eventNum;
                dataRow["eventNumber"] = eventNum;
                eventNumberLbl.Text = eventNum;
            }
        }

        public void setEventName(string name)
        {
            DataRow dataRow = Data.dataSet.Tables["EventsTable"].AsEnumerable().FirstOrDefault(x => x.Field<int>("eventIndex") == eventIndex);
            if (dataRow != null)
            {
                eventName = name;
                dataRow["eventName"] = name;
                eventNameLbl.Text = name;
            }
        }

        public void setRound(Round newRound)
        {
            DataRow dataRow = Data.dataSet.Tables["EventsTable"].AsEnumerable().FirstOrDefault(x => x.Field<int>("eventIndex") == eventIndex);
            if (dataRow != null)
            {
                // The row and the field take the new value even for a Round value outside the
                // three cases below, but in that case the label keeps its old text.
                dataRow["round"] = newRound;
                switch (newRound)
                {
                    case Round.All:
                        roundLbl.Text = "A";
                        break;
                    case Round.Prelim:
                        roundLbl.Text = "P";
                        break;
                    case Round.Final:
                        roundLbl.Text = "F";
                        break;
                }
                round = newRound;
            }
        }

        public void setNumberOfHeats(int heats)
        {
            DataRow dataRow = Data.dataSet.Tables["EventsTable"].AsEnumerable().FirstOrDefault(x => x.Field<int>("eventIndex") == eventIndex);
            if (dataRow != null)
            {
                dataRow["eventNumberOfHeats"] = heats;
                heatsLbl.Text = heats+"";
                numberOfHeats = heats;
            }
        }

        public void setNumberOfSplits(int splits)
        {
            DataRow dataRow = Data.dataSet.Tables["EventsTable"].AsEnumerable().FirstOrDefault(x => x.Field<int>("eventIndex") == eventIndex);
            if (dataRow != null)
            {
                dataRow["eventNumberOfSplits"] = splits;
                splitsLbl.Text = splits+"";
                numberOfSplits = splits;
            }
        }

        private void eventNameLbl_Click(object sender, EventArgs e)
        {

            EditEventNameDlg editEventNameDlg = new EditEventNameDlg();
            editEventNameDlg.ShowDialog();
            if (editEventNameDlg.DialogResult == DialogResult.OK)
            {
                // A name longer than 25 characters is dropped without a message, yet eventUpdated
                // is still raised after OK.
                if (editEventNameDlg.eventNameString.Length <= 25)
                {
                    setEventName(editEventNameDlg.eventNameString);
                }
                // eventUpdated is invoked without a null check, so a handler must be subscribed
                // before the user can click.
                eventUpdated(eventIndex);
            }
            editEventNameDlg.Dispose();
        }

        private void roundLbl_Click(object sender, EventArgs e)
        {
            // Each click moves the round one step through All, Prelim, Final and back to All.
            switch (round)
            {
                case Round.All:
                    setRound(Round.Prelim);
                    break;
                case Round.Prelim:
                    setRound(Round.Final);
                    break;
                case Round.Final:
                    setRound(Round.All);
                    break;
            }
            eventUpdated(eventIndex);
        }

        private void roundLbl_DoubleClick(object sender, EventArgs e)
        {
        }

        private void heatsLbl_Click(object sender, EventArgs e)
        {
            // The args are cast to MouseEventArgs. The left button adds one and any other button
            // subtracts one, wrapping within 0 to 99: a left click at 99 gives 0 and a right click
            // at 0 gives 99.
            if ((e as MouseEventArgs).Button == MouseButtons.Left)
            {
                if (numberOfHeats < 99)
                {
                    setNumberOfHeats(numberOfHeats + 1);
                }
                else
                {
                    setNumberOfHeats(0);
                }
            }
            else if (numberOfHeats > 0)
            {
                setNumberOfHeats(numberOfHeats - 1);
            }
            else
            {
                setNumberOfHeats(99);
            }
            eventUpdated(eventIndex);
        }

        private void heatsLbl_DoubleClick(object sender, EventArgs e)
        {
        }

        private void splitsLbl_Click(object sender, EventArgs e)
        {
            // Splits wrap within 1 to 10: a left click at 10 gives 1 and a right click at 1 gives
            // 10. If numberOfSplits was never set it is 0, so a left click gives 1 and a right
            // click gives 10.
            if ((e as MouseEventArgs).Button == MouseButtons.Left)
            {
                if (numberOfSplits < 10)
                {
                    setNumberOfSplits(numberOfSplits + 1);
                }
                else
                {
                    setNumberOfSplits(1);
                }
            }
            else if (numberOfSplits > 1)
            {
                setNumberOfSplits(numberOfSplits - 1);
            }
            else
            {
                setNumberOfSplits(10);
            }
            eventUpdated(eventIndex);
        }

        private void splitsLbl_DoubleClick(object sender, EventArgs e)
        {
        }

        private void eventNumberLbl_Click(object sender, EventArgs e)
        {
            EditEventNameDlg editEventNameDlg = new EditEventNameDlg();
            editEventNameDlg.ShowDialog();
            if (editEventNameDlg.DialogResult == DialogResult.OK)
            {
                // The event number uses the same dialog as the name but is capped at 6 characters;
                // longer input is dropped, though eventUpdated is still raised.
                if (editEventNameDlg.eventNameString.Length <= 6)
                {
                    setEventNumber(editEventNameDlg.eventNameString);
                }
                eventUpdated(eventIndex);
            }
            editEventNameDlg.Dispose();
        }

        private void eventNameLbl_DoubleClick(object sender, EventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays the labels left to right at x = 0, 86, 192, 592, 682 and 772 in an 850x45 row, all
        /// in the same bold font.
        /// </summary>
        private void InitializeComponent()
        {
            eventOrderLbl = new Label();
            eventNameLbl = new Label();
            eventNumberLbl = new Label();
            roundLbl = new Label();
            heatsLbl = new Label();
            splitsLbl = new Label();
            SuspendLayout();
            eventOrderLbl.Font = Globals.font138Bold;
            eventOrderLbl.ForeColor = System.Drawing.Color.White;
            eventOrderLbl.Location = new System.Drawing.Point(0, 0);
            eventOrderLbl.Name = "eventOrderLbl";
            eventOrderLbl.Size = new System.Drawing.Size(86, 45);
            eventOrderLbl.TabIndex = 0;
            eventOrderLbl.Text = "1";
            eventOrderLbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            eventNameLbl.BackColor = System.Drawing.Color.Transparent;
            eventNameLbl.Font = Globals.font138Bold;
            eventNameLbl.ForeColor = System.Drawing.Color.White;
            eventNameLbl.Location = new System.Drawing.Point(192, 0);
            eventNameLbl.Name = "eventNameLbl";
            eventNameLbl.Size = new System.Drawing.Size(390, 45);
            eventNameLbl.TabIndex = 1;
            eventNameLbl.Text = "Name";
            eventNameLbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            eventNameLbl.Click += new System.EventHandler(eventNameLbl_Click);
            eventNameLbl.DoubleClick += new System.EventHandler(eventNameLbl_DoubleClick);
            eventNumberLbl.BackColor = System.Drawing.Color.Transparent;
            eventNumberLbl.Font = Globals.font138Bold;
            eventNumberLbl.ForeColor = System.Drawing.Color.White;
            eventNumberLbl.Location = new System.Drawing.Point(86, 0);
            eventNumberLbl.Name = "eventNumberLbl";
            eventNumberLbl.Size = new System.Drawing.Size(106, 45);
            eventNumberLbl.TabIndex = 1;
            eventNumberLbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            eventNumberLbl.Click += new System.EventHandler(eventNumberLbl_Click);
            roundLbl.BackColor = System.Drawing.Color.Transparent;
            roundLbl.Font = Globals.font138Bold;
            roundLbl.ForeColor = System.Drawing.Color.White;
            roundLbl.Location = new System.Drawing.Point(592, 0);
            roundLbl.Name = "roundLbl";
            roundLbl.Size = new System.Drawing.Size(45, 45);
            roundLbl.TabIndex = 1;
            roundLbl.Text = "Name";
            roundLbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            roundLbl.Click += new System.EventHandler(roundLbl_Click);
            roundLbl.DoubleClick += new System.EventHandler(roundLbl_DoubleClick);
            heatsLbl.BackColor = System.Drawing.Color.Transparent;
            heatsLbl.Font = Globals.font138Bold;
            heatsLbl.ForeColor = System.Drawing.Color.White;
            heatsLbl.Location = new System.Drawing.Point(682, 0);
            heatsLbl.Name = "heatsLbl";
            heatsLbl.Size = new System.Drawing.Size(45, 45);
            heatsLbl.TabIndex = 1;
            heatsLbl.Text = "Heats";
            heatsLbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            heatsLbl.Click += new System.EventHandler(heatsLbl_Click);
            heatsLbl.DoubleClick += new System.EventHandler(heatsLbl_DoubleClick);
            splitsLbl.BackColor = System.Drawing.Color.Transparent;
            splitsLbl.Font = Globals.font138Bold;
            splitsLbl.ForeColor = System.Drawing.Color.White;
            splitsLbl.Location = new System.Drawing.Point(772, 0);
            splitsLbl.Name = "splitsLbl";
            splitsLbl.Size = new System.Drawing.Size(45, 45);
            splitsLbl.TabIndex = 1;
            splitsLbl.Text = "Splits";
            splitsLbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            splitsLbl.Click += new System.EventHandler(splitsLbl_Click);
            splitsLbl.DoubleClick += new System.EventHandler(splitsLbl_DoubleClick);
            AutoScaleMode = AutoScaleMode.None;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            BackColor = System.Drawing.Color.RoyalBlue;
            Controls.Add(roundLbl);
            Controls.Add(heatsLbl);
            Controls.Add(splitsLbl);
            Controls.Add(eventNameLbl);
            Controls.Add(eventNumberLbl);
            Controls.Add(eventOrderLbl);
            Name = "EventLine";
            Size = new System.Drawing.Size(850, 45);
            ResumeLayout(false);
        }

        private Label eventOrderLbl;
        private Label eventNameLbl;
        private Label eventNumberLbl;
        private Label roundLbl;
        private Label heatsLbl;
        private Label splitsLbl;
    }
}
