using System.Collections.Generic;
using TorraVex.Date;

namespace SYMEVIOCore.Scoring
{
    /// <summary>
    /// Holds the results and extrema for one position across a date range.
    /// </summary>
    public class ScoringCache
    {
        internal DatePosition PosDataValue;
        internal NakshatraType NakshatraValue;
        internal int IntervalCount;
        internal RisingTimeCalculator RisingTimeValue;
        internal dalvinorTithis TithiSetValue;
        internal AstroDateCollection MinDatesCollection;
        /// <summary>
        /// A SortedList keyed by date, so each date may hold only one result and results iterate in
        /// date order.
        /// </summary>
        internal SortedList<AstroDate, ScoringResultItem> ResultsByDate;
        internal AstroDateCollection MaxDatesCollection;
        internal AstroDateCollection DatesCollection;
        internal AstroDate MinDateValue;
        internal AstroDate MaxDateValue;
        internal double AbsMinValue;
        internal double AbsMaxValue;

        public DatePosition PosData { get { return this.PosDataValue; } }

        public RisingTimeCalculator RisingTime { get { return this.RisingTimeValue; } }

        public AstroDateCollection ExtremaMinDates { get { return this.MinDatesCollection; } }

        public AstroDateCollection ExtremaMaxDates { get { return this.MaxDatesCollection; } }

        public AstroDate MinDate { get { return this.MinDateValue; } }

        public AstroDate MaxDate { get { return this.MaxDateValue; } }

        /// <summary>
        /// Extremes of the absolute score range, kept alongside the min and max dates.
        /// </summary>
        public double RelativeAbsMinValue { get { return this.AbsMinValue; } }

        public double RelativeAbsMaxValue { get { return this.AbsMaxValue; } }

        public ScoringCache(DatePosition Pos, AstroDateRange Range, NakshatraType MoonNakshatra, int MoonRashi)
        {
            throw new System.NotImplementedException();
        }

        /// <summary>
        /// The result for Date, calculated and stored when not yet there (IsNew tells which).
        /// </summary>
        public ScoringResultItem CalcAndInsertResults(AstroDate Date, ref bool IsNew) { throw new System.NotImplementedException(); }

        public void CalcExtrema() { throw new System.NotImplementedException(); }
    }
}
