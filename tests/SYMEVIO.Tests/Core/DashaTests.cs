/*
 * Tests the Vimshottari dasha tree that dalvinorDashas builds for the reference birth. It covers
 * maha dashas with the balance at birth, antar dashas opened on demand, opening down to a date,
 * flattening, date filters, distance presets, lord combinations and the yearly modes. Nodes start
 * closed: Open, OpenDate, OpenLevel, CalcLinesNearDateRec and FindGrahaCombinationRec fill in
 * children, and Close empties them. FindNearestDate and FlattenTree see only what has been opened
 * unless told to open. The constructor sets English without Sanskrit because lord names and texts
 * are compared as strings.
 */
using System;
using System.Linq;
using SYMEVIOCore;
using TorraVex.Date;
using Xunit;

namespace SYMEVIO.Tests.Core
{
    /// <summary>
    /// Dashas of the reference birth of KundaliTests: the Moon at 93.983568° (3°59' Cancer) has passed 0.048768 of
    /// Pushya, the nakshatra of Saturn, so 0.926587 of Saturn's 19 years had run at birth.
    /// </summary>
    public class DashaTests
    {
        static readonly DatePosition Birth = KundaliTests.Delhi1947;
        /// <summary>
        /// Elapsed is measured in years: 0.048768 of the nakshatra passed × 19 years = 0.926587
        /// years of Saturn before birth.
        /// </summary>
        const double Year = vedSettings.LengthOfYear, Elapsed = 0.926587;
        /// <summary>
        /// The maha dashas start from the birth nakshatra's lord. Saturn appears twice because the
        /// 120-year cycle begins partway through Saturn and comes back to it at the end.
        /// </summary>
        static readonly Planets[] Order = { Planets.Saturn, Planets.Mercury, Planets.Ketu, Planets.Venus, Planets.Sun, Planets.Moon, Planets.Mars, Planets.Rahu, Planets.Jupiter, Planets.Saturn };

        public DashaTests()
        {
            vedStrings.Sprache = Sprachen.Englisch;
            vedStrings.UseSanskrit = false;
        }

        static string Lords(System.Collections.Generic.IEnumerable<DashaNode> Nodes) { return string.Join(" ", Nodes.Select(n => n.Graha)); }

        [Fact]
        public void MahaDashas_StartWithTheBalanceOfSaturn_AndRunTo120Years()
        {
            DashaNode root = new dalvinorDashas(Birth).GetMahaDashas();
            Assert.Equal(Order, root.Nodes.Select(n => n.Graha).ToArray());
            DashaNode sa = root.Nodes[0];
            Assert.Equal(1, sa.Level);
            // The first dasha begins 0.926587 years before birth.
            Assert.Equal(Birth.Date.JD - Elapsed * Year, sa.Begin.JD, 2);
            Assert.Equal(19 * Year, sa.Duration, 6);
            Assert.Equal(Birth.Date.JD, sa.DisplayDate.JD, 6);                      // shown from birth, with the balance
            // The displayed duration is the balance, (19 − 0.926587) years ≈ 18.07 years, which
            // the text below shows as 18y 0m 26d.
            Assert.Equal((19 - Elapsed) * Year, sa.DisplayDuration.TotalDays, 2);
            for (int i = 1; i < 10; i++)
                Assert.Equal(root.Nodes[i - 1].Range.End.JD, root.Nodes[i].Begin.JD, 6);
            // the second Saturn dasha is cut at 120 years
            Assert.Equal(Birth.Date.JD + 120 * Year, root.Nodes[9].DisplayDate.JD + root.Nodes[9].DisplayDuration.TotalDays, 6);
            Assert.Empty(sa.Nodes);                                                   // closed until opened
            Assert.Equal("Saturn " + sa.DisplayDate.ToDateString() + " (18y 0m 26d)", sa.ToString());
        }

        [Fact]
        public void AntarDashas_StartWithTheirMahaLord_EachLordsShareOfTheMaha()
        {
            DashaNode me = new dalvinorDashas(Birth).GetMahaDashas().Nodes[1];
            me.Open();
            Assert.Equal(Order.Skip(1).Take(9).ToArray(), me.Nodes.Select(n => n.Graha).ToArray());
            // An antar's duration is maha years × antar lord years / 120. For example Mercury
            // within Mercury is 17×17/120 ≈ 2.41 years, and Ketu within Mercury is 17×7/120.
            Assert.Equal(17 * 17 / 120.0 * Year, me.Nodes[0].Duration, 6);
            Assert.Equal(17 * 7 / 120.0 * Year, me.Nodes[1].Duration, 6);
            // The nine antars fill the maha, so the last one ends where its parent ends.
            Assert.Equal(me.Range.End.JD, me.Nodes[8].Range.End.JD, 6);
            Assert.All(me.Nodes, n => Assert.Same(me, n.Parent));
            me.Close();
            Assert.Empty(me.Nodes);
        }

