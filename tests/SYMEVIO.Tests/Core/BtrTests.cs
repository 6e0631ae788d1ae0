/*
 * Tests birth time rectification helpers at a fixed reference birth. They cover lagna ranges over
 * a day, amsha ranges nested in a lagna range or overlapping a time window, and the event manager
 * that pairs stored events with a grid of candidate birth times. Birth, Pos and K are shared
 * statics, and Lagna goes through Pos to UTC before asking K for the ascendant. AssertRanges is
 * the common check that a range list has no gaps and that each range's segment matches the one
 * computed directly from the lagna longitude. The event tests write to a TestData database and so
 * run inside its using scope.
 */
using System;
using System.Linq;
using SYMEVIO.Tests.CoreData;
using SYMEVIOCore;
using TorraVex;
using TorraVex.Date;
using Xunit;

namespace SYMEVIO.Tests.Core
{
    /// <summary>
    /// Rectification at the reference birth of KundaliTests (Delhi, 15 Aug 1947 0:00): amsha ranges of the lagna and
    /// the dashas of events at the birth times tried.
    /// </summary>
    public class BtrTests
    {
        static readonly DatePosition Birth = KundaliTests.Delhi1947;
        static readonly ZonePosition Pos = Birth.GetZonePosition();
        static readonly dalvinorKundali K = new dalvinorKundali(Birth);

        /// <summary>
        /// Takes a local date: Pos.GetUTCDate converts it to universal time, and the ascendant is
        /// computed from that Julian day.
        /// </summary>
        static double Lagna(AstroDate Local) { return K.Ascendant(Pos.GetUTCDate(Local).JD); }

        /// <summary>
        /// Only the varga sign returned by dalvinorKundali.Varga is used, and both out values are
        /// discarded.
        /// </summary>
        static int Varga(int Div, double Lon) { double r; int s; return dalvinorKundali.Varga(Div, Lon, out r, out s); }

        // Contiguous ranges, in each the lagna in the range's segment (checked 0.1 s inside its ends and before each begin).
        static void AssertRanges(BTRDateDegRangeCollection Ranges, Func<double, int> Segment)
        {
            // Each range is probed 0.1 s after its begin, at its middle and 0.1 s before its end,
            // so a boundary off by less than 0.1 s still passes.
            for (int i = 0; i < Ranges.Count; i++)
            {
                BTRDateDegRange r = Ranges[i];
                int s = r.GetTotalAmshSegmentNr();
                Assert.Equal(s, Segment(Lagna(r.Begin.AddSeconds(0.1))));
                Assert.Equal(s, Segment(Lagna(new AstroDate((r.Begin.JD + r.End.JD) / 2))));
                Assert.Equal(s, Segment(Lagna(r.End.AddSeconds(-0.1))));
                if (i > 0)
                {
                    // From the second range on, the lagna just before the begin must lie in
                    // another segment. The begin must also equal the previous end to 9 decimals of
                    // a Julian day, so there is neither a gap nor an overlap.
                    Assert.NotEqual(s, Segment(Lagna(r.Begin.AddSeconds(-0.1))));
                    Assert.Equal(Ranges[i - 1].End.JD, r.Begin.JD, 9);
                }
            }
        }

        [Fact]
        public void LagnaRanges_OfADay_AreTheWholeRaashisRisingThatDay()
        {
            // The time passed is 15 hours into the day, yet the expected ranges run from before
            // that midnight to the next one, so the whole local day around the time is covered.
            BTRDateDegRangeCollection l = dalvinorAmsh.GetLagnaRanges(Birth.Date.AddHours(15), Pos);
            // Twelve signs rise in a day, and the cut signs at either end can add one or two more
            // ranges, hence 12 to 14.
            Assert.InRange(l.Count, 12, 14);
            Assert.True(l[0].Begin < Birth.Date && Birth.Date < l[0].End);
            Assert.True(l.Last().Begin < Birth.Date.AddDays(1) && Birth.Date.AddDays(1) <= l.Last().End);
            // Whole signs are 30° each, numbered from 1; for example 45° gives (int)(45/30)+1 = 2.
            AssertRanges(l, lon => (int)(lon / 30) + 1);
            Assert.Equal(2, l[0].GetLagnaRaashi());                                     // Taurus at midnight
            // Each range's sign follows its predecessor's, and 12 wraps back to 1.
            Assert.All(l.Skip(1), r => Assert.Equal(l[l.IndexOf(r) - 1].GetLagnaRaashi() % 12 + 1, r.GetLagnaRaashi()));
            // The second range is a sign rising from its start to its end, so it spans exactly
            // 30°, unlike the cut first range.
            Assert.Equal(30, l[1].DegRange.Range.FloatDeg, 9);
        }

