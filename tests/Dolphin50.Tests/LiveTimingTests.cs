/*
 * Drives the live timing view with frames sent from the shared fake base and reads back what its
 * lanes, clock and signal controls show. Each test sends timer, starter or base frames with
 * app.Base.Send and waits with app.WaitFor until the UI has taken them in. It then reads labels
 * and fields through app.Ui and app.Text, which go through the UI thread. The constructor opens
 * the live view and clears its times, so each test starts from empty lanes. Globals that a test
 * changes are put back before it ends.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Dolphin50.Controls;
using DolphinInterface;
using Xunit;

namespace Dolphin50.Tests
{
    /// <summary>
    /// Every class in the "App" xUnit collection shares one App fixture, and tests in one
    /// collection do not run in parallel, so whatever a test leaves in the app is what the next
    /// test finds.
    /// </summary>
    [Collection("App")]
    public class LiveTimingTests
    {
        private readonly App app;
        private readonly LiveWin liveWin;

        public LiveTimingTests(App app)
        {
            this.app = app;
            liveWin = app.Find<LiveWin>("liveWin");
            app.Click(app.Find<ActionButton>("liveBtn"));
            // Clearing runs on the UI thread, like every read and write of the window's state
            // here, because the lane lines are WinForms controls owned by that thread.
            app.Ui(() => liveWin.clearTimes());
        }

        private LaneLine Lane(int lane)
        {
            // Lanes are numbered from 1 in these tests, so lane 1 is displayedLines[0] and lane 10
            // is displayedLines[9].
            return app.Ui(() => liveWin.displayedLines[lane - 1]);
        }

        /// <summary>
        /// One timer, one split: a Run frame starts it, then a Stop frame with split 1 carries the
        /// time in hundredths, so 3000 is shown as 30.00.
        /// </summary>
        private void Swim(int lane, int timer, int hundredths)
        {
            app.Base.Send(Frames.Timer(lane, timer, MessageState.Run, 0, 0));
            app.Base.Send(Frames.Timer(lane, timer, MessageState.Stop, 1, hundredths));
        }

        [Fact]
        public void TimerFramesGiveSplitsLaneTimesAndPlaces()
        {
            Swim(1, 1, 3000);
            Swim(2, 1, 3000);
            Swim(2, 2, 3003);
            Swim(3, 1, 2990);
            Swim(3, 2, 3010);
            Swim(3, 3, 3000);
            // Timer 2 on lane 4 starts but never stops, so the lane has no final time (finalTime
            // stays -1) even after its timer 1 stops at 28.00.
            app.Base.Send(Frames.Timer(4, 2, MessageState.Run, 0, 0));
            Swim(4, 1, 2800);
            // The wait covers lane 3, whose three timers set a time, and lane 4, whose running
            // timer keeps it at -1; the labels are read only after both hold.
            app.WaitFor(() => Lane(3).finalTime == 3000 && Lane(4).finalTime == -1, "the lanes' times");

            Assert.Equal("30.00", app.Text(Lane(1), "timerABox", "timeLbl"));
            Assert.Equal("30.03", app.Text(Lane(2), "timerBBox", "timeLbl"));
            Assert.Equal("30.00", app.Text(Lane(1), "timeLbl"));       // one timer
            // Lane 2's timers read 3000 and 3003, and their average 3001.5 is shown as 30.02. Lane
            // 3's 2990, 3010 and 3000 give 3000.
            Assert.Equal("30.02", app.Text(Lane(2), "timeLbl"));       // rounded average of two
            Assert.Equal("30.00", app.Text(Lane(3), "timeLbl"));       // middle of three
            Assert.Equal("", app.Text(Lane(4), "timeLbl"));            // a timer still runs
            // Lanes 1 and 3 both finish in 30.00 and share 1st, so lane 2 at 30.02 is 3rd, not
            // 2nd; lane 4 has no time and gets no place.
            Assert.Equal("1st", app.Text(Lane(1), "placeLbl"));        // tie
            Assert.Equal("1st", app.Text(Lane(3), "placeLbl"));
            Assert.Equal("3rd", app.Text(Lane(2), "placeLbl"));
            Assert.Equal("", app.Text(Lane(4), "placeLbl"));

            // DQ and Empty take a lane out of the places.
            app.Click(app.Ui(() => Lane(3).Controls["dqPnl"]));
            // With lane 3 disqualified, lane 1 stays 1st alone and lane 2 moves up to 2nd.
            Assert.Equal("", app.Text(Lane(3), "placeLbl"));
            Assert.Equal("2nd", app.Text(Lane(2), "placeLbl"));
            app.Click(app.Ui(() => Lane(1).Controls["emptyPnl"]));
            Assert.Equal("1st", app.Text(Lane(2), "placeLbl"));
            Assert.Equal("", app.Text(Lane(1), "placeLbl"));
            // A second click on the same DQ panel clears the DQ, so lane 3 ranks again, at 1st,
            // and lane 2 drops back to 2nd. Lane 1, still marked empty, gets no place.
            app.Click(app.Ui(() => Lane(3).Controls["dqPnl"]));
            Assert.Equal("1st", app.Text(Lane(3), "placeLbl"));
            Assert.Equal("2nd", app.Text(Lane(2), "placeLbl"));

            // A stopped timer that turns off leaves its lane with no time and no place.
            Swim(5, 1, 2950);
            // Lane 5's 29.50 beats every other time, so it takes 1st.
            app.WaitFor(() => Lane(5).finalTime == 2950, "lane 5's time");
            Assert.Equal("1st", app.Text(Lane(5), "placeLbl"));
            // The same stop frame sent again with off set removes the time: finalTime goes to 0
            // rather than -1, and both labels go blank.
            app.Base.Send(Frames.Timer(5, 1, MessageState.Stop, 1, 2950, off: true));
            app.WaitFor(() => Lane(5).finalTime == 0, "lane 5 to lose its time");
            Assert.Equal("", app.Text(Lane(5), "timeLbl"));
            Assert.Equal("", app.Text(Lane(5), "placeLbl"));
            // With lane 5 out and lane 1 still empty, lane 3's 30.00 is the best time again.
            Assert.Equal("1st", app.Text(Lane(3), "placeLbl"));
        }

        [Fact]
        public void ATimerSilentFor15TicksHides()
        {
            // A Reset frame from timer 2 is enough to show lane 6's timerBBox, the box that timer
            // 2 of lane 2 fed with its split above.
            app.Base.Send(Frames.Timer(6, 2, MessageState.Reset, 0, 0));
            TimerBox box = app.Ui(() => (TimerBox)Lane(6).Controls["timerBBox"]);
            app.WaitFor(() => box.Visible, "the timer to show");
            // Near the timeout the box turns red, and a signal turns it back.
            app.Ui(() => { for (int tick = 0; tick < 4; tick++) Lane(6).processTimeoutTimerTick(); });
            // Four hand-driven calls to processTimeoutTimerTick bring the box near its timeout,
            // and its back colour turns a faint red.
            Assert.Equal(Color.FromArgb(30, 255, 0, 0), app.Ui(() => box.BackColor));
            app.Base.Send(Frames.Timer(6, 2, MessageState.Reset, 0, 0));
            app.WaitFor(() => box.timeoutCounter >= 14, "the signal");
            Assert.Equal(Color.FromArgb(10, 255, 255, 255), app.Ui(() => box.BackColor));
            // A signal sets 15 ticks; the window's own one-second timer may already have taken one.
            int left = app.Ui(() => box.timeoutCounter);
            Assert.InRange(left, 14, 15);
            bool[] visible = app.Ui(() =>
            {
                // The counter is read again inside the same UI call, so the window's own timer
                // cannot tick between reading it and ticking. With 15 left, 14 ticks leave the box
                // shown and the 15th hides it.
                int ticks = box.timeoutCounter;
                for (int tick = 1; tick < ticks; tick++)
                    Lane(6).processTimeoutTimerTick();
                bool beforeLast = box.Visible;
                Lane(6).processTimeoutTimerTick();
                return new[] { beforeLast, box.Visible };
            });
            Assert.Equal(new[] { true, false }, visible);
        }

        [Fact]
        public void TheStarterTimeShowsOnTheClockAndANegativeTimeHidesIt()
        {
            RunTimeDisplay clock = app.Find<RunTimeDisplay>("runTimeDisplay");
            app.Base.Send(Frames.Starter(MessageState.Run, 372345));
            // The first digit reading "3" shows that the starter frame has reached the clock. All
            // six digits are then read in one UI call, and the sixth is blank.
            app.WaitFor(() => ((SevenSegment)clock.Controls["digit1"]).Value == "3", "the clock");
            Assert.Equal(new[] { "3", "0", "2", "0", "1", "" }, app.Ui(() => new[] { 1, 2, 3, 4, 5, 6 }
                .Select(d => ((SevenSegment)clock.Controls["digit" + d]).Value).ToArray()));
            // A negative time hides the clock; the next starter frame, a Reset at 0, makes it
            // visible again.
            app.Ui(() => clock.setTime(-1));
            Assert.False(app.Ui(() => clock.Visible));
            app.Base.Send(Frames.Starter(MessageState.Reset, 0));
            app.WaitFor(() => clock.Visible, "the clock to show again");
        }

        [Fact]
        public void SignalsShowLevelsAndBatteriesAndLaneLabelsFollowTheBase()
        {
            SignalsWin signalsWin = app.Find<SignalsWin>("signalsWin");
            LevelControl laneThreeC = app.Find<LevelControl>(signalsWin, "tC3LC");
            LevelControl starter = app.Find<LevelControl>(signalsWin, "starterLC");

            // Timer 3 of lane 3 reports battery 60 and signal 80, and its level control shows
            // level 80 and battLevel 60.
            app.Base.Send(Frames.Timer(3, 3, MessageState.Reset, 0, 0, battery: 60, signal: 80));
            // The starter reports battery 50 but signal 0, and its control shows 0 for both, so a
            // device with no signal shows no battery reading.
            app.Base.Send(Frames.Starter(MessageState.Reset, 0, battery: 50, signal: 0));
            app.WaitFor(() => laneThreeC.level == 80, "the timer's signal");
            Assert.Equal(60, app.Ui(() => laneThreeC.battLevel));
            app.WaitFor(() => starter.battLevel == 0 && starter.level == 0, "the starter's levels");

            // Battery 20 with a signal makes isBatteryLow true. The same battery with signal 0 no
            // longer counts, as the signal-0 case above shows for the starter.
            app.Base.Send(Frames.Timer(3, 3, MessageState.Reset, 0, 0, battery: 20, signal: 80));
            app.WaitFor(() => signalsWin.isBatteryLow(), "a low battery");
            app.Base.Send(Frames.Timer(3, 3, MessageState.Reset, 0, 0, battery: 20, signal: 0));
            app.WaitFor(() => !signalsWin.isBatteryLow(), "a silent timer to count as no reading");

            RaceDataWin raceDataWin = app.Find<RaceDataWin>("raceDataWin");
            try
            {
                // While the base's config says laneZero, lane labels, race data lines and level
                // control names all count from 0: lane 1 reads "0" and lane 10 reads "9".
                app.Base.Send(Frames.Base(MessageState.Config, laneZero: true));
                app.WaitFor(() => Globals.StartWithLaneZero, "lanes from zero");
                Assert.Equal("0", app.Text(Lane(1), "laneLbl"));
                Assert.Equal("9", app.Text(Lane(10), "laneLbl"));
                Assert.Equal("0", app.Text(app.Ui(() => raceDataWin.Controls.OfType<RaceDataLine>().First(l => l.laneNumber == 1)), "laneLbl"));
                Assert.Equal("Lane 0", app.Ui(() => app.Find<LevelControl>(signalsWin, "tB1LC").name));
            }
            finally
            {
                // The finally block sends laneZero false again, whether or not the asserts passed,
                // so the shared app goes back to lanes from one for later tests.
                app.Base.Send(Frames.Base(MessageState.Config, laneZero: false));
                app.WaitFor(() => !Globals.StartWithLaneZero, "lanes from one");
            }
            Assert.Equal("1", app.Text(Lane(1), "laneLbl"));
            Assert.Equal("Lane 1", app.Ui(() => app.Find<LevelControl>(signalsWin, "tB1LC").name));
        }
    }
}
