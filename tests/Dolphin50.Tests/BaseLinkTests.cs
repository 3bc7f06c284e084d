/*
 * Drives a DolphinIf link over a FakeBase socket. The test writes base-station frames built by
 * Frames and reads back the link's 5-byte replies, comparing them byte for byte with checksums
 * included. It also checks the events raised for timer, base and starter frames. Each test opens
 * its own FakeBase and link through the shared App fixture, so the main window's own base
 * connection is left alone.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using DolphinInterface;
using Xunit;

namespace Dolphin50.Tests
{
    /// <summary>
    /// Joins the App collection, so all three tests share one running main window, built once and
    /// passed to the constructor.
    /// </summary>
    [Collection("App")]
    public class BaseLinkTests
    {
        private readonly App app;

        public BaseLinkTests(App app)
        {
            this.app = app;
        }

        private static T Next<T>(BlockingCollection<T> arrived)
        {
            T message;
            Assert.True(arrived.TryTake(out message, 5000), "no " + typeof(T).Name + " arrived");
            return message;
        }

        private static void AssertReply(byte[] reply, int stx, int data2, int data3)
        {
            // A reply is STX, a zero, two data bytes and the 7-bit sum of the other four; for
            // 0x83, 0x12 and 44 that is 193 & 0x7F = 65.
            Assert.Equal(new byte[] { (byte)stx, 0, (byte)data2, (byte)data3, (byte)((stx + data2 + data3) & 0x7F) }, reply);
        }

        [Fact]
        public void FramesBecomeEventsAndBadOrEmptyFramesAreDropped()
        {
            using (FakeBase fakeBase = new FakeBase())
            {
                DolphinIf link = app.Connect(fakeBase);
                var timers = new BlockingCollection<TimerMessage>();
                var bases = new BlockingCollection<BaseMessage>();
                var starters = new BlockingCollection<StarterMessage>();
                link.TimerMessageArrived += m => timers.Add(m);
                link.BaseMessageArrived += m => bases.Add(m);
                link.StarterMessageArrived += m => starters.Add(m);

                // Device id 3*4+2-2 = 12; the test expects a battery of 120 to come back as 100,
                // and the error flag to be read from bit 0x20 of the last time byte.
                fakeBase.Send(Frames.Timer(4, 2, MessageState.Stop, 2, 6234, battery: 120, signal: 55, error: true));
                TimerMessage timer = Next(timers);
                Assert.Equal(MessageState.Stop, timer.state);
                Assert.Equal(4, timer.lane);
                Assert.Equal(2, timer.timerNumber);
                Assert.Equal(2, timer.splitCount);
                Assert.Equal(6234, timer.timeInHundredths);
                Assert.Equal(100, timer.battery);
                Assert.Equal(55, timer.signal);
                Assert.True(timer.error);
                Assert.False(timer.off);

                // Flipping the checksum's low bit must get this frame dropped, and the lane 5 stop
                // with no splits and no time is expected to be dropped as empty, so the next event
                // is lane 10's.
                byte[] badChecksum = Frames.Timer(1, 1, MessageState.Run, 1, 100);
                badChecksum[10] ^= 0x01;
                fakeBase.Send(badChecksum);
                fakeBase.Send(Frames.Timer(5, 1, MessageState.Stop, 0, 0));
                // A frame cut short is dropped at the next STX, which starts the next frame.
                fakeBase.Send(Frames.Timer(6, 1, MessageState.Run, 1, 100).Take(4).ToArray());
                fakeBase.Send(Frames.Timer(10, 3, MessageState.Run, 0, 0, off: true));
                timer = Next(timers);
                Assert.Equal(10, timer.lane);
                Assert.Equal(3, timer.timerNumber);
                Assert.True(timer.off);
                Assert.False(timer.error);

                // laneZero leaves bit 0x10 of the channel byte clear, so that byte is 7; the
                // firmware text fills bytes 3 to 7.
                fakeBase.Send(Frames.Base(MessageState.Run, channel: 7, laneZero: true, firmware: "AB123"));
                BaseMessage baseMessage = Next(bases);
                Assert.Equal(MessageState.Run, baseMessage.state);
                Assert.Equal(7, baseMessage.channel);
                Assert.True(baseMessage.startLaneZero);
                Assert.Equal("AB123", baseMessage.baseFirmwareRevision);

                // Device id 1 with byte 2 set to 9 is the starter; the final count shows it raised
                // no timer event and no dropped frame surfaced late.
                fakeBase.Send(Frames.Starter(MessageState.Run, 372345, battery: 30, signal: 88));
                StarterMessage starter = Next(starters);
                Assert.Equal(MessageState.Run, starter.state);
                Assert.Equal(372345, starter.timeInHundredths);
                Assert.Equal(30, starter.battery);
                Assert.Equal(88, starter.signal);
                Assert.Equal(0, timers.Count);
            }
        }

        [Fact]
        public void EachBaseFrameIsAnsweredWithTheNextReplyOfTheRotation()
        {
            using (FakeBase fakeBase = new FakeBase())
            {
                DolphinIf link = app.Connect(fakeBase);
                link.TimerMessageArrived += m => { };
                // Event 300 goes out as 0x10 | (300 >> 7) = 0x12 and 300 & 0x7F = 44 in the first
                // reply.
                link.setCurrentEvent(300);
                link.setCurrentHeat(5);
                link.setScoreboardEnabled(true);
                link.setScoreboardOrder(ScoreboardOrder.ORDER_BY_PLACE);
                link.resetTimers();
                link.setSbIntensity(5);
                link.setTwelveHourClock(false);
                link.setTimeOfDay();
                // Each base frame sent is answered with exactly one 5-byte reply, read back here.
                Func<byte[]> answer = () => { fakeBase.Send(Frames.Base(MessageState.Run)); return fakeBase.Receive(5); };

                AssertReply(answer(), 0x83, 0x12, 44);          // event 300: bits 7 to 10, then 0 to 6
                // A timer's frame is echoed and does not turn the rotation.
                fakeBase.Send(Frames.Timer(2, 1, MessageState.Run, 3, 0));
                // The echo carries device id 3*2+1-2 = 5 and the split count 3.
                Assert.Equal(new byte[] { 0x83, 5, 3, 1, (0x83 + 5 + 3 + 1) & 0x7F }, fakeBase.Receive(5));
                AssertReply(answer(), 0x83, 0x20, 5);           // heat
                AssertReply(answer(), 0x83, 0x00, 0x07);        // scoreboard on, by place, reset timers
                AssertReply(answer(), 0x83, 0x37, 0x2A);        // scroll 3 s, 10 lines, 10 lanes
                AssertReply(answer(), 0x83, 0x50, 0x0D);        // intensity 5 with the 24-hour bit
                // For 13:45 this gives 0x40 | 6 = 0x46 and 45 | 0x40 = 109, so the hour's low bit
                // rides in bit 6 of the minute byte.
                Func<DateTime, byte[]> timeOfDayReply = t => new byte[] { 0x83, 0, (byte)(0x40 | (t.Hour >> 1)), (byte)(t.Minute | ((t.Hour & 1) << 6)),
                    (byte)((0x83 + (0x40 | (t.Hour >> 1)) + (t.Minute | ((t.Hour & 1) << 6))) & 0x7F) };
                // The clock is read before and after the reply, so a minute turning over in
                // between still matches one of the two.
                DateTime before = DateTime.Now;
                byte[] timeOfDay = answer();
                Assert.True(timeOfDay.SequenceEqual(timeOfDayReply(before)) || timeOfDay.SequenceEqual(timeOfDayReply(DateTime.Now)), "time of day");
                AssertReply(answer(), 0x83, 0x12, 44);          // back to the event
                // The heat reply is not checked; in the flags reply after it, reset bit 0x04 has
                // cleared, turning 0x07 into 0x03.
                answer();
                AssertReply(answer(), 0x83, 0x00, 0x03);        // the reset went out once
                answer();
                AssertReply(answer(), 0x83, 0x50, 0x0D);
                AssertReply(answer(), 0x83, 0x12, 44);          // time of day only when asked
            }
        }

        [Fact]
        public void ChannelAndSplitsGoOutInFiveBytesAndChannelsAbove15AreRefused()
        {
            using (FakeBase fakeBase = new FakeBase())
            {
                DolphinIf link = app.Connect(fakeBase);
                // With the flag set, the channel byte is the bare 3 and the checksum is (128 + 3 +
                // 5) & 0x7F = 8; with it clear, 15 gains bit 0x10 and becomes 0x1F.
                Assert.True(link.changeChannelandSplits(3, 5, true));
                Assert.Equal(new byte[] { 128, 0, 3, 5, 8 }, fakeBase.Receive(5));
                Assert.True(link.changeChannelandSplits(15, 2, false));
                Assert.Equal(new byte[] { 128, 0, 0x1F, 2, (128 + 0x1F + 2) & 0x7F }, fakeBase.Receive(5));
                // Channel 16 returns false, and Silent confirms nothing is written within 300 ms.
                Assert.False(link.changeChannelandSplits(16, 2, false));
                Assert.True(fakeBase.Silent(300));
            }
        }
    }
}
