/*
 * A value type that stores a moment as a Julian Day in a TimeSpan (its TotalDays is the JD) and
 * keeps calendar year, month, day and time of day beside it. Each constructor and factory computes
 * the JD first and then fills the calendar fields by converting that JD back through
 * swDateEphem.JDToDate, so the fields always follow the stored JD. Calendar input passes through
 * FromDate, which maps historical years to astronomical ones, and TryConvertDateToJD, which
 * range-checks before calling swDateEphem.DateToJD. Arithmetic and time-zone shifts work on the JD
 * and build new values, comparisons use a tolerance, and formatting expands tokens with names from
 * the current culture.
 */
using System;

namespace TorraVex.Date
{
    public struct AstroDate : System.IComparable, IFormatProvider
    {
        /// <summary>
        /// Three real levels; every alias below is the same numeric value as one of them, so the
        /// switches in ToDateString and ToTimeString treat an alias exactly like its target.
        /// </summary>
        public enum AstroDateFormatLevel
        {
            Shortest,
            Mid,
            Full,
            // Names the program uses for the three levels
            Short = Shortest, Small = Shortest, Compact = Shortest, Date = Shortest, Standard = Shortest, Normal = Shortest,
            Medium = Mid, MediumFormat = Mid, ShowSeconds = Mid, FullTimeSeconds = Mid, LowSeconds = Mid, ddmmyyyyHHmmss = Mid, Sonstige = Mid, MinutesOfEachHour = Mid,
            Long = Full, LongFormat = Full, NameDateTime = Full, AstroWithTime = Full
        }

        /// <summary>
        /// Tolerance in days used by ==, !=, &lt;=, &gt;= and CompareTo: 1.16e-06 days is about 0.1
        /// second, so JDs closer than that count as equal.
        /// </summary>
        public const double CompareError = 1.16e-06;

        /// <summary>
        /// Valid JD range, checked in ConvertJDToDate and FromDataString; a JD outside it throws
        /// AstroDateJulianDayOverflowException.
        /// </summary>
        public const double MinJDValue = 625697.5;
        public const double MaxJDValue = 2.8167874995E+06;

        /// <summary>
        /// Limits on the astronomical year, enforced only in TryConvertDateToJD.
        /// </summary>
        public const int MinYear = -2999;
        public const int MaxYear = 2999;

        public const double JDDay = 1;
        public const double JDHour = 0.08333333333333333;
        public const double JDMinute = 0.0013888888888888887;
        public const double JDSecond = 2.3148148148148147E-05;

        /// <summary>
        /// The JD is held as a span of days, so JD reads TotalDays and JDTicks reads Ticks of this
        /// one field.
        /// </summary>
        private System.TimeSpan _jd;
        /// <summary>
        /// Time of day produced by the JD-to-date conversion, not an independent input.
        /// </summary>
        private System.TimeSpan _time;
        /// <summary>
        /// Astronomical numbering, where year 0 exists; HistoricalYear converts it for display.
        /// </summary>
        private int _astroYear;
        private int _month;
        private int _day;

        public double JD {
            get { return this._jd.TotalDays; }
        }

        /// <summary>
        /// The JD in 100 ns ticks; passing it to the long constructor rebuilds the same stored
        /// value.
        /// </summary>
        public long JDTicks {
            get { return this._jd.Ticks; }
        }

        public AstroDate Date {
            // Rebuilds the same calendar day at hour 0 through FromAstroDate, always with the
            // Gregorian calendar.
            get { return AstroDate.FromAstroDate(this._astroYear, this._month, this._day, 0); }
        }

        public System.TimeSpan Time {
            get { return this._time; }
        }

        public int AstroYear {
            get { return this._astroYear; }
        }

        public int HistoricalYear {
            // E.g. astronomical year 0 gives historical -1, and -1 gives -2.
            get { return AstroDate.ConvertAstroDateToHistorialDate(this._astroYear); }
        }

        public int Month {
            get { return this._month; }
        }

