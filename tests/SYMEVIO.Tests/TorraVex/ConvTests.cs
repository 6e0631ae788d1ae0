/*
 * Checks TorraVex's Conv helpers and StandardFct.GetCRC32. The readers fall back to a default or
 * to null on bad input, the writers produce text that reads back in any culture, and a few
 * formatting helpers are covered as well.
 */
using System;
using System.Globalization;
using System.Threading;
using TorraVex;
using Xunit;

namespace SYMEVIO.Tests.TorraVex
{
    public class ConvTests
    {
        [Fact]
        public void ToInt32_ReadsTheTextForm()
        {
            Assert.Equal(1, Conv.ToInt32('1', 0));
            // A character that is not a digit yields the supplied default instead of throwing;
            // DBNull does the same below.
            Assert.Equal(0, Conv.ToInt32('x', 0));
            Assert.Equal(42, Conv.ToInt32(" 42 "));
            Assert.Equal(7, Conv.ToInt32(DBNull.Value, 7));
            Assert.Null(Conv.ToNullInt32("1.5"));
            // Text that is not a whole number gives null, and so does one beyond Int32's
            // 2147483647.
            Assert.Null(Conv.ToNullInt32("99999999999"));
        }

        [Fact]
        public void WritersAndReadersRoundTrip_InAnyCulture()
        {
            CultureInfo old = Thread.CurrentThread.CurrentCulture;
            // German culture writes a comma as the decimal separator, so the expected dot shows
            // that the writers and readers ignore the current culture.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                string s = Conv.DoubleToString(2451545.123456789, 8);
                // Eight decimals round .123456789 to .12345679.
                Assert.Equal("2451545.12345679", s);
                Assert.Equal(2451545.12345679, Conv.ToDouble(s));
                Assert.Equal(1.25m, Conv.ToNullDecimal(Conv.DecimalToString(1.25m, 8)));
                // Zero decimals round 2.6 up to 3.
                Assert.Equal("3", Conv.DoubleToString(2.6, 0));
                Assert.True(Conv.ToBool(Conv.BoolToDB(true)));
                Assert.False(Conv.ToBool(Conv.BoolToDB(false)));
                DateTime d = new DateTime(2020, 2, 29, 13, 14, 15);
                Assert.Equal("'2020-02-29 13:14:15'", Conv.DateTimeToDB(d, true));
                Assert.Equal(d, Conv.DBToDateTime(Conv.DateTimeToDB(d), false));
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = old;
            }
        }

        [Fact]
        public void NullReaders_GiveNullForMissingOrBadValues()
        {
            Assert.Null(Conv.ToNullDouble(DBNull.Value));
            Assert.Null(Conv.ToNullDouble("abc"));
            Assert.Null(Conv.ToNullTrimmedString("   "));
            Assert.Equal("a", Conv.ToNullTrimmedString(" a "));
            Assert.False(Conv.HasValue("", true));
            // The flag decides whether an empty string counts as having no value.
            Assert.True(Conv.HasValue("", false));
            // One part that is not a number gives null for the whole array. So does a part count
            // below the third argument, as "1" with 2 shows.
            Assert.Null(Conv.StringToIntArray("1;x", ';', 1));
            Assert.Null(Conv.StringToIntArray("1", ';', 2));
            Assert.Equal(new[] { 3, 4 }, Conv.StringToIntArray("3;4", ';', 1));
        }

        [Fact]
        public void ArrayToSeparatedString_FiltersAndFallsBack()
        {
            Conv.ArrayToSeparatedStringIncludeProc even = o => (int)o % 2 == 0;
            Assert.Equal("2, 4", Conv.ArrayToSeparatedString(new[] { 1, 2, 3, 4 }, ", ", even, "-"));
            Assert.Equal("-", Conv.ArrayToSeparatedString(null, ", ", even, "-"));
            Assert.Equal("-", Conv.ArrayToSeparatedString(new[] { 1, 3 }, ", ", even, "-"));
        }

        [Fact]
        public void TimeSpanToString_CountsHoursPastADay()
        {
            // 11:40 plus 12:20 is one full day, and the hours are counted on to 24 instead of
            // wrapping to 0. Seconds are dropped, not rounded, so 9:05:59 gives 9:05.
            Assert.Equal("24:00", Conv.TimeSpanToString(new TimeSpan(11, 40, 0) + new TimeSpan(12, 20, 0)));
            Assert.Equal("9:05", Conv.TimeSpanToString(new TimeSpan(9, 5, 59)));
        }

        [Fact]
        public void Crc32_OfKnownText()
        {
            // cbf43926 is the standard CRC-32 check value of "123456789", written as eight
            // lowercase hex digits.
            Assert.Equal("cbf43926", StandardFct.GetCRC32("123456789"));
        }
    }
}
