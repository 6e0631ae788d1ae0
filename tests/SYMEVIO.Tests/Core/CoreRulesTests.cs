/*
 * Checks small ordering and lookup rules of core types. Eclipses sort by their time of maximum,
 * tithis by their range, and a sorted DashaNode list is searched by date. KundaliTypes resolves
 * alternative spellings to one shared entry and gives each type a unique ID. Each object is built
 * with only the fields its rule reads.
 */
using System.Collections.Generic;
using SYMEVIOCore;
using TorraVex;
using TorraVex.Date;
using Xunit;

namespace SYMEVIO.Tests.Core
{
    public class CoreRulesTests
    {
        private static AstroDate D(double jd) { return new AstroDate(jd); }

        [Fact]
        public void Eclipses_SortByTheirTimeOfMaximum()
        {
            SunEclipse sun = new SunEclipse { TimesGlobalValue = new SolEclipseGlobalTimes { TimeOfMaximumEclipse = D(2451600) } };
            MoonEclipse moon = new MoonEclipse { MoonTimesData = new MoonEclipseTimes { TimeOfMaximumEclipse = D(2451500) } };
            List<BaseEclipse> l = new List<BaseEclipse> { sun, moon };
            // The solar maximum sits in TimesGlobalValue and the lunar one in MoonTimesData, and
            // sorting compares both through their time of maximum.
            l.Sort();
            Assert.Same(moon, l[0]);
            Assert.Equal(D(2451600).JD, sun.GetTimeOfMaximumEclipse().JD);
        }

        [Fact]
        public void Tithis_SortByTheirRange()
        {
            TithiItem a = new TithiItem { RangeValue = new AstroDateRange(D(2451546), D(2451547)), RealNrValue = 17 };
            TithiItem b = new TithiItem { RangeValue = new AstroDateRange(D(2451545), D(2451546)), RealNrValue = 16 };
            List<TithiItem> l = new List<TithiItem> { a, b };
            l.Sort();
            Assert.Same(b, l[0]);
            // The tithi whose RealNrValue is 17 must report Nr 2.
            Assert.Equal(2, a.Nr);
        }

        [Fact]
        public void DashaNode_ComparedWithADate_FindsTheNodeHoldingIt()
        {
            List<DashaNode> nodes = new List<DashaNode>();
            for (int i = 0; i < 3; i++)
                nodes.Add(new DashaNode { begin = D(2451545 + 100 * i), duration = 100 });
            // The index returned is that of the node whose span from begin to begin + duration
            // holds the date; 2451744.9 lies inside node 1, which spans 2451645 to 2451745.
            Assert.Equal(1, nodes.FindNearestInSortedListEx(D(2451645)));     // the begin belongs to the node
            Assert.Equal(1, nodes.FindNearestInSortedListEx(D(2451744.9)));
            Assert.Equal(-1, nodes.FindNearestInSortedListEx(D(2451500)));    // before the first node
            Assert.Equal(2, nodes.FindNearestInSortedListEx(D(2452000)));     // after the last one
        }

        [Fact]
        public void KundaliTypes_FindEverySpellingOfAChart()
        {
            Assert.Same(KundaliTypes.Find(KTyp.Navamsa), KundaliTypes.Find(KTyp.Navamsh));
            Assert.True(KundaliTypes.Find(KTyp.Navamsa).IsAmsh);
            Assert.Equal("D9", KundaliTypes.Find(KTyp.Navamsa).Name);
            // The KTyp value 1 resolves to the same entry as Lagna.
            Assert.Same(KundaliTypes.Find(KTyp.Lagna), KundaliTypes.Find((KTyp)1));
            Assert.True(KundaliTypes.Find(KTyp.Janma).Has5Avastha);
            Assert.Equal(KundaliTypes.Category.Additional, KundaliTypes.Find(KTyp.Transit).Category);
            // Every type has its own ID, since the set of IDs is as large as the array.
            Assert.Equal(KundaliTypes.Types.Length, new HashSet<KTyp>(System.Array.ConvertAll(KundaliTypes.Types, t => t.ID)).Count);
        }
    }
}
