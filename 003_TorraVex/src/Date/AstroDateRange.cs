using System;
using System.ComponentModel;
using System.Collections.Generic;

namespace TorraVex.Date
{
    /// <summary>
    /// This clas represents an astronomic date/time range.
    /// </summary>
    [ImmutableObject(true)]
    public class AstroDateRange : IComparable, ICloneable
    {
        /// <summary>
        /// This class provides a custom comparer for the comparison with a
        /// AstroDateRange.
        /// </summary>
        public class DateFindComparer : IComparer<AstroDateRange>
        {
            /// <summary>
            /// This method compares two AstroDateRange objects.
            /// </summary>
            /// <param name="x">First AstroDateRange.</param>
            /// <param name="y">Second AstroDateRange.</param>
            /// <returns></returns>
            public int Compare(AstroDateRange x, AstroDateRange y)
            {
                // Used for a search: a range starting after y and ending no later than y's end
                // compares as equal, so it is treated as a match. A range starting at the same
                // instant also gives 0. In every other case only the begin dates are compared, so
                // the result depends on the argument order and is not a total ordering for
                // sorting.
                int i = x._begin.CompareTo(y._begin);
                if (i > 0 && x._end <= y._end)
                    return 0;

                return i;
            }
        }

        // Members

        private AstroDate _begin;
        private AstroDate _end;
        private TimeSpan _span;

        #region Properties

        /// <summary>
        /// This property provides the begin date/time.
        /// </summary>
        public AstroDate Begin
        {
            get { return _begin; }
        }

        /// <summary>
        /// This property provides the end date/time.
        /// </summary>
        public AstroDate End
        {
            get { return _end; }
        }

        /// <summary>
        /// This property calculates the intermediate AstroDate.
        /// </summary>
        public AstroDate Middle
        {
            // This adds half the difference to Begin, so the result lands on the point halfway
            // between Begin and End.
            get { return _begin.AddDays((_end.JD - _begin.JD) / 2.0); }
        }

        /// <summary>
        /// This property provides the total time span of the time range.
        /// </summary>
        public TimeSpan Span
        {
            get { return _span; }
        }

        #endregion

        #region Ctor / Dtor / Factory

        /// <summary>
        /// This constructor builds a new AstroDateRangeInstance.
        /// </summary>
        /// <param name="Begin">the beginning date.</param>
        /// <param name="End">the end date.</param>
        public AstroDateRange(AstroDate Begin, AstroDate End)
        {
            _begin = Begin;
            _end = End;
            // The span is always non-negative even when Begin lies after End, because the later
            // Julian Day is subtracted from the earlier. For example, JD 10 and JD 12.5 in either
            // order give 2.5 days.
            if (_begin > _end)
                _span = TimeSpan.FromDays(_begin.JD - _end.JD);
            else
                _span = TimeSpan.FromDays(_end.JD - _begin.JD);
        }

        /// <summary>
        /// This static factory method provides AstroDateRange objects loaded from the
        /// specified string.
        /// </summary>
        /// <param name="s">the string to parse.</param>
        /// <returns>A new AstroDateRange instance or NULL if invalid range data has
        /// been provided or any errors occured during parsing.</returns>
        public static AstroDateRange LoadFromData(string s)
        {
            // The format is "begin|end", matching SaveToDataString. Any other number of '|' parts,
            // a parse error, or a begin after end yields null. A null string throws before the try
            // block is reached.
            string[] sData = s.Split('|');

            if (sData.Length == 2)
            {
                try
                {
                    AstroDate begin = AstroDate.FromDataString(sData[0]);
                    AstroDate end = AstroDate.FromDataString(sData[1]);
                    if (begin <= end)
                        return new AstroDateRange(begin, end);
                }
                catch
                {
                    return null;
                }
            }

            return null;
        }

        #endregion

        #region Methods

        /// <summary>
        /// This method saves this object to a string.
        /// </summary>
        /// <returns></returns>
        public string SaveToDataString()
        {
            // The same '|' separator is split on by LoadFromData, so a data string containing '|'
            // would not round-trip.
            return _begin.ToDataString() + "|" + _end.ToDataString();
        }

        /// <summary>
        /// This method provides a new AstroDateRange instance of the
        /// implementing class typ.
        /// </summary>
        /// <param name="Begin">the begin AstroDate for the new object.</param>
        /// <param name="End">the end AstroDate.</param>
        /// <returns>New AstroDateRange instance.</returns>
        public virtual AstroDateRange CreateNew(AstroDate Begin, AstroDate End)
        {
            return new AstroDateRange(Begin, End);
        }

        #endregion

        #region System.Object

        /// <summary>
        /// This method returns this object in string representation.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return _begin.ToString() + " - " + _end.ToString() + " (" + Span + ")";
        }

        #endregion

        #region IComparable Interface

        /// <summary>
        /// This method compairs this instance to an object.
        /// </summary>
        /// <param name="o">the object.</param>
        /// <returns>Compare result.</returns>
        public virtual int CompareTo(object o)
        {
            // Only Begin is compared, so ranges starting at the same instant sort as equal
            // whatever their ends. A non-range argument throws an InvalidCastException.
            return _begin.CompareTo(((AstroDateRange)o)._begin);
        }

        #endregion

        #region ICloneable Interface