        public int Day {
            get { return this._day; }
        }

        public int Hour {
            get { return this._time.Hours; }
        }

        /// <summary>
        /// Hours 13 to 23 become 1 to 11; 0 stays 0 and 12 stays 12.
        /// </summary>
        public int Hour12 {
            get {
                if (this._time.Hours > 12) {
                    return this._time.Hours - 12;
                    }
                return this._time.Hours;
                }
        }

        public int Minute {
            get { return this._time.Minutes; }
        }

        public int Second {
            get { return this._time.Seconds; }
        }

        public int Millisecond {
            get { return this._time.Milliseconds; }
        }

        public double FloatHour {
            get { return this._time.TotalHours; }
        }

        /// <summary>
        /// Same mapping as Hour12 but keeps the fractional part, e.g. 14:30 gives 2.5.
        /// </summary>
        public double FloatHour12 {
            get {
                if (this._time.Hours > 12) {
                    return this._time.TotalHours - 12;
                    }
                return this._time.TotalHours;
                }
        }

        public double FloatMinute {
            // Minutes of the hour with seconds and milliseconds as fraction, e.g. 10 min 30 s 500
            // ms gives 10 + 0.5 + 0.00833 = 10.50833; whole hours are not included.
            get { return this._time.Minutes + ((double)this._time.Seconds) / 60.0
                                + ((double)this._time.Milliseconds) / 60000.0; }
        }

        public System.DayOfWeek DayOfWeek {
            get {
                // JD days start at noon, so the 1.5 offset aligns the remainder with
                // System.DayOfWeek: JD 2451545.0 gives 2451546.5 % 7 = 6.5, cast to 6, Saturday.
                return (System.DayOfWeek)((int)((this.JD + 1.5) % 7));
                }
        }

        public bool HasValue {
            // A default struct has zero ticks and reports false; any value made by a constructor
            // lies at or above MinJDValue, so it reports true.
            get { return this._jd.Ticks > 0L; }
        }

        public static AstroDate Now {
            // Uses local system time read as a Gregorian date.
            get { return AstroDate.FromDateTime(System.DateTime.Now); }
        }

        #region constructors
        // Primary Constructor
        public AstroDate(long JDTicks)
        {
            // An out-of-range tick count makes ConvertJDToDate throw here, so no invalid value can
            // be constructed.
            this._jd = TimeSpan.FromTicks(JDTicks);
            AstroDate.ConvertJDToDate(
                AstroDateCalendarType.Gregorian,
                this._jd.TotalDays,
                out this._astroYear,
                out this._month,
                out this._day,
                out this._time);
            }

        public AstroDate(double JD)
        {
            // The fields are converted from _jd.TotalDays rather than from the argument, because
            // the TimeSpan holds whole ticks and its JD may differ slightly from the double passed
            // in.
            this._jd = TimeSpan.FromDays(JD);
            AstroDate.ConvertJDToDate(
                AstroDateCalendarType.Gregorian,
                this._jd.TotalDays,
                out this._astroYear,
                out this._month,
                out this._day,
                out this._time);
            }

        public AstroDate(double JD, AstroDateCalendarType Typ)
        {
            // Typ only selects the calendar in which the JD is split into year, month and day.
            this._jd = TimeSpan.FromDays(JD);
            AstroDate.ConvertJDToDate(
                Typ,
                this._jd.TotalDays,
                out this._astroYear,
                out this._month,
                out this._day,
                out this._time);
            }

        public static AstroDate FromDateTime(System.DateTime Date)
        {
            return AstroDate.FromDateTime(Date, AstroDateCalendarType.Gregorian);
        }

        public static AstroDate FromDateTime(System.DateTime Date, AstroDateCalendarType Typ)
        {
            // DateTime years start at 1, so reading them as historical years leaves them
            // unchanged; the time of day is passed as fractional hours.
            return AstroDate.FromDate(
                false,
                Date.Year,
                Date.Month,
                Date.Day,
                Date.TimeOfDay.TotalHours,
                Typ);
            }

