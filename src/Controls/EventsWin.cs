/*
 * Shows ten consecutive events of the EventsTable at once and lets them be edited in place. The
 * ten EventLine controls are built once in the constructor and then reused: showEvents only
 * refills them from the table rows. Each of the scrollbar's six buttons calls showEvents with a
 * new first index, and showEvents clamps that index. When a line changes its row, its eventUpdated
 * is passed on outward with the event index. Layout uses fixed pixel positions under a 50-pixel
 * header of column labels.
 */
using Dolphin50.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Dolphin50.Controls
{
    /// <summary>
    /// The events list: ten consecutive events of the EventsTable, edited in place on their lines,
    /// with a scrollbar that moves the first event shown within 1 to 999.
    /// </summary>
    public class EventsWin : UserControl
    {
        /// <summary>
        /// This count sets how many lines are built, the page-up and page-down step, and the clamp
        /// in showEvents.
        /// </summary>
        private const int LINES_SHOWN = 10;
        private const int LAST_EVENT = 999;

        private List<EventLine> displayedLines = new List<EventLine>();
        /// <summary>
        /// The one-based event index of the top line, kept between 1 and 990 by showEvents.
        /// </summary>
        private int firstEventIndex = 1;

        /// <summary>
        /// Raised with the event's index after a line has changed its row.
        /// </summary>
        public event EventUpdated eventUpdated;

        public EventsWin()
        {
            InitializeComponent();
            DoubleBuffered = true;

            for (int nCount = 1; nCount <= LINES_SHOWN; nCount++)
            {
                EventLine eventLine = new EventLine();
                eventLine.Location = new Point(0, 5 + nCount * 45);
                // Lines alternate in shade, with the even-numbered lines darker.
                if (nCount % 2 == 0)
                {
                    eventLine.BackColor = Color.FromArgb(0, 0, 40);
                }
                else
                {
                    eventLine.BackColor = Color.FromArgb(0, 0, 60);
                }
                eventLine.eventUpdated += new EventUpdated(eventLine_eventUpdated);
                displayedLines.Add(eventLine);
                this.Controls.Add(eventLine);
            }

            vertScrollbar.topBtnClicked += () => showEvents(1);
            // Paging up near the top asks for an index below 1; showEvents clamps it back to 1.
            vertScrollbar.pageUpBtnClicked += () => showEvents(firstEventIndex - LINES_SHOWN);
            vertScrollbar.upBtnClicked += () => showEvents(firstEventIndex - 1);
            vertScrollbar.downBtnClicked += () => showEvents(firstEventIndex + 1);
            vertScrollbar.pageDownBtnClicked += () => showEvents(firstEventIndex + LINES_SHOWN);
            // This asks for 999, and the clamp moves it back to 990, so the last line shows event
            // 999.
            vertScrollbar.bottomBtnClicked += () => showEvents(LAST_EVENT);

            showEvents(1);
        }

        /// <summary>
        /// Shows the events from firstEvent on, kept so that all ten lie within 1 to 999.
        /// </summary>
        public void showEvents(int firstEvent)
        {
            // For example, 999 gives Min(999, 990) = 990, and -5 gives Max(1, -5) = 1, so the ten
            // lines never run past 1 to 999.
            firstEventIndex = Math.Max(1, Math.Min(firstEvent, LAST_EVENT - LINES_SHOWN + 1));
            for (int ix = 0; ix < LINES_SHOWN; ix++)
            {
                EventLine line = displayedLines[ix];
                // This needs a row for each shown index, and GlobalDataSet adds one for each of 1
                // to 999; First throws if no row matches. The table is scanned again for every
                // line.
                DataRow eventRow = Data.dataSet.Tables["EventsTable"].AsEnumerable().First(x => x.Field<int>("eventIndex") == firstEventIndex + ix);
                // The order number goes first: the other setters find their row through it.
                line.setEventOrderNumber(firstEventIndex + ix);
                line.setEventNumber(eventRow.Field<string>("eventNumber"));
                line.setEventName(eventRow.Field<string>("eventName"));
                line.setRound(eventRow.Field<Round>("round"));
                line.setNumberOfHeats(eventRow.Field<int>("eventNumberOfHeats"));
                line.setNumberOfSplits(eventRow.Field<int>("eventNumberOfSplits"));
            }
        }

        /// <summary>
        /// If nothing has subscribed, the event is dropped without error.
        /// </summary>
        private void eventLine_eventUpdated(int eventIndex)
        {
            if (eventUpdated != null)
                eventUpdated(eventIndex);
        }

        private Panel headerPanel;
        private VertScrollbar vertScrollbar;

        private void InitializeComponent()
        {
            this.headerPanel = new Panel();
            this.vertScrollbar = new VertScrollbar();
            this.SuspendLayout();
            // 
            // headerPanel: a label over each EventLine column
            // 
            this.headerPanel.BackColor = Color.SpringGreen;
            this.headerPanel.Location = new Point(0, 0);
            this.headerPanel.Name = "headerPanel";
            this.headerPanel.Size = new Size(900, 50);
            this.headerPanel.Controls.Add(headerLabel("Order", 0, 86));
            this.headerPanel.Controls.Add(headerLabel("Number", 86, 106));
            this.headerPanel.Controls.Add(headerLabel("Name", 192, 390));
            this.headerPanel.Controls.Add(headerLabel("Round", 572, 85));
            this.headerPanel.Controls.Add(headerLabel("Heats", 662, 85));
            this.headerPanel.Controls.Add(headerLabel("Splits", 752, 85));
            // 
            // vertScrollbar
            // 
            this.vertScrollbar.Location = new Point(850, 50);
            this.vertScrollbar.Name = "vertScrollbar";
            // 
            // EventsWin
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.FromArgb(0, 0, 60);
            this.Controls.Add(this.headerPanel);
            this.Controls.Add(this.vertScrollbar);
            this.Location = new Point(0, 130);
            this.Margin = new Padding(0);
            this.Name = "EventsWin";
            this.Size = new Size(900, 500);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// The label spans the given x range over the full 50-pixel height of the header, with its
        /// text centred.
        /// </summary>
        private static Label headerLabel(string text, int left, int width)
        {
            Label label = new Label();
            label.Font = Globals.font138Bold;
            label.ForeColor = Color.Black;
            label.Location = new Point(left, 0);
            label.Size = new Size(width, 50);
            label.Text = text;
            label.TextAlign = ContentAlignment.MiddleCenter;
            return label;
        }
    }
}