        [Fact]
        public void AmshaRangesInALagnaRange_AreItsNavamshas_ItsNakshatraParts_AndItsUnequalTrimshamshas()
        {
            // Index 1 is the first sign that rises wholly within the day.
            BTRDateDegRange gemini = dalvinorAmsh.GetLagnaRanges(Birth.Date, Pos)[1];
            var nav = dalvinorAmsh.GetAmshRangesInParentAmsh(gemini.Begin, gemini.DegRange, Pos, KundaliTypes.Find(KTyp.Navamsa));
            Assert.Equal(9, nav.Count);
            Assert.Equal(gemini.Begin.JD, nav[0].Begin.JD, 9);
            // The last navamsha's end is checked to only 6 decimals, looser than its begin.
            Assert.Equal(gemini.End.JD, nav[8].End.JD, 6);
            // Navamshas are 30/9 = 3.333° each, counted from 0°; for example 63° gives
            // (int)(63*9/30)+1 = 19, which is the first of the range 19..27 expected next.
            AssertRanges(nav, lon => (int)(lon * 9 / 30) + 1);
            Assert.Equal(Enumerable.Range(19, 9), nav.Select(r => r.GetTotalAmshSegmentNr()));
            Assert.Equal(new[] { 7, 8, 9, 10, 11, 12, 1, 2, 3 }, nav.Select(r => r.GetLagnaRaashi()));   // Gemini starts from Libra
            // Total segment 27 maps to sign 3, the last of the nine signs listed above.
            Assert.Equal(3, dalvinorAmsh.AmshRaashi(27, KundaliTypes.Find(KTyp.Navamsa)));

            // Gemini holds the end of Mrigashira, Ardra and the start of Punarvasu; a nakshatra's "raashi" is its number
            var nak = dalvinorAmsh.GetAmshRangesInParentAmsh(gemini.Begin, gemini.DegRange, Pos, null);
            Assert.Equal(new[] { 5, 6, 7 }, nak.Select(r => r.GetLagnaRaashi()));
            Assert.Equal(new[] { 6.6667, 13.3333, 10 }, nak.Select(r => Math.Round(r.DegRange.Range.FloatDeg, 4)));
            // Nakshatra segments are 360/27 degrees each; for example 70° gives (int)(70*27/360)+1
            // = 6.
            AssertRanges(nak, lon => (int)(lon * 27 / 360) + 1);

            // Trimshamsha of an odd raashi: Mars 5, Saturn 5, Jupiter 8, Mercury 7, Venus 5 degrees
            var d30 = dalvinorAmsh.GetAmshRangesInParentAmsh(gemini.Begin, gemini.DegRange, Pos, KundaliTypes.Find(KTyp.Trimsamsa));
            Assert.Equal(new[] { 5.0, 5, 8, 7, 5 }, d30.Select(r => Math.Round(r.DegRange.Range.FloatDeg, 6)));
            Assert.Equal(new[] { 1, 11, 9, 3, 7 }, d30.Select(r => r.GetLagnaRaashi()));
            // The unequal parts have no simple formula, so the expected segment comes from Varga
            // itself: its sign out value plus one.
            AssertRanges(d30, lon => { double r; int s; dalvinorKundali.Varga(30, lon, out r, out s); return s + 1; });
        }

        [Fact]
        public void AmshaRangesInATimeRange_AreTheWholeSegmentsOverlappingIt_AsTheChartFindsThem()
        {
            // A 20-minute window centred on the birth. The ranges returned may start before it and
            // end after it because only whole segments are kept.
            var window = new AstroDateRange(Birth.Date.AddMinutes(-10), Birth.Date.AddMinutes(10));
            KundaliType d12 = KundaliTypes.Find(KTyp.Dwadasamsa);
            var l = dalvinorAmsh.GetAmshRangesInTimeRange(window, Pos, d12);
            Assert.True(l[0].Begin <= window.Begin && window.End <= l.Last().End && l.Last().Begin < window.End);
            AssertRanges(l, lon => (int)(lon * 12 / 30) + 1);
            AstroDateRange atBirth = K.GetCachedAmshaBeginEnd(d12);
            // Exactly one range holds the birth moment, and its ends must match the chart's own
            // cached amsha begin and end to 6 decimals.
            BTRDateDegRange r = l.Single(x => x.IsInInner(Birth.Date));
            Assert.Equal(atBirth.Begin.JD, r.Begin.JD, 6);
            Assert.Equal(atBirth.End.JD, r.End.JD, 6);
            Assert.Equal(Varga(12, Lagna(Birth.Date)), r.GetLagnaRaashi());
        }

        static BTREvent Event(int Client, double Year, string Text)
        {
            // Years are turned into days with 365.25, and -5.5f is passed as the event's zone
            // value. The event is saved before any manager reads it.
            BTREvent e = BTREvent.FromValues(null, Client, new AstroDate(Birth.Date.JD + Year * 365.25), -5.5f, 0, Text);
            e.Save(SqlWriteMode.Insert);
            return e;
        }