        public static AstroDate FromHistoricalDate(int HistoricalYear, int Month, int Day, System.TimeSpan Time)
        {
            // Historical year 0 throws AstroDateNoHistoricalYearNullException; negative years
            // shift by one, e.g. -1 becomes astronomical 0.
            return AstroDate.FromDate(
                false,
                HistoricalYear,
                Month,
                Day,
                Time.TotalHours,
                AstroDateCalendarType.Gregorian);
            }

        public static AstroDate FromHistoricalDate(int HistoricalYear, int Month, int Day, System.TimeSpan Time, AstroDateCalendarType Typ)
        {
            return AstroDate.FromDate(
                false,
                HistoricalYear,
                Month,
                Day,
                Time.TotalHours,
                Typ);
            }

        public static AstroDate FromHistoricalDate(int HistoricalYear, int Month, int Day, double Hour)
        {
            return AstroDate.FromDate(
                false,
                HistoricalYear,
                Month,
                Day,
                Hour,
                AstroDateCalendarType.Gregorian);
            }

        public static AstroDate FromHistoricalDate(int HistoricalYear, int Month, int Day, int Hour, int Minute, int Second, int Millisecond)
        {
            // TimeSpan carries overflow into days, so e.g. Hour 25 gives TotalHours 25 and
            // TryConvertDateToJD then throws AstroDateTimeOverflowException.
            var t = new System.TimeSpan(0, Hour, Minute, Second, Millisecond);
            return AstroDate.FromDate(
                false,
                HistoricalYear,
                Month,
                Day,
                t.TotalHours,
                AstroDateCalendarType.Gregorian);
            }

        public static AstroDate FromHistoricalDate(int HistoricalYear, int Month, int Day, int Hour, int Minute, int Second, int Millisecond, AstroDateCalendarType Typ)
        {
            var t = new System.TimeSpan(0, Hour, Minute, Second, Millisecond);
            return AstroDate.FromDate(
                false,
                HistoricalYear,
                Month,
                Day,
                t.TotalHours,
                Typ);
            }

        public static AstroDate FromAstroDate(int AstroYear, int Month, int Day)
        {
            // The year is used as given, with no historical shift, so 0 and negatives are accepted
            // down to MinYear.
            return FromAstroDate(AstroYear, Month, Day, 0.0);
            }

        public static AstroDate FromAstroDate(int AstroYear, int Month, int Day, double Hour)
        {
            return AstroDate.FromDate(
                true,
                AstroYear,
                Month,
                Day,
                Hour,
                AstroDateCalendarType.Gregorian);
            }

        public static AstroDate FromAstroDate(int AstroYear, int Month, int Day, int Hour, int Minute, int Second, int Millisecond, AstroDateCalendarType Typ)
        {
            var t = new System.TimeSpan(0, Hour, Minute, Second, Millisecond);
            return AstroDate.FromDate(
                true,
                AstroYear,
                Month,
                Day,
                t.TotalHours,
                Typ);
            }

        /// <summary>
        /// Shared path of every calendar factory: optional year shift, date to JD with range
        /// checks, then JD back to fields so the stored fields match the JD.
        /// </summary>
        private static AstroDate FromDate(bool IsAstroYear, int Year, int Month, int Day, double Hour, AstroDateCalendarType Typ)
        {
            var Y = Year;
            if (!IsAstroYear) Y = AstroDate.ConvertHistorialDateToAstroDate(Year);

            AstroDate ret;
            // Starts from the default value so that every field is assigned by the two conversions
            // below.
            ret = new AstroDate();
            ret._jd = TimeSpan.FromDays(AstroDate.ConvertDateToJD(Typ, Y, Month, Day, Hour));
            // Converts from ret.JD, the value after TimeSpan storage, not from the intermediate
            // double.
            AstroDate.ConvertJDToDate(Typ, ret.JD, out ret._astroYear, out ret._month, out ret._day, out ret._time);
            return ret;
        }
        #endregion

