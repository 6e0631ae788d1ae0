/*
 * Checks the date and angle helpers of TorraVex: converting an AstroDate to and from a Julian day
 * and its data string, validating dates in the Gregorian and Julian calendars, testing integer
 * ranges for overlap, and parsing degree, minute and second text.
 */
using System;
using TorraVex;
using TorraVex.Date;
using Xunit;

namespace SYMEVIO.Tests.TorraVex
{
    public class DateAndDegreeTests
    {
        [Fact]
        public void AstroDate_ToAndFromJulianDay()
        {
            AstroDate d = AstroDate.FromAstroDate(2000, 1, 1, 12.0);
            // Noon of 1 January 2000 is Julian day 2451545.0, so the hour 12.0 must carry into the
            // day fraction, and converting back must give the same date and hour.
            Assert.Equal(2451545.0, d.JD, 6);
            AstroDate back = new AstroDate(2451545.0);
            Assert.Equal(2000, back.AstroYear);
            Assert.Equal(1, back.Month);
            Assert.Equal(1, back.Day);
            Assert.Equal(12, back.Hour);
            Assert.Equal(AstroDate.FromAstroDate(2000, 1, 1).JD, AstroDate.FromDataString(AstroDate.ToDataString(AstroDate.FromAstroDate(2000, 1, 1))).JD, 6);
        }

        [Fact]
        public void AstroDate_CalendarChecks()
        {
            Assert.True(AstroDate.CheckDate(2000, 2, 29));
            // 1900 is divisible by 100 but not by 400, so it has no 29 February in the Gregorian
            // calendar, while the Julian check below counts every fourth year as a leap year.
            Assert.False(AstroDate.CheckDate(1900, 2, 29));
            Assert.False(AstroDate.CheckDate(2001, 13, 1));
            Assert.True(AstroDate.CheckDate(1900, 2, 29, AstroDateCalendarType.Julian));
            Assert.Throws<AstroDateJulianDayOverflowException>(() => AstroDate.FromDataString("1"));
        }

        // The timeline places a text only where it covers no text placed before.
        [Fact]
        public void RangeCollection_HasNoGapWhereAWiderRangeCoversOne()
        {
            Assert.True(new Range<int>(3, 5).Intersects(new Range<int>(1, 10)));
            // The gap test over 70 to 165 fails because 90 to 125 lies inside it, and the exact
            // same range is no gap either.
            Assert.False(new RangeCollection<int> { new Range<int>(90, 125) }.IsGap(new Range<int>(70, 165)));
            Assert.False(new RangeCollection<int> { new Range<int>(90, 125) }.IsGap(new Range<int>(90, 125)));
        }

        [Fact]
        public void Degree_ParsesTheDegreeMinuteSecondForms()
        {
            Assert.Equal(270 + 32 / 60.0 + 10 / 3600.0, Degree.Parse("270° 32' 10''").FloatDeg, 6);
            Assert.Equal(15.5, Degree.Parse2("15°30'0''").FloatDeg, 6);
            // Sixty minutes is out of range, and a form without degree and minute signs is
            // rejected; both must throw the base Exception type itself, since Assert.Throws
            // matches the exact type.
            Assert.Throws<Exception>(() => Degree.Parse("15° 60' 0''"));
            Assert.Throws<Exception>(() => Degree.Parse("15 30 0"));
            Assert.Equal(123.456789, Degree.FromDataString(new Degree(123.456789).ToDataString()).FloatDeg, 6);
        }
    }
}
