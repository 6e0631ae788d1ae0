/*
 * One scored moment: the cache that made it, its date, the hour score from the grahas and the day
 * score from the muhurta factors, all set by ScoringCache.CalcAndInsertResults.
 */
using System;
using TorraVex.Date;

namespace SYMEVIOCore.Scoring
{
    public class ScoringResultItem
    {
        /// <summary>
        /// Names of the scores a result can show; Tara, KundaliPoints, KundaliBar, Weekday and
        /// MuhurtaYoga reuse other members' numbers, so a switch can list only one name per number.
        /// </summary>
        public enum ScoreType
        {
            Random = 0,
            Kundali = 1,
            KundaliLevel = 2,
            MuhurtaTotal = 3,
            Tarabala = 4,
            Chandrabala = 5,
            Nakshatra = 6,
            Tithi = 7,
            Vara = 8,
            MuhurtaYogas = 9,
            Karana = 10,
            Yoga = 11,
            Tara = Random,
            KundaliPoints = Kundali,
            KundaliBar = KundaliLevel,
            Weekday = Vara,
            MuhurtaYoga = MuhurtaYogas,
        }

        internal ScoringCache ParentValue;
        internal AstroDate DateValue;
        internal ScoringGrahas QualityHourValue;
        internal ScoringMuhurta QualityDayValue;

        public ScoringCache Parent { get { return this.ParentValue; } }

        public AstroDate Date { get { return this.DateValue; } }

        public ScoringGrahas QualityHour { get { return this.QualityHourValue; } }

        public ScoringMuhurta QualityDay { get { return this.QualityDayValue; } }
    }
}