        #region MajorFunctions

        /// <summary>
        /// Reads the text written by ToDataString; the range is checked here so an invalid number
        /// throws before construction.
        /// </summary>
        public static AstroDate FromDataString(string Data)
        {
            double Val = TorraVex.Conv.ToDouble(Data);
            if (Val < AstroDate.MinJDValue) throw new AstroDateJulianDayOverflowException();
            if (Val > AstroDate.MaxJDValue) throw new AstroDateJulianDayOverflowException();

            return new AstroDate(Val);
            }

        /// <summary>
        /// Legacy format of 15 characters: yyyyMMddHHmmss followed by an era flag, where "1" keeps
        /// the year and any other character negates it, e.g. "00440305120000" plus "0" gives
        /// historical -44.
        /// </summary>
        public static AstroDate FromOldDataString(string Data)
        {
            // Wrong length throws, while parse or conversion errors inside the try return the
            // default value with HasValue false.
            if (Data.Length != 15) throw new System.Exception("Ungültige Datumsdaten: " + Data);

            try
            {
                // A null provider makes ParseExact use the current culture; a year of "0000"
                // cannot be parsed and falls into the catch.
                System.DateTime Datum = System.DateTime.ParseExact(Data.Substring(0, 14), "yyyyMMddHHmmss", null);
                int Year = Datum.Year;
                if (Data.Substring(14) != "1") Year = -Year;
                return FromHistoricalDate(Year, Datum.Month, Datum.Day, Datum.TimeOfDay.TotalHours);
            } catch
            {
                return new AstroDate();
            }
        }

        /// <summary>
        /// Positive years are unchanged; 0 becomes -1 and -4 becomes -5, since historical counting
        /// has no year 0.
        /// </summary>
        public static int ConvertAstroDateToHistorialDate(int AstroDate)
        {
            if (AstroDate > 0) return AstroDate;

            return AstroDate - 1;
        }

        /// <summary>
        /// Inverse of the above: -1 becomes 0, -5 becomes -4, and 0 has no meaning, so it throws.
        /// </summary>
        public static int ConvertHistorialDateToAstroDate(int HistorialDate)
        {
            if (HistorialDate == 0) throw new AstroDateNoHistoricalYearNullException();

            if (HistorialDate < 0) return HistorialDate + 1;

            return HistorialDate;
        }

        public static bool CheckDate(int Year, int Month, int Day)
        {
            return CheckDate(Year, Month, Day, AstroDateCalendarType.Gregorian);
            }

        /// <summary>
        /// Asks swDateEphem.DateToJD directly at hour 0, so none of the range checks of
        /// TryConvertDateToJD apply and the year is passed through unchanged.
        /// </summary>
        public static bool CheckDate(int Year, int Month, int Day, AstroDateCalendarType Typ)
        {
            double Ret = 0;
            double T = 0;
            return swDateEphem.DateToJD(Year, Month, Day, T, Typ, out Ret);
        }

        /// <summary>
        /// Uses the tolerant comparisons, so for values within CompareError Min and Max both return
        /// Value1.
        /// </summary>
        public static AstroDate Min(AstroDate Value1, AstroDate Value2)
        {
            if (Value1 <= Value2) return Value1;
            return Value2;
        }

        public static AstroDate Max(AstroDate Value1, AstroDate Value2)
        {
            if (Value1 >= Value2) return Value1;
            return Value2;
        }

        #endregion

        #region Boolean, Arrithmetics

        public static bool operator ==(AstroDate x, AstroDate y)
        {
            // Equal when the JDs differ by no more than CompareError days.
            return TorraVex.coMath.NearlyEquals(x.JD, y.JD, AstroDate.CompareError);
            }

        public int CompareTo(object o)
        {
            // Casts o to AstroDate, so null or an object of another type throws instead of being
            // ordered.
            return TorraVex.coMath.NearlyCompareTo(this.JD, ((AstroDate)o).JD, AstroDate.CompareError);
            }

