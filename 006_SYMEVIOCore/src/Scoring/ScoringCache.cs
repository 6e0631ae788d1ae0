/*
 * Scores moments for one place and date range and keeps each result under its date.
 * CalcAndInsertResults builds the kundali of a date, finds or adds the tithi running then, and
 * stores an hour score from the grahas and a day score from the muhurta factors, both relative to
 * the natal Moon given at construction. CalcExtrema then reads every stored result to set the
 * AbsSum range and the best and worst moment of each day. It must run after the dates are added,
 * and again after more are added.
 */
using System.Collections.Generic;
using System.Linq;
using TorraVex.Date;

namespace SYMEVIOCore.Scoring
{
    public class ScoringCache
    {
        internal DatePosition PosDataValue;
        internal NakshatraType NakshatraValue;
        internal int MoonRashiValue;
        internal int IntervalCount;
        internal RisingTimeCalculator RisingTimeValue;
        /// <summary>
        /// Tithis found so far, shared by all dates, so dates within one tithi reuse its item.
        /// </summary>
        internal dalvinorTithis TithiSetValue;
        internal AstroDateCollection MinDatesCollection;
        /// <summary>
        /// One result per date as passed in, kept in date order, which CalcExtrema's tie rule
        /// relies on.
        /// </summary>
        internal SortedList<AstroDate, ScoringResultItem> ResultsByDate;
        internal AstroDateCollection MaxDatesCollection;
        internal AstroDateCollection DatesCollection;
        internal AstroDate MinDateValue;
        internal AstroDate MaxDateValue;
        /// <summary>
        /// Lowest and highest AbsSum over all stored hour scores, set by CalcExtrema.
        /// </summary>
        internal double AbsMinValue;
        internal double AbsMaxValue;

        public DatePosition PosData { get { return this.PosDataValue; } }

        public RisingTimeCalculator RisingTime { get { return this.RisingTimeValue; } }

        public AstroDateCollection ExtremaMinDates { get { return this.MinDatesCollection; } }

        public AstroDateCollection ExtremaMaxDates { get { return this.MaxDatesCollection; } }

        public AstroDate MinDate { get { return this.MinDateValue; } }

        public AstroDate MaxDate { get { return this.MaxDateValue; } }

        public double RelativeAbsMinValue { get { return this.AbsMinValue; } }

        public double RelativeAbsMaxValue { get { return this.AbsMaxValue; } }

        /// <summary>
        /// Pos gives the place and time zone of the transits, MoonNakshatra and MoonRashi the natal Moon.
        /// </summary>
        public ScoringCache(DatePosition Pos, AstroDateRange Range, NakshatraType MoonNakshatra, int MoonRashi)
        {
            this.PosDataValue = Pos;
            this.MinDateValue = Range.Begin;
            this.MaxDateValue = Range.End;
            this.NakshatraValue = MoonNakshatra;
            this.MoonRashiValue = MoonRashi;
            this.ResultsByDate = new SortedList<AstroDate, ScoringResultItem>();
            this.TithiSetValue = new dalvinorTithis();
            this.MinDatesCollection = new AstroDateCollection();
            this.MaxDatesCollection = new AstroDateCollection();
        }

        /// <summary>
        /// The result for Date, calculated and stored when not yet there (IsNew tells which).
        /// </summary>
        public ScoringResultItem CalcAndInsertResults(AstroDate Date, ref bool IsNew)
        {
            ScoringResultItem r;
            // A date already stored returns its result with IsNew false, and nothing is
            // recalculated.
            IsNew = !this.ResultsByDate.TryGetValue(Date, out r);
            if (IsNew)
            {
                // The kundali is built at Date, moved to the cache's place and zone by AdjustTime.
                dalvinorKundali k = new dalvinorKundali(this.PosDataValue.AdjustTime(Date));
                // A stored tithi is reused when its number matches and its range covers Date;
                // otherwise TithiItem.Of finds the running tithi at a cost of 32 ephemeris calls
                // (two edges, eight steps each, Moon and Sun).
                TithiItem tithi = this.TithiSetValue.Find(t => t.RealNr == k.Astro.Tithi && t.Range.IsIn(Date));
                if (tithi == null)
                    this.TithiSetValue.Add(tithi = TithiItem.Of(k));
                r = new ScoringResultItem { ParentValue = this, DateValue = Date, QualityHourValue = new ScoringGrahas(k, this.MoonRashiValue), QualityDayValue = new ScoringMuhurta(k, this.NakshatraValue, this.MoonRashiValue, tithi) };
                this.ResultsByDate.Add(Date, r);
            }
            return r;
        }

        /// <summary>
        /// The range of the hour scores' AbsSum, and per day the moments of the highest and the lowest hour score.
        /// </summary>
        public void CalcExtrema()
        {
            IList<ScoringResultItem> results = this.ResultsByDate.Values;
            // Min and Max throw on an empty cache, so at least one result must be stored first;
            // the range uses AbsSum, while the daily picks below use the signed Sum.
            this.AbsMinValue = results.Min(r => r.QualityHour.KundaliScore.AbsSum);
            this.AbsMaxValue = results.Max(r => r.QualityHour.KundaliScore.AbsSum);
            this.MinDatesCollection.Clear();
            this.MaxDatesCollection.Clear();
            // Days are grouped by the Julian day of Date.Date; the stable sorts keep the earliest
            // moment on ties, and a day with one result puts that moment in both lists.
            foreach (IGrouping<double, ScoringResultItem> day in results.GroupBy(r => r.Date.Date.JD))
            {
                this.MaxDatesCollection.Add(day.OrderByDescending(r => r.QualityHour.KundaliScore.Sum).First().Date);
                this.MinDatesCollection.Add(day.OrderBy(r => r.QualityHour.KundaliScore.Sum).First().Date);
            }
        }
    }
}
