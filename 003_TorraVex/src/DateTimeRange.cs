/*
 * Holds an immutable pair of DateTime values with their distance and a text form, and offers two
 * orderings. CompareTo sorts ranges by their begin only. The nested DateFindComparer reports a
 * range as equal to another when it starts after that one's begin and ends no later than its end.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace TorraVex
{
    [ImmutableObject(true)]
    public class DateTimeRange : IComparable
    {
        #region Members

        DateTime _begin;
        DateTime _end;

        #endregion

        #region Properties

        public DateTime Begin
        {
            get
            {
                return _begin;
            }
        }

        public DateTime End
        {
            get
            {
                return _end;
            }
        }

        /// <summary>
        /// Never negative: if Begin lies after End the subtraction is reversed, so Begin 10:00 and
        /// End 08:00 gives 02:00.
        /// </summary>
        public TimeSpan Span
        {
            get
            {
                if (_begin > _end)
                {
                    return _begin - _end;
                }
                else
                {
                    return _end - _begin;
                }
            }
        }
        #endregion

        #region Constructor

        public DateTimeRange(DateTime Begin, DateTime End)
        {
            _begin = Begin;
            _end = End;
        }

        #endregion
        
        #region Functions

        public override string ToString()
        {
            return _begin.ToString() + " - " + _end.ToString() + " (" + this.Span + ")";
        }

        #endregion
        
        public int CompareTo(object o)
        {
            // An o that is not a DateTimeRange throws InvalidCastException here, and a null o
            // fails at the field access below; End plays no part in the order.
            DateTimeRange dtr = (DateTimeRange)o;
            return _begin.CompareTo(dtr._begin);
        }
        
        public bool IsInRange(DateTime Date)
        {
            // Both ends are inclusive; if Begin lies after End, no date passes both tests and the
            // result is false.
            return Begin <= Date &&  End >= Date;
        }

        public class DateFindComparer : IComparer<DateTimeRange>
        {
            // Vergleich liefert 0, wenn der erste Zeitraum nach dem Beginn
            // des zweiten beginnt und nicht nach dessen Ende endet.
            public int Compare(DateTimeRange x, DateTimeRange y)
            {
                int Result = x._begin.CompareTo(y._begin);
                // Example: x 05..08 against y 01..10 gives Result 1 and x ends inside y, so 0;
                // equal begins already give 0, and x starting earlier keeps -1.
                if (Result > 0 && x._end <= y._end) return 0;
                return Result;
            }
        }
    }
}