        public static bool operator !=(AstroDate x, AstroDate y)
        {
            return !TorraVex.coMath.NearlyEquals(x.JD, y.JD, AstroDate.CompareError);
            }

        public static AstroDate operator +(AstroDate x, System.TimeSpan y)
        {
            return x.Add(y);
            }

        public static System.TimeSpan operator -(AstroDate x, AstroDate y)
        {
            // Difference of the two JDs expressed as a TimeSpan of days.
            return System.TimeSpan.FromDays(x.JD - y.JD);
            }

        public static bool operator >(AstroDate x, AstroDate y)
        {
            // Strict comparison on raw JD with no tolerance, so two values that are == can still
            // be > or <, e.g. when they differ by 1e-7 days.
            return x.JD > y.JD;
            }

        public static bool operator <(AstroDate x, AstroDate y)
        {
            return x.JD < y.JD;
            }

        public static bool operator >=(AstroDate x, AstroDate y)
        {
            // Tolerant comparison using CompareError, unlike > and <.
            return TorraVex.coMath.NearlyGreaterEquals(x.JD, y.JD, AstroDate.CompareError);
            }

        public static bool operator <=(AstroDate x, AstroDate y)
        {
            return TorraVex.coMath.NearlySmallerEquals(x.JD, y.JD, AstroDate.CompareError);
            }

        public AstroDate Add(System.TimeSpan Spanne)
        {
            // Every Add method goes through the JD and the double constructor, so the fields are
            // recomputed in the Gregorian calendar and a result outside the JD range throws.
            return new AstroDate(this.JD + Spanne.TotalDays);
            }

        public AstroDate AddTicks(long Ticks)
        {
            return new AstroDate(this.JD + new TimeSpan(Ticks).TotalDays);
            }

        public AstroDate AddMilliseconds(double Milliseconds)
        {
            return new AstroDate(this.JD + TimeSpan.FromMilliseconds(Milliseconds).TotalDays);
            }

        public AstroDate AddSeconds(double Seconds)
        {
            return new AstroDate(this.JD + TimeSpan.FromSeconds(Seconds).TotalDays);
            }

        public AstroDate AddMinutes(double Minutes)
        {
            return new AstroDate(this.JD + TimeSpan.FromMinutes(Minutes).TotalDays);
            }

        public AstroDate AddHours(double Hours)
        {
            return new AstroDate(this.JD + TimeSpan.FromHours(Hours).TotalDays);
            }

        public AstroDate AddDays(double Days)
        {
            return new AstroDate(this.JD + Days);
            }

        /// <summary>
        /// Steps the month one at a time in the sign of Months and carries into the year, e.g.
        /// November plus 3 gives December, January (year + 1) and then February; 0 leaves the month
        /// unchanged. Day and time of day are kept.
        /// </summary>
        public AstroDate AddMonths(int Months)
        {
            var M = this._month;
            var Y = this._astroYear;

            int i;
            for (i = Math.Abs(Months); i > 0; i--)
            {
                M += Math.Sign(Months);
                if (M > 12)
                {
                    M = 1;
                    Y++;
                    }
                else if (M < 1)
                {
                    M = 12;
                    Y--;
                    }
                }

            double JD = 0;
            TorraVex.Date.AstroDate.TryConvertDateToJD(AstroDateCalendarType.Gregorian, Y, M, this._day, this._time.TotalHours, out JD);
            return new AstroDate(JD);
            }

        public AstroDate AddYears(int Years)
        {
            // Adds to the astronomical year, so historical 1 minus one year gives astronomical 0,
            // which is historical -1.
            var NewY = this._astroYear + Years;

            double Hour = 0;

            Hour = this._time.TotalHours;
            // Month, day and time are kept, and ConvertDateToJD throws AstroDateWrongDateException
            // if the converter rejects the resulting date.
            double JD = TorraVex.Date.AstroDate.ConvertDateToJD(AstroDateCalendarType.Gregorian, NewY, this._month, this._day, Hour);
            return new AstroDate(JD);
            }

