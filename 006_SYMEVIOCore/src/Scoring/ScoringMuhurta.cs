using System;

namespace SYMEVIOCore.Scoring
{
    /// <summary>
    /// Day-level muhurta factors for one scored moment. TotalScoreValue combines them.
    /// </summary>
    public class ScoringMuhurta
    {
        internal Score TarabalaFactorValue;
        /// <summary>
        /// The distances are kept beside their factor scores so the reason for each score can be
        /// shown.
        /// </summary>
        internal int TarabalaDistanceValue;
        internal Score ChandrabalaValue;
        internal int ChandrabalaDistanceValue;
        internal NakshatraType NakshatraValue;
        internal int VaraValue;
        internal Score VaraScoreValue;
        /// <summary>
        /// Stored separately from VaraValue, so the two are not derived from each other here.
        /// </summary>
        internal System.DayOfWeek DayOfWeekValue;
        internal TithiItem TithiValue;
        internal Score TithiScoreValue;
        internal bool TithiGandantaFlag = false;
        /// <summary>
        /// Two separate sankranti flags. Both stay false unless they are set.
        /// </summary>
        internal bool SankrantiFlag = false;
        internal bool SankrantiExtraFlag = false;
        internal Score MuhurtaYogaScoreValue;
        /// <summary>
        /// The yogas active at this moment; their total is in MuhurtaYogaScoreValue.
        /// </summary>
        internal MuhurtaYogas MuhurtaYogaListValue;
        internal Score KaranaScoreValue;
        internal int KaranaNrValue;
        internal Score YogaScoreValue;
        internal Score TotalScoreValue;

        public Score TarabalaFactor { get { return this.TarabalaFactorValue; } }

        public int TarabalaDistance { get { return this.TarabalaDistanceValue; } }

        public Score Chandrabala { get { return this.ChandrabalaValue; } }

        public int ChandrabalaDistance { get { return this.ChandrabalaDistanceValue; } }

        public NakshatraType Nakshatra { get { return this.NakshatraValue; } }

        public int Vara { get { return this.VaraValue; } }

        public Score VaraScore { get { return this.VaraScoreValue; } }

        public System.DayOfWeek DayOfWeek { get { return this.DayOfWeekValue; } }

        public TithiItem Tithi { get { return this.TithiValue; } }

        public Score TithiScore { get { return this.TithiScoreValue; } }

        public bool TithiGandanta { get { return this.TithiGandantaFlag; } }

        public bool Sankranti { get { return this.SankrantiFlag; } }

        public bool SankrantiExtra { get { return this.SankrantiExtraFlag; } }

        public Score MuhurtaYogaScore { get { return this.MuhurtaYogaScoreValue; } }

        public MuhurtaYogas MuhurtaYogaList { get { return this.MuhurtaYogaListValue; } }

        public Score KaranaScore { get { return this.KaranaScoreValue; } }

        public int KaranaNr { get { return this.KaranaNrValue; } }

        public Score YogaScore { get { return this.YogaScoreValue; } }

        public Score TotalScore { get { return this.TotalScoreValue; } }
    }
}