        [Fact]
        public void EventManager_GivesTheDashasOfEachEventAtEachBirthTime_AndTellsWhenItsEventsChange()
        {
            using (new TestData())
            {
                int id = DataCmd.Item.insertClient(null, "Weber", "Anna", 0, 2, 0, null, 1, 2);
                Event(id, 38.2, "Job");
                Event(id, 22.5, "Marriage");
                // The manager loads the client's events from the database in time order, so
                // Marriage at 22.5 years comes before Job at 38.2 years although it was saved
                // later.
                var m = new BTREventManager(id, "Anna Weber", Pos, 5);
                int changes = 0;
                m.EventsChanged += (s, e) => changes++;
                Assert.Equal(new[] { "Marriage", "Job" }, m.Ereignisse.Select(e => e.Row.description));

                var window = new AstroDateRange(Birth.Date.AddMinutes(-10), Birth.Date.AddMinutes(10));
                // The window is split into five evenly spaced birth times, 5 minutes apart, with
                // both ends included.
                m.SetBirthTimes(window);
                Assert.Equal(new[] { -10.0, -5, 0, 5, 10 }, m.BirthTimes.Select(t => Math.Round((t.JD - Birth.Date.JD) * 1440, 6)));
                // TimeEventCombinations is indexed [event, birth time], with one combination per
                // pair.
                Assert.Equal(2, m.TimeEventCombinations.GetLength(0));
                Assert.Equal(5, m.TimeEventCombinations.GetLength(1));
                for (int e = 0; e < 2; e++)
                    for (int t = 0; t < 5; t++)
                    {
                        BTRTimeEventCombination c = m.TimeEventCombinations[e, t];
                        Assert.Same(m.Ereignisse[e], c.Ereignis);
                        Assert.Equal(m.BirthTimes[t].JD, c.Time.JD, 9);
                        // Each combination's lords must equal the dashas computed directly for
                        // that birth time and that event time, compared by signature to depth 4.
                        Assert.Equal(dalvinorKundali.GetBTRDashasRunning(Pos.GetDatePosition(m.BirthTimes[t]), m.Ereignisse[e].Time).GetSignature(4), c.Lords.GetSignature(4));
                    }
                // a later birth puts the event further into the dashas: the prana dashas differ across the 20 minutes
                Assert.Equal(5, Enumerable.Range(0, 5).Select(t => m.TimeEventCombinations[0, t].Lords.GetSignature(4)).Distinct().Count());

                BTREvent first = Event(id, 5, "School");
                // Adding an event raises EventsChanged once and re-sorts the events, so the
                // earliest event becomes row 0. The added event then holds one item per birth
                // time.
                m.Add(first);
                Assert.Equal(1, changes);
                Assert.Same(first, m.Ereignisse[0]);
                Assert.Same(first, m.TimeEventCombinations[0, 3].Ereignis);
                Assert.Equal(5, first.Items.Count);

                BTREvent moved = BTREvent.FromValues(first.Row.id, id, new AstroDate(Birth.Date.JD + 50 * 365.25), -5.5f, 0, "School");
                // Replace swaps the old event for one with the same row id but a later time, and
                // the re-sort puts it last.
                m.Replace(moved, first);
                Assert.Equal(new[] { "Marriage", "Job", "School" }, m.Ereignisse.Select(e => e.Row.description));
                m.Remove(moved);
                // Add, Replace and Remove each raised EventsChanged once, three in all, and Remove
                // shrinks the grid back to two event rows.
                Assert.Equal(3, changes);
                Assert.Equal(2, m.TimeEventCombinations.GetLength(0));
            }
        }

        [Fact]
        public void LordRange_IsTheRangeOfBirthTimesInWhichTheDashaOfTheLevelHoldsTheEvent()
        {
            using (new TestData())
            {
                int id = DataCmd.Item.insertClient(null, "Weber", "Anna", 0, 2, 0, null, 1, 2);
                Event(id, 22.5, "Marriage");
                var m = new BTREventManager(id, "Anna Weber", Pos, 5);
                m.SetBirthTimes(new AstroDateRange(Birth.Date.AddMinutes(-10), Birth.Date.AddMinutes(10)));
                // Column 2 is the middle of the five birth times, which is the birth itself.
                BTRTimeEventCombination c = m.TimeEventCombinations[0, 2];
                Func<AstroDate, string> sig4 = t => m.LordsAt(m.Ereignisse[0], t).GetSignature(4);

                // The level-5 lord range is the span of birth times around c.Time over which the
                // signature stays the same. It matches 0.05 s inside each end and differs 0.05 s
                // outside.
                AstroDateRange prana = c.EnsureLordRange(5);
                Assert.True(prana.Begin < c.Time && c.Time < prana.End && prana.Span.TotalMinutes < 20);
                Assert.Equal(c.Lords.GetSignature(4), sig4(prana.Begin.AddSeconds(0.05)));
                Assert.Equal(c.Lords.GetSignature(4), sig4(prana.End.AddSeconds(-0.05)));
                Assert.NotEqual(c.Lords.GetSignature(4), sig4(prana.Begin.AddSeconds(-0.05)));
                Assert.NotEqual(c.Lords.GetSignature(4), sig4(prana.End.AddSeconds(0.05)));
                // A second call returns the same object, so the range is computed once and kept on
                // the combination.
                Assert.Same(prana, c.EnsureLordRange(5));

                // the maha dasha holds the event at every birth time of the range
                Assert.True(c.EnsureLordRange(1).HasSameValues(m.TotalBirthTimeRange));
            }
        }
    }
}