        /// <summary>
        /// Ignores the year and tells whether the current local month, day and time have reached
        /// this value's position in the year.
        /// </summary>
        public bool DayInYearIsBeforeCurrentDayInYear()
        {
            var CurrentTime = System.DateTime.Now;
            if (CurrentTime.Month > this.Month) return true;

            if (CurrentTime.Month == this.Month)
            {
                // Compares days as hours plus time of day, e.g. this at 10th 08:00 (248) against
                // now at 10th 09:00 (249) gives true.
                if (CurrentTime.Day * 24 + CurrentTime.TimeOfDay.TotalHours >= this.Day * 24 + this.Time.TotalHours) return true;
                }

            return false;
            }
        #endregion

        #region ToString


        public override string ToString()
        {
            // Culture short date followed by HH:mm.
            return this.ToDateTimeString(AstroDateFormatLevel.Shortest);
            }

        public string ToJDString()
        {
            return JD.ToString();
            }


        /// <summary>
        /// Only positive astronomical years fit a DateTime; year 0 and earlier return null.
        /// </summary>
        public System.DateTime? ToDateTime()
        {
            if (this._astroYear > 0)
                return new System.DateTime(this._astroYear, this._month, this._day, this._time.Hours, this._time.Minutes, this._time.Seconds, this._time.Milliseconds);
            return null;
            }

        public string ToDateTimeString()
        {
            return this.ToDateTimeString(AstroDateFormatLevel.Shortest);
            }

        public string ToDateTimeString(AstroDateFormatLevel FormatLevel)
        {
            // Both parts use the same level, separated by one space.
            return this.ToDateString(FormatLevel) + " " + this.ToTimeString(FormatLevel);
            }

        public string ToDateString()
        {
            return this.ToDateString(AstroDateFormatLevel.Shortest);
            }

        public string ToDateString(AstroDateFormatLevel FormatLevel)
        {
            switch (FormatLevel)
            {
                case AstroDateFormatLevel.Shortest:
                    // The culture pattern is expanded by Format below rather than by DateTime, so
                    // it applies to years a DateTime cannot hold.
                    return this.Format(System.Threading.Thread.CurrentThread.CurrentCulture.DateTimeFormat.ShortDatePattern);
                case AstroDateFormatLevel.Mid:
                    return System.Threading.Thread.CurrentThread.CurrentCulture.DateTimeFormat.GetAbbreviatedDayName(this.DayOfWeek)
                        + " " + this.Format(System.Threading.Thread.CurrentThread.CurrentCulture.DateTimeFormat.ShortDatePattern);
                case AstroDateFormatLevel.Full:
                    return this.Format(System.Threading.Thread.CurrentThread.CurrentCulture.DateTimeFormat.LongDatePattern);
                // Values outside the three levels give an empty string.
                default:
                    return "";
                }
            }

        public string ToDefaultDateString()
        {
            return this.Format("dd.MM.yyyy");
            }

        public string ToTimeString()
        {
            return this.ToTimeString(AstroDateFormatLevel.Shortest);
            }

        /// <summary>
        /// Shortest shows hours and minutes, Mid adds seconds, and Full adds the ff token, the
        /// milliseconds padded to two digits.
        /// </summary>
        public string ToTimeString(AstroDateFormatLevel FormatLevel)
        {
            string Style = "";
            switch (FormatLevel)
            {
                case AstroDateFormatLevel.Shortest:
                    Style = "HH:mm";
                    break;
                case AstroDateFormatLevel.Mid:
                    Style += "HH:mm:ss";
                    break;
                case AstroDateFormatLevel.Full:
                    Style += "HH:mm:ss,ff";
                    break;
                }

            return this.Format(Style);
            }

        public string ToDefaultTimeString()
        {
            return this.Format("HH:mm:ss");
            }

