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

        // Nakshatras by their nature: light, fixed, movable and soft ones are good (+), fierce and sharp ones bad (-)
        const string NakshatraQuality = "+-0++-++---++++0+---++++-++";

        /// <summary>
        /// The factors of the moment of K for a native with the given birth nakshatra and Moon raashi: the tara (1 to 9,
        /// counted from the birth nakshatra), chandrabala (the Moon's house from the natal Moon; 2, 5 and 9 are good only
        /// in the bright half), the nakshatra's nature, the tithi (Rikta, Krishna Chaturdashi and Amavasya bad), the vara,
        /// the karana (Vishti and the fixed ones bad), the yoga (Vishkambha, Atiganda, Shula, Ganda, Vyaghata, Vajra,
        /// Vyatipata, Parigha, Vaidhriti bad) and the muhurta yogas.
        /// </summary>
        internal ScoringMuhurta(dalvinorKundali K, NakshatraType NatalNakshatra, int NatalMoonRashi, TithiItem Tithi)
        {
            bool shukla = Tithi.RealNr <= 15;
            int t = Tithi.Nr, k = K.Astro.Karana;
            this.NakshatraValue = K.Moon.Nakshatra;
            this.TarabalaDistanceValue = ((int)this.NakshatraValue - (int)NatalNakshatra + 27) % 9 + 1;
            this.TarabalaFactorValue = new Score(new double[] { 0, 4, -4, 4, -4, 4, -6, 4, 6 }[this.TarabalaDistanceValue - 1]);
            this.ChandrabalaDistanceValue = dalvinorKundali.House(NatalMoonRashi, K.Moon.Rashi);
            this.ChandrabalaValue = new Score(new double[] { 4, shukla ? 2 : -2, 4, -4, shukla ? 2 : -2, 4, 4, -6, shukla ? 2 : -2, 4, 4, -4 }[this.ChandrabalaDistanceValue - 1]);
            this.DayOfWeekValue = K.Astro.Vara;
            this.VaraValue = (int)this.DayOfWeekValue + 1;
            this.VaraScoreValue = new Score(new double[] { -1, 2, -3, 3, 3, 3, -3 }[this.VaraValue - 1]);
            this.TithiValue = Tithi;
            this.TithiScoreValue = new Score(Tithi.RealNr >= 29 ? -6 : t % 5 == 4 ? -4 : t == 6 || t == 8 || t == 12 || Tithi.RealNr == 1 ? 0 : 3);
            this.KaranaNrValue = k;
            this.KaranaScoreValue = new Score(k >= 58 || (k > 1 && (k - 2) % 7 == 6) ? -2 : 1);
            this.YogaScoreValue = new Score(Array.IndexOf(new[] { 1, 6, 9, 10, 13, 15, 17, 19, 27 }, K.Astro.Yoga) >= 0 ? -2 : 1);
            // the Sun within 16 ghatis (about 0.26 degrees) of its change of raashi
            this.SankrantiFlag = Math.Abs((K.Sun.Longitude.FloatDeg + 15) % 30 - 15) < 0.26;
            this.MuhurtaYogaListValue = MuhurtaYogas.Of(K, NatalMoonRashi);
            this.MuhurtaYogaScoreValue = this.MuhurtaYogaListValue.Score;
            this.TotalScoreValue = new Score(3 * ("-0+".IndexOf(NakshatraQuality[(int)this.NakshatraValue - 1]) - 1));
            foreach (Score s in new[] { this.TarabalaFactorValue, this.ChandrabalaValue, this.VaraScoreValue, this.TithiScoreValue, this.MuhurtaYogaScoreValue, this.KaranaScoreValue, this.YogaScoreValue })
                this.TotalScoreValue.Add(s);
        }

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
