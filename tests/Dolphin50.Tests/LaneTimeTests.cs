/*
 * Checks lane timing and time-text helpers against the shared Data.dataSet: LaneTime's split and
 * final-time rules and its XML round trip, Utils' time formatting and parsing, and place suffixes.
 * A timer's time is used alone, two times are averaged with halves rounded up, and three give the
 * middle value.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Xml;
using Dolphin50.DataModels;
using Xunit;

namespace Dolphin50.Tests
{
    public class LaneTimeTests
    {
        /// <summary>
        /// Edits the shared events table in place; First throws if no row has that index.
        /// </summary>
        private static void SetSplits(int eventIndex, int splits)
        {
            Data.dataSet.Tables["EventsTable"].AsEnumerable().First(x => x.Field<int>("eventIndex") == eventIndex)["eventNumberOfSplits"] = splits;
        }

        [Fact]
        public void AddSplitFindsTheEventByIndexAndAppliesTheSplitRules()
        {
            // The event's number is text and differs from its index.
            Data.dataSet.Tables["EventsTable"].AsEnumerable().First(x => x.Field<int>("eventIndex") == 7)["eventNumber"] = "12A";
            // Event 7 gets two splits, so split 2 is the last, and split 3's time is folded into
            // it.
            SetSplits(7, 2);
            try
            {
                LaneTime laneTime = new LaneTime();
                // addSplit returns 0 until the event's last split gets a time, then returns that
                // split's final time.
                Assert.Equal(0, laneTime.addSplit(1, TimerDesignation.TimerA, 7, 3000));   // not the last split
                Assert.Equal(0, laneTime.addSplit(1, TimerDesignation.TimerB, 7, 3003));
                Assert.Equal(3002, laneTime.splitTimes[0].finalTime);                       // two: rounded half up
                Assert.Equal(6100, laneTime.addSplit(3, TimerDesignation.TimerC, 7, 6100)); // past the count: the last
                // 6300 and the 6100 from split 3 average to 6200; B's 6250 then makes three times,
                // whose middle is 6250.
                Assert.Equal(6200, laneTime.addSplit(2, TimerDesignation.TimerA, 7, 6300)); // A and C
                Assert.Equal(6250, laneTime.addSplit(2, TimerDesignation.TimerB, 7, 6250)); // three: the middle
                Assert.Equal(6250, laneTime.finalTime);
                Assert.Equal(2, laneTime.splitTimes.Count);

                Assert.Equal(0, new LaneTime().addSplit(1, TimerDesignation.TimerA, 1000, 100)); // no such event
            }
            finally
            {
                // Runs even when an assertion fails, so row 7 of the shared table is set back to
                // one split and an empty number for the other tests.
                SetSplits(7, 1);
                Data.dataSet.Tables["EventsTable"].AsEnumerable().First(x => x.Field<int>("eventIndex") == 7)["eventNumber"] = "";
            }
        }

        [Fact]
        public void CalcFinalTimesUsesOneTimerTheAverageOfTwoOrTheMiddleOfThree()
        {
            LaneTime laneTime = new LaneTime();
            laneTime.addSplit(new SplitTime { timerBTime = 4000 });
            // (1000 + 1003) / 2 = 1001.5 rounds to 1002; the third split's middle of 100, 101 and
            // 103 is 101, which also becomes the lane's final time.
            laneTime.addSplit(new SplitTime { timerATime = 1000, timerCTime = 1003 });
            laneTime.addSplit(new SplitTime { timerATime = 103, timerBTime = 100, timerCTime = 101 });
            laneTime.calcFinalTimes();
            Assert.Equal(new[] { 4000, 1002, 101 }, laneTime.splitTimes.Select(s => s.finalTime));
            Assert.Equal(101, laneTime.finalTime);
        }

        [Fact]
        public void WrittenSplitsReadBackTheSameAndABadTimeStopsReading()
        {
            LaneTime written = new LaneTime();
            // The times reach into hours and tens of hours, and include a zero, so the text form
            // must carry each one back exactly.
            written.addSplit(new SplitTime { timerATime = 6234, timerBTime = 0, timerCTime = 372345, finalTime = 6234 });
            written.addSplit(new SplitTime { timerATime = 5, timerBTime = 3723456, timerCTime = 7, finalTime = 7 });
            StringWriter text = new StringWriter();
            using (XmlWriter writer = XmlWriter.Create(text))
            {
                writer.WriteStartElement("Lane");
                written.writeTimeXML(writer);
                writer.WriteEndElement();
            }
            XmlDocument document = new XmlDocument();
            document.LoadXml(text.ToString());

            LaneTime read = new LaneTime();
            read.readTimeXML(document.SelectSingleNode("/Lane/Splits"));
            Assert.Equal(written.splitTimes.Select(s => new[] { s.timerATime, s.timerBTime, s.timerCTime, s.finalTime }),
                         read.splitTimes.Select(s => new[] { s.timerATime, s.timerBTime, s.timerCTime, s.finalTime }));

            // timeIntFromString rejects 1:2:3, so reading stops at the second split and keeps only
            // the first.
            document.SelectNodes("/Lane/Splits/Split/TimerB")[1].InnerXml = "1:2:3";
            LaneTime partly = new LaneTime();
            partly.readTimeXML(document.SelectSingleNode("/Lane/Splits"));
            Assert.Single(partly.splitTimes);
        }

        [Fact]
        public void TimesConvertToTextAndBack()
        {
            // -1 gives empty text; 6234 hundredths is 1 min 2.34 s, and passing false drops the
            // hundredths.
            Assert.Equal("", Utils.convertTimeToString(-1, true));
            Assert.Equal("00.00", Utils.convertTimeToString(0, true));
            Assert.Equal("00", Utils.convertTimeToString(0, false));
            Assert.Equal("00.05", Utils.convertTimeToString(5, true));
            Assert.Equal("01:02.34", Utils.convertTimeToString(6234, true));
            Assert.Equal("01:02", Utils.convertTimeToString(6234, false));
            Assert.Equal("1:02:03.45", Utils.convertTimeToString(372345, true));
            Assert.Equal("1:02:03", Utils.convertTimeToString(372345, false));
            Assert.Equal("10:20:34.56", Utils.convertTimeToString(3723456, true));

            // The pairs 5999/6000 and 359999/360000 sit on either side of the minute and hour
            // boundaries.
            foreach (int time in new[] { 0, 5, 5999, 6000, 6234, 359999, 360000, 372345, 3723456 })
                Assert.Equal(time, Utils.timeIntFromString(Utils.convertTimeToString(time, true)));
            // Empty text, no hundredths, single-digit fields, 60 seconds, letters and a single
            // hundredths digit each throw FormatException.
            foreach (string bad in new[] { "", "12", "1:2:3", "01:60.00", "aa.bb", "00.0" })
                Assert.Throws<FormatException>(() => Utils.timeIntFromString(bad));
        }

        [Fact]
        public void PlacesGetTheirSuffixes()
        {
            // 11 to 13 and 111 take th despite their last digits, 101 takes st, and places below 1
            // give empty text.
            Assert.Equal(new[] { "", "", "1st", "2nd", "3rd", "4th", "11th", "12th", "13th", "21st", "22nd", "101st", "111th" },
                new[] { -1, 0, 1, 2, 3, 4, 11, 12, 13, 21, 22, 101, 111 }.Select(Utils.getPlaceString));
        }
    }
}