        public static string ToDataString(AstroDate d)
        {
            // Writes the JD with 8 decimals, which is the format FromDataString reads back; 1e-8
            // days is about 0.86 ms.
            return TorraVex.Conv.DoubleToString(d.JD, 8);
            }

        public string ToDataString()
        {
            return ToDataString(this);
            }

        /// <summary>
        /// Writes the 15-character legacy format read by FromOldDataString; milliseconds are
        /// dropped.
        /// </summary>
        public string ToOldDataString()
        {
            var Year = this.HistoricalYear;
            var Neg = 1;
            // Negative historical years are written as their absolute value with flag 0, e.g. -44
            // becomes "0044" plus "0".
            if (this.HistoricalYear < 0)
            {
                Neg = 0;
                Year = -this.HistoricalYear;
                }

            // The index order puts the year first: year, month, day, hour, minute, second, then
            // the flag.
            return string.Format("{2:0000}{1:00}{0:00}{3:00}{4:00}{5:00}{6}", new object[]
                                                                                     {
                                                                                         this._day,
                                                                                         this._month,
                                                                                         Year,
                                                                                         this.Hour,
                                                                                         this.Minute,
                                                                                         this.Second,
                                                                                         Neg
                                                                                         });
            }
        #endregion

        #region IFormatProvider function

        public object GetFormat(Type formatType)
        {
            // Returns a boxed copy of this value only for ICustomFormatter, and null for any other
            // type.
            if (formatType == typeof(ICustomFormatter))
                return this;
            else
                return null;
            }

        /// <summary>
        /// Expands a pattern by replacing tokens with this value's parts, using day and month names
        /// from the current culture; for each letter the longer tokens are listed before the
        /// shorter ones.
        /// </summary>
        public string Format(string format)
        {
            var dtfm = System.Threading.Thread.CurrentThread.CurrentCulture.DateTimeFormat;
            var pc = new TorraVex.PairCollection<string, string>();
            pc.Add("dddd", dtfm.GetDayName(this.DayOfWeek));
            pc.Add("ddd", dtfm.GetAbbreviatedDayName(this.DayOfWeek));
            pc.Add("dd", this._day.ToString("00"));
            pc.Add("d", this._day.ToString());
            pc.Add("MMMM", dtfm.GetMonthName(this._month));
            pc.Add("MMM", dtfm.GetAbbreviatedMonthName(this._month));
            pc.Add("MM", this._month.ToString("00"));
            pc.Add("M", this._month.ToString());
            // The astronomical year is printed with at least two digits, so year 5 gives "05" and
            // year 0 or a negative year prints as such; "yyyy" is the only year token.
            pc.Add("yyyy", this._astroYear.ToString("00"));
            pc.Add("HH", this.Hour.ToString("00"));
            pc.Add("H", this.Hour.ToString());
            pc.Add("hh", this.Hour12.ToString("00"));
            pc.Add("h", this.Hour12.ToString());
            pc.Add("mm", this.Minute.ToString("00"));
            pc.Add("m", this.Minute.ToString());
            pc.Add("ss", this.Second.ToString("00"));
            pc.Add("s", this.Second.ToString());
            // The milliseconds are padded to two digits only, so 5 ms gives "05" and 250 ms gives
            // "250".
            pc.Add("ff", this.Millisecond.ToString("00"));
            pc.Add("f", this.Millisecond.ToString());

            return TorraVex.TextFct.ReplaceEx(format, pc);
            }
        #endregion

        #region Timezone ->  Local / UTC

        public AstroDate GetUTCDate(double TimeZone, int DST)
        {
            // Local to UTC: TimeZone is in hours west (positive west, as the atlas stores it), so it
            // is added, and DST in hours is removed. For TimeZone -1 and DST 1 (Berlin in summer), JD
            // changes by -2 hours.
            return new AstroDate(this.JD + ((TimeZone - DST) / 24));
            }

