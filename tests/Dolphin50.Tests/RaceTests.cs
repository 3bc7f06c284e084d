/*
 * Runs races end to end through the shared app and checks the stored data and the windows that
 * show it. The header's buttons choose the event and heat, frames from the fake base run and reset
 * a race, and the tests read the stored LaneEntriesTable rows. They then check the race data, time
 * detail, log and events windows. RunRace is the common path. It moves to the heat with GoTo,
 * sends a Run frame and one split per timer, and waits for the live lanes to take the times. Then
 * it sends Reset and waits until the heat's ten lane rows are stored. Tests that change an event
 * row or the current event restore them in finally, because all tests in the App collection share
 * one data set.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Dolphin50.Controls;
using Dolphin50.Dialogs;
using DolphinInterface;
using Xunit;

namespace Dolphin50.Tests
{
    [Collection("App")]
    public class RaceTests
    {
        private readonly App app;
        private readonly LiveWin liveWin;
        private readonly RaceDataWin raceDataWin;

        public RaceTests(App app)
        {
            this.app = app;
            liveWin = app.Find<LiveWin>("liveWin");
            raceDataWin = app.Find<RaceDataWin>("raceDataWin");
        }

        /// <summary>Chooses the current event and heat with the header's buttons.</summary>
        private void GoTo(int eventIndex, int heat)
        {
            // Steps with the next or previous button, one click at a time, until
            // Globals.currentEventIndex matches, then does the same for the heat.
            while (app.Ui(() => Globals.currentEventIndex) != eventIndex)
                app.Click(app.Find<DirectionButton>(app.Ui(() => Globals.currentEventIndex) < eventIndex ? "nextEventBtn" : "prevEventBtn"));
            while (app.Ui(() => Globals.currentHeat) != heat)
                app.Click(app.Find<DirectionButton>(app.Ui(() => Globals.currentHeat) < heat ? "nextHeatBtn" : "prevHeatBtn"));
        }

        private int StoredLanes(int eventIndex, int heat)
        {
            // A stored heat has 10 rows, one per lane, whether or not the lane has a time, so 10
            // means the heat has been stored.
            return app.Ui(() => Data.dataSet.Tables["LaneEntriesTable"].AsEnumerable()
                .Count(x => x.Field<int>("eventIndex") == eventIndex && x.Field<int>("heatNumber") == heat));
        }

        /// <summary>A race as the base runs it: start, each timer's one split, then reset.</summary>
        private void RunRace(int eventIndex, int heat, params int[][] laneTimerTime)
        {
            GoTo(eventIndex, heat);
            app.Base.Send(Frames.Base(MessageState.Run));
            foreach (int[] swim in laneTimerTime)
            {
                app.Base.Send(Frames.Timer(swim[0], swim[1], MessageState.Run, 0, 0));
                // Each triple is lane, timer and time in hundredths: the timer is started, then
                // stopped with split 1.
                app.Base.Send(Frames.Timer(swim[0], swim[1], MessageState.Stop, 1, swim[2]));
            }
            // All lanes must show a final time before the Reset frame is sent, so the stored race
            // includes every time.
            app.WaitFor(() => laneTimerTime.All(s => liveWin.displayedLines[s[0] - 1].finalTime > 0), "the lanes' times");
            app.Base.Send(Frames.Base(MessageState.Reset));
            // Storing counts as done once the system state is Reset and the heat has its 10 rows;
            // a race with no times reaches this too.
            app.WaitFor(() => Globals.systemState == MessageState.Reset && StoredLanes(eventIndex, heat) == 10, "the race to be stored");
        }

        private RaceDataLine Line(int lane)
        {
            return app.Ui(() => raceDataWin.Controls.OfType<RaceDataLine>().First(l => l.laneNumber == lane));
        }

        [Fact]
        public void AResetAfterARunStoresTheRaceAndRaceDataShowsItWithPlaces()
        {
            // Lanes 1 and 3 tie at 31.00 behind lane 2's 30.50, so both are 2nd. Lane 4 has no
            // time, shows 00.00 and gets no place.
            RunRace(2, 2, new[] { 1, 1, 3100 }, new[] { 2, 1, 3050 }, new[] { 3, 1, 3100 });
            Assert.Equal(new[] { 2, 2 }, app.Ui(() => new[] { Globals.displayEventIndex, Globals.displayHeat }));
            Assert.Equal("Event: (2)", app.Text(raceDataWin, "raceInfoPanel", "eventLbl"));
            Assert.Equal("Heat: 2", app.Text(raceDataWin, "raceInfoPanel", "heatLbl"));
            Assert.Equal(new[] { "31.00", "30.50", "31.00", "00.00" }, new[] { 1, 2, 3, 4 }.Select(l => app.Text(Line(l), "timeLbl")));
            Assert.Equal(new[] { "2nd", "1st", "2nd", "" }, new[] { 1, 2, 3, 4 }.Select(l => app.Text(Line(l), "placeLbl")));
            Assert.Equal("", app.Text(app.Ui(() => liveWin.displayedLines[0]), "timeLbl"));   // the lanes are ready again

            // A race with no times is stored but turns no page.
            RunRace(3, 1);
            // Race data still shows event 2, heat 2, because the race with no times did not move
            // the display.
            Assert.Equal(new[] { 2, 2 }, app.Ui(() => new[] { Globals.displayEventIndex, Globals.displayHeat }));

            // A heat raced again replaces its rows, also when they were accepted, as loaded rows are.
            app.Ui(() => Data.dataSet.AcceptChanges());
            RunRace(2, 2, new[] { 4, 1, 2990 });
            // Lane 1's 31.00 from the first run is gone and only lane 4 has a time, so lane 4 is
            // 1st.
            Assert.Equal(new[] { "00.00", "29.90" }, new[] { 1, 4 }.Select(l => app.Text(Line(l), "timeLbl")));
            Assert.Equal("1st", app.Text(Line(4), "placeLbl"));
        }

        [Fact]
        public void TheCurrentEventAndHeatAndTheEventsSplitsGoToTheBase()
        {
            app.Base.Send(Frames.Base(MessageState.Config, channel: 5));
            app.WaitFor(() => Globals.BaseChannel == 5, "the base's channel");
            GoTo(4, 1);
            DataRow eventRow = app.Ui(() => Data.dataSet.Tables["EventsTable"].AsEnumerable().First(x => x.Field<int>("eventIndex") == 5));
            // Event 5's splits are set to 3 before the app moves to it from event 4.
            app.Ui(() => eventRow["eventNumberOfSplits"] = 3);
            try
            {
                // Drain discards frames the base has already received, so the next Receive reads
                // the frame sent for the event change.
                app.Base.Drain();
                app.Click(app.Find<DirectionButton>("nextEventBtn"));
                // The frame carries 3 in its fourth byte, the splits just set, and ends with the
                // same 7-bit sum of the first four bytes.
                Assert.Equal(new byte[] { 128, 0, 0x15, 3, (128 + 0x15 + 3) & 0x7F }, app.Base.Receive(5));
                Assert.Equal(3, app.Ui(() => Globals.currentNumberOfSplits));
                app.Click(app.Find<DirectionButton>("nextHeatBtn"));
                app.Click(app.Find<DirectionButton>("nextHeatBtn"));
                Assert.Equal("Event: (5)", app.Text(app.Form, "headerPanel", "eventLbl"));
                Assert.Equal("Heat: 3", app.Text(app.Form, "headerPanel", "heatLbl"));
                app.Base.Drain();

                // The next event and heat replies of the rotation carry them.
                var replies = Enumerable.Range(0, 6).Select(i => { app.Base.Send(Frames.Base(MessageState.Config, channel: 5)); return app.Base.Receive(5); }).ToList();
                // Six Config frames, each answered by one 5-byte reply, are enough for the
                // rotation to bring round one reply with 5, the event index, and one with 3, the
                // heat.
                Assert.Contains(replies, r => r[2] == 0x10 && r[3] == 5);
                Assert.Contains(replies, r => r[2] == 0x20 && r[3] == 3);
            }
            finally
            {
                // The finally block restores event 5's splits and goes back to event 1, heat 1,
                // for later tests.
                app.Ui(() => eventRow["eventNumberOfSplits"] = 1);
                GoTo(1, 1);
            }
        }

        [Fact]
        public void TimeDetailShowsTheSplitsAndAnEditedFinalTimeIsStoredAndReranked()
        {
            // Lane 1's timers at 31.00 and 31.04 give a final time of 31.02, and lane 2's 30.00
            // puts lane 1 in 2nd.
            RunRace(5, 2, new[] { 1, 1, 3100 }, new[] { 1, 2, 3104 }, new[] { 2, 1, 3000 });
            app.Click(app.Find<ActionButton>("raceDataBtn"));
            Assert.Equal("2nd", app.Text(Line(1), "placeLbl"));
            app.Click(app.Ui(() => Line(1).Controls["timeLbl"]));
            TimeDetailWin detail = app.Ui(() => raceDataWin.Controls.OfType<TimeDetailWin>().Single());
            Assert.Equal("Lane: 1", app.Text(detail, "raceInfoPanel", "laneLbl"));
            Assert.Equal(new[] { "31.00", "31.04", "00.00", "31.02" }, new[] { "t1ALbl", "t1BLbl", "t1CLbl", "t1FLbl" }.Select(n => app.Text(detail, n)));

            Action<Keys[]> typeInEditor = keys =>
            {
                bool clickDone = false;
                // ClickNow on the final time opens the editor and returns only after it closes, so
                // the click is queued with BeginInvoke. clickDone marks its return, so the wait
                // below shows the editor has closed.
                app.Form.BeginInvoke(new Action(() => { App.ClickNow(detail.Controls["t1FLbl"]); clickDone = true; }));
                app.WaitFor(() => Application.OpenForms.OfType<EditTimeDlg>().Any(), "the time editor");
                app.Ui(() =>
                {
                    EditTimeDlg editor = Application.OpenForms.OfType<EditTimeDlg>().First();
                    // Each key is raised through the editor's OnKeyUp, inside one UI call, in the
                    // order given.
                    foreach (Keys key in keys)
                        App.Raise(editor, "OnKeyUp", new KeyEventArgs(key));
                });
                app.WaitFor(() => clickDone, "the time editor to close");
            };
            typeInEditor(new[] { Keys.D1, Keys.Escape });                         // cancelled: nothing changes
            Assert.Equal("31.02", app.Text(detail, "t1FLbl"));
            // The typed time is written to the row's LaneTime as 2950. Lane 1 now beats lane 2's
            // 30.00, and race data ranks them again.
            typeInEditor(new[] { Keys.D5, Keys.Space, Keys.D2, Keys.D9, Keys.D5, Keys.D0, Keys.D7, Keys.Back, Keys.Return });
            Assert.Equal("29.50", app.Text(detail, "t1FLbl"));
            Assert.Equal(2950, app.Ui(() => Data.dataSet.Tables["LaneEntriesTable"].AsEnumerable()
                .First(x => x.Field<Guid>("laneEntryID") == Line(1).entryID).Field<LaneTime>("TimeColumn").finalTime));
            Assert.Equal("29.50", app.Text(Line(1), "timeLbl"));
            Assert.Equal("1st", app.Text(Line(1), "placeLbl"));
            Assert.Equal("2nd", app.Text(Line(2), "placeLbl"));

            // The back label closes the detail view, which disposes it and removes it from the
            // race data window.
            app.Click(app.Ui(() => detail.Controls["raceInfoPanel"].Controls["backLbl"]));
            Assert.True(app.Ui(() => detail.IsDisposed && !raceDataWin.Controls.OfType<TimeDetailWin>().Any()));
        }

        [Fact]
        public void LogRaceAddsTheHeatsTextAndTheLogPages()
        {
            // Lane 2's 29.00 beats lane 1's 30.00, but the DQ takes its place away, so the logged
            // heat has lane 1 1st and lane 2 marked DQ.
            RunRace(6, 1, new[] { 1, 1, 3000 }, new[] { 2, 1, 2900 });
            app.Click(app.Ui(() => Line(2).Controls["dqPnl"]));
            app.Click(app.Find<ActionButton>(raceDataWin, "logAB"));
            RunRace(6, 2, new[] { 3, 1, 3300 });
            app.Click(app.Find<ActionButton>(raceDataWin, "logAB"));

            ViewLogWin log = app.Find<ViewLogWin>("viewLogWin");
            string second = app.Ui(() => log.getText());
            // The log shows the newest race first; each page starts with the event and heat, and
            // lines end with CRLF.
            Assert.Equal("Event: (6)    Heat: 2\r\n", second.Substring(0, second.IndexOf('\n') + 1));
            Assert.Contains("3     1st   33.00\r\n", second);
            // Lane 1 had no time in heat 2, so it is logged with 00.00 and no place.
            Assert.Contains("1           00.00\r\n", second);
            app.Click(app.Find<ActionButton>(log, "previousAB"));
            string first = app.Ui(() => log.getText());
            Assert.StartsWith("Event: (6)    Heat: 1\r\n", first);
            Assert.Contains("1     1st   30.00\r\n", first);
            Assert.Contains("2           29.00        DQ\r\n", first);
            app.Click(app.Find<ActionButton>(log, "nextAB"));
            Assert.Equal(second, app.Ui(() => log.getText()));

            // Current goes back to the newest race, and paging goes on from there.
            app.Click(app.Find<ActionButton>(log, "previousAB"));
            // Current goes back to the newest race from an older page, and Previous then leads to
            // heat 1 again.
            app.Click(app.Find<ActionButton>(log, "currentAB"));
            Assert.Equal(second, app.Ui(() => log.getText()));
            app.Click(app.Find<ActionButton>(log, "previousAB"));
            Assert.Equal(first, app.Ui(() => log.getText()));
        }

        [Fact]
        public void TheEventsListScrollsWithin1To999AndAnEditWritesTheRow()
        {
            EventsWin eventsWin = app.Find<EventsWin>("eventsWin");
            VertScrollbar scrollbar = app.Find<VertScrollbar>(eventsWin, "vertScrollbar");
            Func<int> first = () => app.Ui(() => eventsWin.Controls.OfType<EventLine>().OrderBy(l => l.Top).First().eventIndex);
            Action<string> scroll = button => app.Click(app.Ui(() => scrollbar.Controls[button]));
            app.Click(app.Find<ActionButton>("eventsBtn"));

            // Ten lines make a page, so Page Down moves the first line from 1 to 11, and Bottom
            // stops at 990 so that the last line is 999.
            scroll("pageDownBtn");
            Assert.Equal(11, first());
            scroll("bottomBtn");
            Assert.Equal(990, first());
            Assert.Equal("999", app.Text(app.Ui(() => eventsWin.Controls.OfType<EventLine>().OrderBy(l => l.Top).Last()), "eventOrderLbl"));
            // At the end of the list, Down and Page Down leave the first line at 990, while Up
            // moves it back one line to 989.
            scroll("downBtn");
            scroll("pageDownBtn");
            Assert.Equal(990, first());
            scroll("upBtn");
            Assert.Equal(989, first());
            // At the top, Page Up and Up leave the first line at 1; Down then moves it to 2.
            scroll("topBtn");
            scroll("pageUpBtn");
            scroll("upBtn");
            Assert.Equal(1, first());
            scroll("downBtn");
            Assert.Equal(2, first());

            GoTo(2, 1);
            EventLine line = app.Ui(() => eventsWin.Controls.OfType<EventLine>().First(l => l.eventIndex == 2));
            DataRow eventRow = app.Ui(() => Data.dataSet.Tables["EventsTable"].AsEnumerable().First(x => x.Field<int>("eventIndex") == 2));
            try
            {
                // A left click on the heats adds one and a right click takes one away: 1 goes to 2
                // and back to 1.
                app.Click(app.Ui(() => line.Controls["heatsLbl"]));
                Assert.Equal(2, app.Ui(() => eventRow.Field<int>("eventNumberOfHeats")));
                app.Click(app.Ui(() => line.Controls["heatsLbl"]), MouseButtons.Right);
                Assert.Equal(1, app.Ui(() => eventRow.Field<int>("eventNumberOfHeats")));
                // Event 2 is the current event after GoTo, so its new splits count also reaches
                // Globals.currentNumberOfSplits.
                app.Click(app.Ui(() => line.Controls["splitsLbl"]));
                Assert.Equal(2, app.Ui(() => eventRow.Field<int>("eventNumberOfSplits")));
                Assert.Equal(2, app.Ui(() => Globals.currentNumberOfSplits));       // the current event
                app.Click(app.Ui(() => line.Controls["roundLbl"]));
                Assert.Equal(Models.Round.Prelim, app.Ui(() => eventRow.Field<Models.Round>("round")));

                // The number editor is opened through BeginInvoke because ClickNow does not return
                // while the editor is open; a later UI call fills it in and clicks OK.
                app.Form.BeginInvoke(new Action(() => App.ClickNow(line.Controls["eventNumberLbl"])));
                app.WaitFor(() => Application.OpenForms.OfType<EditEventNameDlg>().Any(), "the number editor");
                app.Ui(() =>
                {
                    EditEventNameDlg editor = Application.OpenForms.OfType<EditEventNameDlg>().First();
                    editor.Controls["nameTB"].Text = "12A";
                    App.ClickNow(editor.Controls["okBtn"]);
                });
                app.WaitFor(() => eventRow.Field<string>("eventNumber") == "12A", "the number to be written");
                // Once the event has a number, the header shows that number instead of the
                // bracketed index.
                Assert.Equal("Event: 12A", app.Text(app.Form, "headerPanel", "eventLbl"));
            }
            finally
            {
                app.Ui(() =>
                {
                    // Restores the row's number, splits and round, and shows the list from event 1
                    // again, so later tests see the events as they were.
                    eventRow["eventNumber"] = "";
                    eventRow["eventNumberOfSplits"] = 1;
                    eventRow["round"] = Models.Round.All;
                    eventsWin.showEvents(1);
                });
                GoTo(1, 1);
            }
        }
    }
}