        [Fact]
        public void OpenDate_OpensThePathToThePranaDashaHoldingTheDate_FindNearestDateFindsItInTheOpenedTree()
        {
            AstroDate date = AstroDate.FromAstroDate(1990, 6, 1, 12);
            DashaNode root = new dalvinorDashas(Birth).GetMahaDashas();
            // Before anything is opened, the search can only reach the level-1 node that holds the
            // date.
            Assert.Same(root.Nodes[3], root.FindNearestDate(date, true, true));       // Venus, nothing opened yet
            var path = new System.Collections.Generic.List<DashaNode>();
            // OpenDate opens nodes down to level 5 along the date, appends each one to path on the
            // way, and returns the deepest.
            DashaNode prana = root.OpenDate(date, path);
            Assert.Equal(5, prana.Level);
            Assert.Equal(new[] { 1, 2, 3, 4, 5 }, path.Select(n => n.Level));
            Assert.All(path, n => Assert.True(n.Range.IsIn(date)));
            Assert.Same(prana, root.FindNearestDate(date, true, true));
            // With the third argument false, the result is the maha dasha rather than the opened
            // prana dasha.
            Assert.Same(root.Nodes[3], root.FindNearestDate(date, true, false));
            Assert.Same(root.Nodes[0], root.FindNearestDate(Birth.Date.AddDays(-1), true, false));   // before all: the first
            // A null path list is accepted.
            Assert.Null(root.OpenDate(Birth.Date.AddDays(-400), null));                  // before the first dasha
        }

        [Fact]
        public void FlattenTree_GivesTheLevelsInDateOrder_OpeningOnlyWhenAsked()
        {
            DashaNode root = new dalvinorDashas(Birth).GetMahaDashas();
            // No node is open yet, so level 2 is empty.
            Assert.Empty(root.FlattenTree(2, 2));
            root.Nodes[1].Open();
            // The 10 mahas plus the 9 open antars of Mercury: the children already open are
            // included.
            Assert.Equal(10 + 9, root.FlattenTree(1).Count);
            // With false, closed nodes are opened as needed: nine mahas give 81 antars, and the
            // cut last Saturn gives only 1.
            Assert.Equal(9 * 9 + 1, root.FlattenTree(2, 2, false).Count);           // the last Saturn is cut in its first antar
            var both = root.FlattenTree(1, 2);
            // Levels 1 and 2 together give 10 + 82 nodes in date order, with each maha followed by
            // its antars.
            Assert.Equal(10 + 82, both.Count);
            Assert.Equal(new[] { 1, 2, 2 }, both.Take(3).Select(n => n.Level));
            Assert.True(both.Where(n => n.Level == 2).Select(n => n.Begin.JD).SequenceEqual(both.Where(n => n.Level == 2).Select(n => n.Begin.JD).OrderBy(j => j)));
        }

        [Fact]
        public void DateFilter_ListsOnlyTheDashasReachingIntoIt_ShownFromItsStart()
        {
            AstroDate min = AstroDate.FromAstroDate(1980, 1, 1), max = AstroDate.FromAstroDate(2000, 1, 1);
            // Only dashas that overlap the range from min to max are kept, and the first one is
            // shown from min rather than from its real begin.
            DashaNode root = new dalvinorDashas(Birth, Birth, DashasVarshphalMode.Normal, min, max).GetMahaDashas();
            Assert.Equal("Mercury Ketu Venus", Lords(root.Nodes));
            Assert.Equal(min.JD, root.Nodes[0].DisplayDate.JD, 6);
            root.OpenLevel(2);
            Assert.All(root.FlattenTree(2, 2), n => Assert.True(n.Range.End > min && n.Begin < max));
        }

        [Fact]
        public void DistancePresets_OpenTheLevelsNearTheDate()
        {
            long y = vedSettings.TicksPerYear;
            // With true, the n distances step down evenly from 120 years. With false they shrink
            // by a factor of 3 per level: 120, 40, then 13.33 years.
            Assert.Equal(new[] { 120 * y, 90 * y, 60 * y, 30 * y }, dalvinorDashas.CreateDistance(4, true));
            Assert.Equal(new[] { 120 * y, 40 * y, 120 * y / 9 }, dalvinorDashas.CreateDistance(3, false));
            dalvinorDashas d = new dalvinorDashas(Birth);
            DashaNode root = d.GetMahaDashas();
            AstroDate date = AstroDate.FromAstroDate(1990, 6, 1);
            // Nodes are opened level by level while they lie within that level's distance of the
            // date, so deeper levels open only near it.
            d.CalcLinesNearDateRec(date, root.Nodes, dalvinorDashas.CreateDistance(3, false));
            Assert.All(root.Nodes, n => Assert.NotEmpty(n.Nodes));                 // every maha dasha lies within 120 years
            Assert.NotEmpty(root.Nodes[6].Nodes[0].Nodes);                           // Mars-Mars from 2025: within 40 years
            Assert.Empty(root.Nodes[8].Nodes[0].Nodes);                              // Jupiter-Jupiter from 2050: not
            Assert.Equal(4, root.FindNearestDate(date, true, true).Level);            // levels 3 opened within 13 years
            Assert.All(root.FlattenTree(4, 4), n => Assert.Empty(n.Nodes));
        }