        public AstroDate GetLocalDate(double TimeZone, int DST)
        {
            // Inverse of GetUTCDate: for TimeZone -1 and DST 1 the JD moves forward by 2 hours.
            return new AstroDate(this.JD + ((-TimeZone + DST) / 24));
            }
        #endregion

        #region SwissEph

        /// <summary>
        /// Out-of-range parts throw rather than returning false; false comes only from
        /// swDateEphem.DateToJD. The day check does not know the length of the month, and Hour must
        /// lie in [0, 24).
        /// </summary>
        public static bool TryConvertDateToJD(AstroDateCalendarType Typ, int AstroYear, int Month, int Day, double Hour, out double JD)
        {
            if (AstroYear > MaxYear || AstroYear < MinYear) throw new AstroDateYearOverflowException();
            if (Month > 12 || Month < 1) throw new AstroDateMonthOverflowException();
            if (Day > 31 || Day < 1) throw new AstroDateDayOverflowException();
            if (Hour < 0 || Hour >= 24) throw new AstroDateTimeOverflowException();

            return swDateEphem.DateToJD(AstroYear, Month, Day, Hour, Typ, out JD);
            }

        public static double ConvertDateToJD(AstroDateCalendarType Typ, int AstroYear, int Month, int Day, double Hour)
        {
            double JD = 0;
            // Turns a false result from the converter into AstroDateWrongDateException.
            if (!TryConvertDateToJD(Typ, AstroYear, Month, Day, Hour, out JD)) throw new AstroDateWrongDateException();
            return JD;
            }

        public static void ConvertJDToDate(AstroDateCalendarType Typ, double JD, out int AstroYear, out int Month, out int Day, out System.TimeSpan Time)
        {
            AstroYear = 1;
            Month = 1;
            Day = 1;
            Time = new System.TimeSpan(0);
            double tmpH = 0;

            // Range check before the converter; this is what makes every constructor throw on an
            // out-of-range JD.
            if (JD < AstroDate.MinJDValue || JD > AstroDate.MaxJDValue) throw new AstroDateJulianDayOverflowException();

            swDateEphem.JDToDate(JD, Typ, out AstroYear, out Month, out Day, out tmpH);
            // The converter returns the hour as a fraction, e.g. 12.5 becomes 12:30.
            Time = System.TimeSpan.FromHours(tmpH);
            }
        #endregion

    }

    /// <summary>
    /// Thrown when historical year 0 is converted.
    /// </summary>
    public class AstroDateNoHistoricalYearNullException : System.Exception
    {
        public AstroDateNoHistoricalYearNullException() : base()
        {
        }
    }

    /// <summary>
    /// Thrown for a JD outside MinJDValue to MaxJDValue.
    /// </summary>
    public class AstroDateJulianDayOverflowException : System.Exception
    {
        public AstroDateJulianDayOverflowException() : base()
        {
        }
    }

    /// <summary>
    /// Thrown for an astronomical year outside MinYear to MaxYear.
    /// </summary>
    public class AstroDateYearOverflowException : System.Exception
    {
        public AstroDateYearOverflowException() : base()
        {
        }
    }

    /// <summary>
    /// Thrown for a month outside 1 to 12.
    /// </summary>
    public class AstroDateMonthOverflowException : System.Exception
    {
        public AstroDateMonthOverflowException() : base()
        {
        }
    }

    /// <summary>
    /// Thrown for a day outside 1 to 31.
    /// </summary>
    public class AstroDateDayOverflowException : System.Exception
    {
        public AstroDateDayOverflowException() : base()
        {
        }
    }

    /// <summary>
    /// Thrown for an hour outside [0, 24).
    /// </summary>
    public class AstroDateTimeOverflowException : System.Exception
    {
        public AstroDateTimeOverflowException() : base()
        {
        }
    }

    /// <summary>
    /// Thrown when the converter rejects a date whose parts passed the range checks.
    /// </summary>
    public class AstroDateWrongDateException : System.Exception
    {
        public AstroDateWrongDateException() : base()
        {
        }
    }
}
