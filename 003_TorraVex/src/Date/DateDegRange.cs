/*
 * Pairs a date range inherited from AstroDateRange with an orbRange of degrees. Sorting and
 * comparison come from the base class, and the degree range travels along unchanged. CreateNew and
 * Clone both give the new instance this object's orbRange.
 */
using System;
using System.Collections.Generic;

namespace TorraVex.Date
{
    public class DateDegRangeCollection : List<DateDegRange>
    {
    }

    /// <summary>
    /// The fields are set only in the constructors and have no setters, which keeps the attribute
    /// true.
    /// </summary>
    [System.ComponentModel.ImmutableObject(true)]
    public class DateDegRange : AstroDateRange
    {
        private orbRange _degRange;
        public orbRange DegRange { get { return this._degRange; } }
        public Degree DegBegin { get { return this._degRange.Min; } }
        public Degree DegEnd { get { return this._degRange.Max; } }

        public DateDegRange(AstroDate Begin, AstroDate End, Degree Min, Degree Max)
            : base(Begin, End)
        {
            this._degRange = new orbRange(Min, Max);
        }

        public DateDegRange(AstroDateRange DateRange, orbRange DegRange)
            : base(DateRange.Begin, DateRange.End)
        {
            this._degRange = DegRange;
        }

        public override string ToString()
        {
            return base.ToString() + ", " + this._degRange.ToString();
        }
        /// <summary>
        /// Ordering looks only at dates, so two items with equal dates but different orbRanges
        /// compare as 0.
        /// </summary>
        public override int CompareTo(object o)
        {
            return base.CompareTo(o);
        }
        /// <summary>
        /// Keeps the subtype: a range built from new dates stays a DateDegRange that carries this
        /// instance's orbRange.
        /// </summary>
        public override AstroDateRange CreateNew(AstroDate Begin, AstroDate End)
        {
            return new DateDegRange(new AstroDateRange(Begin, End), this._degRange);
        }

        public override object Clone()
        {
            return new DateDegRange(new AstroDateRange(this.Begin, this.End), this.DegRange);
        }
    }
}
