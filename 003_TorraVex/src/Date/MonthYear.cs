/*
 * Stores a month and a year as one value that can be compared, shifted and measured against a
 * fixed base of January 2000. The number of months since that base fits in a short and can be
 * turned back into a value. Ordering compares year first, then month.
 */
using System;

namespace TorraVex.Date
{
    public struct MonthYear
    {
        public static DateTime Year2000;
        /// <summary>
        /// Set by the static constructor; Month2000 and the int constructor both count from these
        /// values.
        /// </summary>
        public static MonthYear MYear2000;

        private int _month;
        private int _year;

        public int Month { get { return _month; } }
        public int Year { get { return _year; } }

        public DateTime Date { get { return new DateTime(_year, _month, 1); } }
        /// <summary>
        /// Counts months from year 0. For example, year 2001 month 3 gives 2001 * 12 + 2 = 24014;
        /// the base gives 24000, so Month2000 is 14.
        /// </summary>
        public int TotalMonth { get { return (_year * 12) + (_month - 1); } }
        public static MonthYear Now { get { return new MonthYear(DateTime.Now.Year, DateTime.Now.Month); } }
        public static short NowMonth2000 { get { return GetDiffInMonth(MonthYear.Now, MonthYear.MYear2000); } }
        public short Month2000 { get { return GetDiffInMonth(this, MonthYear.MYear2000); } }
        public byte DaysInMonth { get { return DateTimeFct.GetDaysInMonth(this.Date); } }
        /// <summary>
        /// Month 0 and year 0 are allowed only for this value. Date, and the members built on it,
        /// throw for it because DateTime rejects year 0.
        /// </summary>
        public static MonthYear Empty { get { return new MonthYear(0, 0); } }
        public bool IsEmpty { get { return (_month == 0) && (_year == 0); } }
        
        static MonthYear()
        {
            Year2000 = new DateTime(2000, 1, 1);
            MYear2000 = new MonthYear(2000, 1);
        }
        public MonthYear(int Year, int Month)
        {
            // Allows Month 0 and Year 0 so that Empty can be built; other values are limited to
            // months 0–12 and years 0–4600.
            if ((Year < 0) || (Month < 0) || (Month > 12) || (Year > 4600))
                throw new Exception("Ungültiges Datum!");
            _year = Year;
            _month = Month;
        }
        public MonthYear(DateTime Date)
        {
            if (Date.Year > 4600)
                throw new Exception("Ungültiges Datum!");
            _year = Date.Year;
            _month = Date.Month;
        }
        /// <summary>
        /// Negative values count back from the base. Values above 32000 are rejected before
        /// AddMonths runs.
        /// </summary>
        public MonthYear(int Month2000)
        {
            if (Month2000 > 32000)
                throw new Exception("Ungültiges Datum!");
            DateTime Dt = Year2000.AddMonths(Month2000);
            _year = Dt.Year;
            _month = Dt.Month;
        }

        public override string ToString()
        {
            // Written without padding as year-month, for example "2001-3".
            return _year + "-" + _month;
        }
        public static MonthYear FromDateTime(DateTime Date)
        {
            return new MonthYear(Date);
        }
        public static MonthYear FromMonth2000(int Month2000)
        {
            return new MonthYear(Month2000);
        }
        public MonthYear AddMonths(int Months)
        {
            // Goes through DateTime.AddMonths, so the year changes when a month count passes
            // December or January.
            return new MonthYear(this.Date.AddMonths(Months));
        }
        public MonthYear AddYears(int Years)
        {
            return new MonthYear(_year + Years, _month);
        }
        /// <summary>
        /// Gives the time between the first days of the two months, not a number of months.
        /// </summary>
        public static TimeSpan operator -(MonthYear x, MonthYear y)
        {
            return x.Date - y.Date;
        }
        public static bool operator ==(MonthYear x, MonthYear y)
        {
            return x._year == y._year && x._month == y._month;
        }
        public override bool Equals(object obj)
        {
            return base.Equals(obj);
        }
        /// <summary>
        /// Uses TotalMonth, so values that are equal under == get the same hash.
        /// </summary>
        public override int GetHashCode()
        {
            return TotalMonth;
        }
        public static bool operator !=(MonthYear x, MonthYear y)
        {
            return x._year != y._year || x._month != y._month;
        }
        public static bool operator >(MonthYear x, MonthYear y)
        {
            return x._year > y._year || (x._year == y._year && x._month > y._month);
        }
        public static bool operator <(MonthYear x, MonthYear y)
        {
            return x._year < y._year || (x._year == y._year && x._month < y._month);
        }
        public static bool operator >=(MonthYear x, MonthYear y)
        {
            return x._year > y._year || (x._year == y._year && x._month >= y._month);
        }
        public static bool operator <=(MonthYear x, MonthYear y)
        {
            return x._year < y._year || (x._year == y._year && x._month <= y._month);
        }
        public static short GetDiffInMonth(DateTime Date1, DateTime Date2)
        {
            return MonthYear.GetDiffInMonth(new MonthYear(Date1), new MonthYear(Date2));
        }
        public static short GetDiffInMonth(MonthYear Date1, MonthYear Date2)
        {
            // Convert.ToInt16 throws an OverflowException when the difference is outside the range
            // of a short.
            return Convert.ToInt16(Date1.TotalMonth - Date2.TotalMonth);
        }
    }
}