        [Fact]
        public void FindGrahaCombination_OpensTheFirstPathOfTheLords()
        {
            DashaNode root = new dalvinorDashas(Birth).GetMahaDashas();
            // The 0 is the level to match first. The search opens the first path whose lords are
            // Venus, Moon, Mars and Rahu in turn and returns its deepest node.
            DashaNode n = root.FindGrahaCombinationRec(new[] { Planets.Venus, Planets.Moon, Planets.Mars, Planets.Rahu }, 0);
            Assert.Equal("Ve-Mo-Ma-Ra", n.GetLords(Birth.Date));
            // Only the matching path is opened: a single level-2 node has children.
            Assert.Equal(1, root.FlattenTree(2, 2).Count(x => x.Nodes.Count > 0));
        }

        [Fact]
        public void RunningDashas_AtBirthAndAtADateOfAnotherPlace()
        {
            DashaLords atBirth = dalvinorKundali.GetDashasRunning(Birth);
            Assert.Equal("Sa-Sa-Ke-Ve-Ra", vedStrings.DashaItemsToString(atBirth, "", true, false));
            // The maha's Balance equals 0.926587 / 19 ≈ 0.0488.
            Assert.Equal(Elapsed / 19, atBirth[0].Balance, 4);
            // the same moment as 1990-06-01 12:00 IST, in Berlin summer time
            AstroDate ist = AstroDate.FromAstroDate(1990, 6, 1, 12);
            // The lords must match those from opening the natal tree at the original date, so the
            // event moment is brought into the birth chart's time before the dashas are looked up.
            DashaLords now = dalvinorKundali.GetBTRDashasRunning(Birth, new TimeSet(ist.AddHours(-3.5), -1, 1));
            Assert.Equal(new dalvinorDashas(Birth).GetMahaDashas().OpenDate(ist, null).GetLords(Birth.Date), vedStrings.DashaItemsToString(now, "", true, false));
            Assert.Equal(0, now.GetGrahaIndex(Planets.Venus));                        // Venus maha dasha from 1989
        }

        [Fact]
        public void VarshphalDashas_FillTheYearFromTheVarshphalDate()
        {
            // The varshphal date is ten sidereal years after birth.
            DatePosition varsh = Birth.AdjustTime(Birth.Date.AddDays(10 * vedSettings.SiderealYearLength));
            // Mudda: Pushya (8) + 10 years gives Jyeshtha, Mercury's; no balance
            DashaNode mudda = new dalvinorDashas(varsh, Birth, DashasVarshphalMode.Kalamrit).GetMahaDashas();
            Assert.Equal("Mercury Ketu Venus Sun Moon Mars Rahu Jupiter Saturn", Lords(mudda.Nodes));
            Assert.Equal(varsh.Date.JD, mudda.Nodes[0].Begin.JD, 6);
            Assert.Equal(vedSettings.SiderealYearLength * 17 / 120, mudda.Nodes[0].Duration, 6);
            Assert.Equal(81, mudda.FlattenTree(2, 2).Count);                       // with the antar dashas
            // Patyayini of the birth chart: Moon 3.98, Mars 7.46, Lagna 7.76, Mercury 13.67 ... Sun 27.99 degrees in the sign
            DashaNode patya = new dalvinorDashas(Birth, Birth, DashasVarshphalMode.Varsha).GetMahaDashas();
            Assert.Equal("Moon Mars Ascendant Mercury Saturn Venus Jupiter Sun", Lords(patya.Nodes));
            // Patyayini durations come from differences between successive degrees: the Lagna's
            // share is (7.760147 − 7.456238) / 27.989017 of the year.
            Assert.Equal(vedSettings.SiderealYearLength * (7.760147 - 7.456238) / 27.989017, patya.Nodes[2].Duration, 3);
            // the natal Vimshottari in one year: Saturn's balance first
            DashaNode yearly = new dalvinorDashas(varsh, Birth, DashasVarshphalMode.Yearly).GetMahaDashas();
            // Yearly mode compresses the natal 120 years into one sidereal year. Saturn's elapsed
            // 0.926587 years therefore become 0.926587/120 of a year before the varshphal date,
            // and the nodes start closed.
            Assert.Equal(varsh.Date.JD - Elapsed / 120 * vedSettings.SiderealYearLength, yearly.Nodes[0].Begin.JD, 3);
            Assert.Empty(yearly.Nodes[0].Nodes);
        }
    }
}