        /// <summary>
        /// This method checks, if this object has the same values as the specified
        /// one.
        /// </summary>
        /// <param name="Range">the other range.</param>
        /// <returns>TRUE if the Begin/End values are the same as in current
        /// instance.</returns>
        public bool HasSameValues(AstroDateRange Range)
        {
            return (_begin == Range._begin) && (_end == Range._end);
        }

        /// <summary>
        /// This method provides a new copy of the current instance.
        /// </summary>
        /// <returns>Copied instance.</returns>
        public virtual object Clone()
        {
            // CreateNew and Clone return the base type unless a derived class overrides them.
            return new AstroDateRange(this._begin, this._end);
        }

        #endregion

        #region Special methods

        /// <summary>
        /// This method checks, if the specified AstroDate is part of this
        /// AstroDateRange.
        /// </summary>
        /// <param name="Date">the date to check</param>
        /// <returns>Checking result, if the date is in the range of time.</returns>
        public bool IsIn(AstroDate Date)
        {
            // Both ends are inclusive; IsInInner excludes them.
            return (Date >= _begin) && (Date <= _end);
        }

        /// <summary>
        /// This method checks, if the spedified date is in the inner boundried range
        /// of this instance' begin and end dates.
        /// </summary>
        /// <param name="Date">the date to check.</param>
        /// <returns></returns>
        public bool IsInInner(AstroDate Date)
        {
            return (Date > _begin) && (Date < _end);
        }

        /// <summary>
        /// This method calculates equal time points between begin and end. The resolution
        /// of the time points depends on the total time span is in range. E.g. if resolution
        /// is in month range, the time points are defined on the 1st of every month. If the
        /// time resolution is in hours, the time points are defines on the hours of the days.
        /// </summary>
        /// <param name="Interval">the time interval of the time points.</param>
        /// <returns>array with the time points.</returns>
        public List<AstroDate> GetTimePoints(out DateTimeInterval Interval)
        {
            Interval = DateTimeInterval.Unknown;
            List<AstroDate> adl = new List<AstroDate>();

            // The thresholds go from coarse to fine. Over 732 days gives years, over 62 days gives
            // months, over 2 days gives days, over 2 hours gives hours, and over 2 minutes gives
            // minutes. Anything shorter returns an empty list with Interval left Unknown.
            if (_span.TotalDays > (2 * 366))
            {
                adl = GetTimePointsYears();
                Interval = DateTimeInterval.Years;
            }
            else if (_span.TotalDays > (2 * 31))
            {
                adl = GetTimePointsMonths();
                Interval = DateTimeInterval.Months;
            }
            else if (_span.TotalDays > 2)
            {
                adl = GetTimePointsDays();
                Interval = DateTimeInterval.Days;
            }
            else if (_span.TotalHours > 2)
            {
                adl = GetTimePointsHours();
                Interval = DateTimeInterval.Hours;
            }
            else if (_span.TotalMinutes > 2)
            {
                adl = GetTimePointsMinutes();
                Interval = DateTimeInterval.Minutes;
            }

            return adl;
        }

        private List<AstroDate> GetTimePointsYears()
        {
            List<AstroDate> list = new List<AstroDate>();
            // This walks backwards from the first of the end year and stops at the first point
            // before Begin, then reverses into ascending order. Every point lies between Begin and
            // End, but a Begin that falls mid-period has no point at its own boundary.
            for (AstroDate t = AstroDate.FromAstroDate(_end.AstroYear, 1, 1, 0.0);
                t >= this._begin; t = t.AddYears(-1))
            {
                list.Add(t);
            }

            list.Reverse();
            return list;
        }

        private List<AstroDate> GetTimePointsMonths()
        {
            List<AstroDate> list = new List<AstroDate>();
            // It starts at the first of End's month and steps back one month at a time, while the
            // point is still not before Begin.
            for (AstroDate t = AstroDate.FromAstroDate(_end.AstroYear, _end.Month, 1, 0.0);
                t >= this._begin; t = t.AddMonths(-1))
            {
                list.Add(t);
            }

            list.Reverse();
            return list;
        }

        private List<AstroDate> GetTimePointsDays()
        {
            List<AstroDate> list = new List<AstroDate>();
            // It starts at midnight of End's day and steps back one day at a time.
            for (AstroDate t = AstroDate.FromAstroDate(_end.AstroYear, _end.Month,
                _end.Day, 0.0); t >= this._begin; t = t.AddDays(-1.0))
            {
                list.Add(t);
            }

            list.Reverse();
            return list;
        }

        private List<AstroDate> GetTimePointsHours()
        {
            List<AstroDate> list = new List<AstroDate>();
            // It starts at the whole hour of End and steps back one hour at a time.
            for (AstroDate t = AstroDate.FromAstroDate(_end.AstroYear, _end.Month,
                _end.Day, (double)_end.Hour); t >= this._begin; t = t.AddHours(-1.0))
            {
                list.Add(t);
            }

            list.Reverse();
            return list;
        }

        private List<AstroDate> GetTimePointsMinutes()
        {
            List<AstroDate> list = new List<AstroDate>();
            // It starts at End truncated to the whole minute and steps back one minute at a time.
            // Unlike the other overloads, the Gregorian calendar is given explicitly here.
            for (AstroDate t = AstroDate.FromAstroDate(_end.AstroYear, _end.Month,
                _end.Day, _end.Hour, _end.Minute, 0, 0, AstroDateCalendarType.Gregorian);
                t >= this._begin; t = t.AddMinutes(-1.0))
            {
                list.Add(t);
            }

            list.Reverse();
            return list;
        }

        #endregion
    }
}
