/*
 * Keeps one lane's split times, where each split holds up to three timer readings (A, B, C) and a
 * final value derived from them, plus the lane's overall final time. Readings arrive in one of two
 * ways. The indexed addSplit takes them one at a time: it looks up the event's split count in the
 * shared Data.dataSet, pads the list and recomputes that split at once. Alternatively, splits are
 * added in bulk and calcFinalTimes is run afterwards. Both paths apply the same rule: a single
 * positive reading is used as is, two are averaged rounding up, and three give the median. The
 * lane final time is the last split's final value, and writeTimeXML and readTimeXML carry the list
 * to and from Split elements.
 */
using Dolphin50.DataModels;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Xml;

namespace Dolphin50
{
    public class LaneTime
    {
        /// <summary>
        /// Ordered by split, first split at index 0; the indexed addSplit maps split number n to
        /// index n - 1.
        /// </summary>
        public List<SplitTime> splitTimes;
        /// <summary>
        /// Lane result in the same integer units as the timer readings; set from the last split, or
        /// directly through setFinalTime.
        /// </summary>
        public int finalTime;
        public LaneTime()
        {
            splitTimes = new List<SplitTime>();
        }
        public void clear()
        {
            splitTimes.Clear();
            finalTime = 0;
        }
        public void addSplit()
        {
            splitTimes.Add(new SplitTime());
        }
        public void addSplit(SplitTime splitTime)
        {
            splitTimes.Add(splitTime);
        }
        /// <summary>
        /// Each getLastSplit method returns 0 for a lane with no splits, the same value the
        /// final-time rules treat as no reading.
        /// </summary>
        public int getLastSplitA()
        {
            if (splitTimes.Count > 0)
                return splitTimes.Last().timerATime;
            else
                return 0;
        }
        public int getLastSplitB()
        {
            if (splitTimes.Count > 0)
                return splitTimes.Last().timerBTime;
            else
                return 0;
        }
        public int getLastSplitC()
        {
            if (splitTimes.Count > 0)
                return splitTimes.Last().timerCTime;
            else
                return 0;
        }
        public int getLastSplitFinal()
        {
            if (splitTimes.Count > 0)
                return splitTimes.Last().finalTime;
            else
                return 0;
        }
        /// <summary>
        /// Recomputes every split, then copies the last one's final value into the lane; with no
        /// splits the lane final becomes 0. Needed after splits are added without their finals
        /// computed.
        /// </summary>
        public void calcFinalTimes()
        {
            foreach (SplitTime st in splitTimes)
            {
                calcSplitFinalTimes(st);
            }
            finalTime = getLastSplitFinal();
        }
        /// <summary>
        /// Only readings above zero count as received, and that count picks one of the three rules
        /// below.
        /// </summary>
        public void calcSplitFinalTimes(SplitTime splitTime)
        {
            int RecordedTimes = 0;
            int TemporaryTime = 0;
            int TimesReceived = 0;
            if (splitTime.timerATime > 0)
                TimesReceived++;
            if (splitTime.timerBTime > 0)
                TimesReceived++;
            if (splitTime.timerCTime > 0)
                TimesReceived++;
            // One reading: the nested checks find the single positive timer and use it unchanged.
            if (TimesReceived == 1)
            {
                if (splitTime.timerATime > 0)
                    splitTime.finalTime = splitTime.timerATime;
                else
                {
                    if (splitTime.timerBTime > 0)
                        splitTime.finalTime = splitTime.timerBTime;
                    else
                    {
                        if (splitTime.timerCTime > 0)
                            splitTime.finalTime = splitTime.timerCTime;
                    }
                }
            }
            else
            {
                // Two readings: sum them and halve, rounding half up. For example, A = 0, B =
                // 5012, C = 5015 gives RecordedTimes 1, so C is added for a sum of 10027, and
                // (10027 + 1) / 2 = 5014.
                if (TimesReceived == 2)
                {
                    if (splitTime.timerATime > 0)
                    {
                        TemporaryTime = TemporaryTime + splitTime.timerATime;
                        RecordedTimes += 1;
                    }
                    if (splitTime.timerBTime > 0)
                    {
                        TemporaryTime = TemporaryTime + splitTime.timerBTime;
                        RecordedTimes += 1;
                    }
                    // Fewer than two counted among A and B means the second reading is C; when A
                    // and B were both counted, C is not positive and is left out.
                    if (RecordedTimes < 2)
                        TemporaryTime = TemporaryTime + splitTime.timerCTime;
                    splitTime.finalTime = (TemporaryTime + 1) / 2;
                }
                else
                {
                    // Three readings: whichever timer is smallest, the lesser of the other two is
                    // the median, e.g. A = 5010, B = 5020, C = 5015 gives 5015. When no reading is
                    // positive this branch also runs, and all-zero readings give 0.
                    if ((splitTime.timerATime <= splitTime.timerBTime) && (splitTime.timerATime <= splitTime.timerCTime))
                    {
                        if (splitTime.timerBTime <= splitTime.timerCTime)
                        {
                            splitTime.finalTime = splitTime.timerBTime;
                        }
                        else
                            splitTime.finalTime = splitTime.timerCTime;
                    }
                    else
                    {
                        if ((splitTime.timerBTime <= splitTime.timerATime) && (splitTime.timerBTime <= splitTime.timerCTime))
                        {
                            if (splitTime.timerATime <= splitTime.timerCTime)
                            {
                                splitTime.finalTime = splitTime.timerATime;
                            }
                            else
                                splitTime.finalTime = splitTime.timerCTime;
                        }
                        else
                        {
                            if (splitTime.timerATime <= splitTime.timerBTime)
                                splitTime.finalTime = splitTime.timerATime;
                            else
                                splitTime.finalTime = splitTime.timerBTime;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Stores one reading and returns the lane final time once the event's last split is
        /// updated, otherwise 0. splitNumber is 1-based and is clamped to the event's split count,
        /// so a reading past the last split lands on the last split. Returns 0 without changing
        /// anything when no EventsTable row has this eventIndex.
        /// </summary>
        public int addSplit(int splitNumber, TimerDesignation timerLetter, int eventIndex, int splitTime)
        {
            int RecordedTimes = 0;
            int TemporaryTime = 0;
            int TimesReceived = 0;

            var selectedRow = Data.dataSet.Tables["EventsTable"].AsEnumerable()
                .Where(x => x.Field<Int32>("eventIndex") == eventIndex).FirstOrDefault();
            if (selectedRow == null)
                return 0;    // Event was deleted on us, quit

            int splitCount = selectedRow.Field<Int32>("eventNumberOfSplits");
            if (splitNumber > splitCount)
                splitNumber = splitCount;
            // Pads with blank splits so readings can arrive out of order, e.g. split 3 on an empty
            // list adds three entries.
            if (splitNumber > splitTimes.Count)
            {
                for (int i = splitTimes.Count; i < splitNumber; i++)
                {
                    splitTimes.Add(new SplitTime());
                }
            }
            // A designation other than A, B or C stores nothing, but the split's final value is
            // still recomputed below.
            if (timerLetter == TimerDesignation.TimerA)
                splitTimes[splitNumber - 1].timerATime = splitTime;
            else if (timerLetter == TimerDesignation.TimerB)
                splitTimes[splitNumber - 1].timerBTime = splitTime;
            else if (timerLetter == TimerDesignation.TimerC)
                splitTimes[splitNumber - 1].timerCTime = splitTime;
            // Same final-time rules as calcSplitFinalTimes, applied only to the split just
            // updated.
            int timerATime = splitTimes[splitNumber - 1].timerATime;
            int timerBTime = splitTimes[splitNumber - 1].timerBTime;
            int timerCTime = splitTimes[splitNumber - 1].timerCTime;

            TimesReceived = 0;
            if (timerATime > 0)
                TimesReceived++;
            if (timerBTime > 0)
                TimesReceived++;
            if (timerCTime > 0)
                TimesReceived++;
            if (TimesReceived == 1)
            {
                if (timerATime > 0)
                    splitTimes[splitNumber - 1].finalTime = timerATime;
                else if (timerBTime > 0)
                    splitTimes[splitNumber - 1].finalTime = timerBTime;
                else if (timerCTime > 0)
                    splitTimes[splitNumber - 1].finalTime = timerCTime;
            }
            else
            {
                if (TimesReceived == 2)
                {
                    // This will average the two timers that did have times recorded.
                    if (timerATime > 0)
                    {
                        TemporaryTime = TemporaryTime + timerATime;
                        RecordedTimes += 1;
                    }
                    if (timerBTime > 0)
                    {
                        TemporaryTime = TemporaryTime + timerBTime;
                        RecordedTimes += 1;
                    }
                    // As in calcSplitFinalTimes: one of A and B missing means C was the second
                    // reading.
                    if (RecordedTimes < 2)
                        TemporaryTime = TemporaryTime + timerCTime;
                    splitTimes[splitNumber - 1].finalTime = (TemporaryTime + 1) / 2;
                }
                else
                {
                    // Median of three readings, found the same way as in calcSplitFinalTimes.
                    if ((timerATime <= timerBTime) && (timerATime <= timerCTime))
                    {
                        if (timerBTime <= timerCTime)
                            splitTimes[splitNumber - 1].finalTime = timerBTime;
                        else
                            splitTimes[splitNumber - 1].finalTime = timerCTime;
                    }
                    else if ((timerBTime <= timerATime) && (timerBTime <= timerCTime))
                    {
                        if (timerATime <= timerCTime)
                            splitTimes[splitNumber - 1].finalTime = timerATime;
                        else
                            splitTimes[splitNumber - 1].finalTime = timerCTime;
                    }
                    else if (timerATime <= timerBTime)
                        splitTimes[splitNumber - 1].finalTime = timerATime;
                    else
                        splitTimes[splitNumber - 1].finalTime = timerBTime;
                }
            }
            // Only the event's last split sets the lane time; for earlier splits finalTime is left
            // as it was and 0 is returned.
            if (splitNumber == splitCount)
            {
                finalTime = splitTimes.Last().finalTime;
                return finalTime;
            }
            else
                return 0;
        }

        /// <summary>
        /// Overrides the lane result directly, without touching the splits or their final values.
        /// </summary>
        public void setFinalTime(int time)
        {
            finalTime = time;
        }

        /// <summary>
        /// Appends one split for each child element of node, reading TimerA, TimerB, TimerC and
        /// SplitFinal through Utils.timeIntFromString and ignoring other names; existing splits are
        /// kept. Any exception ends parsing silently, leaving splits added before it in place.
        /// Returns finalTime as it stands, since this method does not set it.
        /// </summary>
        public int readTimeXML(XmlNode node)
        {
            try
            {
                foreach (XmlNode tmpNode in node.SelectNodes("*"))
                {
                    SplitTime tempSplitTime = new SplitTime();
                    foreach (XmlNode subNode in tmpNode.SelectNodes("*"))
                    {
                        switch (subNode.Name)
                        {
                            case "TimerA":
                                tempSplitTime.timerATime = Utils.timeIntFromString(subNode.InnerXml);
                                break;
                            case "TimerB":
                                tempSplitTime.timerBTime = Utils.timeIntFromString(subNode.InnerXml);
                                break;
                            case "TimerC":
                                tempSplitTime.timerCTime = Utils.timeIntFromString(subNode.InnerXml);
                                break;
                            case "SplitFinal":
                                tempSplitTime.finalTime = Utils.timeIntFromString(subNode.InnerXml);
                                break;
                        }
                    }
                    splitTimes.Add(tempSplitTime);
                }
            }
            catch (Exception)
            {
            }
            return finalTime;
        }

        /// <summary>
        /// Writes a Splits element holding one Split per entry, each with the four values formatted
        /// by Utils.convertTimeToString under the same names readTimeXML reads.
        /// </summary>
        public void writeTimeXML(XmlWriter writer)
        {
            writer.WriteStartElement("Splits");
            foreach (SplitTime st in splitTimes)
            {
                writer.WriteStartElement("Split");
                writer.WriteElementString("TimerA", Utils.convertTimeToString(st.timerATime, true));
                writer.WriteElementString("TimerB", Utils.convertTimeToString(st.timerBTime, true));
                writer.WriteElementString("TimerC", Utils.convertTimeToString(st.timerCTime, true));
                writer.WriteElementString("SplitFinal", Utils.convertTimeToString(st.finalTime, true));
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
            // FinalTime is written after Splits closes, so it sits beside Splits inside whatever
            // element the caller has open.
            writer.WriteElementString("FinalTime", Utils.convertTimeToString(finalTime, true));
        }
    }
}
