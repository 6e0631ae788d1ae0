/*
 * Builds one client in a fresh database and checks the annual chart: the solar return found for a
 * chosen year of life, and the lunar returns that fill that year. It also checks how Mode,
 * VarshphalDatesIndex and VarshphalUseLunarMode decide which chart BirthData and VarshBirthData
 * return. The constructor writes the client row, its birth date and its place before FromID reads
 * them back. Dispose drops the database copy.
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
    /// The annual chart of a client born in Berlin on 12 July 1975 at 14:30 (no summer time then), in its 42nd year
    /// of life (41 completed years, July 2016, summer time).
    /// </summary>
    public class VarshphalTests : IDisposable
    {
        /// <summary>
        /// Field initializers run before the constructor body, so the fresh databases exist before
        /// the client is inserted.
        /// </summary>
        readonly TestData _db = new TestData();
        readonly symevioClientItem _client;
        /// <summary>
        /// The time is given as a fractional hour: 14.5 is 14:30 local time.
        /// </summary>
        static readonly AstroDate Birth = AstroDate.FromAstroDate(1975, 7, 12, 14.5);

        public VarshphalTests()
        {
            int id = DataCmd.Item.insertClient(null, "Varsh", "Anna", 2, 1, 0, "", 1, 2);
            ClientDate.FromValues(id, Birth, (byte)1).Save(SqlWriteMode.Insert);
            ClientPosition.FromValues(id, "Berlin", "Berlin", "Deutschland", 1, 0, 1, 1).Save(SqlWriteMode.Insert, id);
            _client = symevioClientItem.FromID(id);
        }

        public void Dispose() { _db.Dispose(); }

        /// <summary>
        /// Gives the short angle between two longitudes in arcseconds. The +180 before Norm and the
        /// -180 after it fold the difference around zero, so 359 and 1 degrees give 2 degrees,
        /// which is 7200 arcseconds.
        /// </summary>
        static double Arc(Degree A, Degree B) { return Math.Abs(dalvinorKundali.Norm(A.FloatDeg - B.FloatDeg + 180) - 180) * 3600; }

        [Fact]
        public void SolarReturn_IsTheSunAtItsNatalLongitude_AndEveryPartShowsItInVarshphalMode()
        {
            symevioClientItem c = _client;
            dalvinorKundali natal = c.BirthData.Kundali;
            // Year 41 counts completed years, and solar mode yields exactly one return date near
            // that year's birthday.
            c.VarshphalYear = 41;
            Assert.Equal(1, c.VarshphalDatesCount);
            DatePosition r = c.DatePositions[0];
            Assert.Equal(1, r.DST);
            Assert.InRange(r.Date.JD - AstroDate.FromAstroDate(2016, 7, 12, 14.5).JD, -1, 1);
            Assert.Same(natal, c.BirthData.Kundali);                                     // natal mode: the birth chart
            c.Mode = symevioClientItem.ViewMode.Varshphal;
            // Once the mode is Varshphal, BirthData returns the return chart instead of the natal
            // one.
            Assert.Same(c.VarshBirthData, c.BirthData);
            Assert.Equal(r.Date.JD, c.BirthData.PlaceLocal.Date.JD, 9);
            // The return chart's Sun must lie within 2 arcseconds of the natal Sun.
            Assert.InRange(Arc(c.BirthData.Kundali.Sun.Longitude, natal.Sun.Longitude), 0, 2);
            // (r + 40) % 12 + 1 moves 41 raashis on and stays within 1..12; for example, lagna 12
            // gives 52 % 12 + 1 = 5.
            Assert.Equal((natal.Lagna.Rashi + 40) % 12 + 1, c.CalcMunthaRaashi());     // 41 raashis on from the birth lagna
        }

        [Fact]
        public void LunarReturns_FillTheYear_AndTheIndexWrapsAndSelectsTheChart()
        {
            symevioClientItem c = _client;
            dalvinorKundali natal = c.OriginalBirthData.Kundali;
            c.VarshphalYear = 41;
            double solar = c.DatePositions[0].Date.JD;
            // Lunar mode replaces the single solar date with the Moon's returns to its natal
            // longitude through the year.
            c.VarshphalUseLunarMode = true;
            int n = c.VarshphalDatesCount;
            Assert.InRange(n, 13, 14);
            // The first lunar return falls within one sidereal month of the solar return, and the
            // last falls before the year ends.
            Assert.InRange(c.DatePositions[0].Date.JD - solar, 0, 27.6);
            Assert.InRange(c.DatePositions[n - 1].Date.JD - solar, 327, vedSettings.SiderealYearLength);
            c.Mode = symevioClientItem.ViewMode.Varshphal;
            // Out-of-range indexes wrap rather than fail: -1 becomes n - 1, and n becomes 0.
            c.VarshphalDatesIndex = -1;
            Assert.Equal(n - 1, c.VarshphalDatesIndex);
            Assert.Equal(c.DatePositions[n - 1].Date.JD, c.VarshBirthData.PlaceLocal.Date.JD, 9);
            Assert.InRange(Arc(c.VarshBirthData.Kundali.Moon.Longitude, natal.Moon.Longitude), 0, 2);
            c.VarshphalDatesIndex = n;
            Assert.Equal(0, c.VarshphalDatesIndex);
            c.VarshphalDatesIndex = n - 1;
            c.VarshphalUseLunarMode = false;                                             // the kept index wraps for the one solar date
            Assert.Equal(0, c.VarshphalDatesIndex);
            Assert.Equal(solar, c.VarshBirthData.PlaceLocal.Date.JD, 9);
        }
    }
}
