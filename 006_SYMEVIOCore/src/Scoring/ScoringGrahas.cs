namespace SYMEVIOCore.Scoring
{
    /// <summary>
    /// Planet- and house-level scores for one scored moment.
    /// </summary>
    public class ScoringGrahas
    {
        /// <summary>
        /// Score arrays indexed per graha or bhava. Their lengths are set by the code that fills
        /// them.
        /// </summary>
        internal Score[] GrahaBasic1Array;
        internal Score[] GrahaBasic2Array;
        internal Score[] DrishtiArray;
        internal Score[] BhavaArray;
        internal Score[] BhavaTotalArray;
        internal Score[] ExtraScoreArray;
        internal Score KundaliScoreValue;
        /// <summary>
        /// These state flags are read-only outside the assembly.
        /// </summary>
        internal bool YuddhaFlag = false;
        internal bool KopaFlag = false;
        internal bool SandhiGrahaFlag = false;
        internal bool SandhiLagnaFlag = false;
        internal bool ApplyLagnaFlag = false;
        internal bool ApplyLagnaLordFlag = false;

        // weights of Sun..Ketu; houses from the natal Moon (hex) in which their gochara is favourable (BPHS)
        static readonly double[] Weights = { 15, 20, 20, 20, 30, 25, 25, 15, 15 };
        static readonly string[] Gochara = { "36AB", "1367AB", "36B", "2468AB", "2579B", "1234589BC", "36B", "36B", "36B" };

        /// <summary>
        /// Hour score: each graha Sun..Ketu of weight W counts W times its place from the rising Lagna (benefics +1 in
        /// kendras and trikonas, +1/2 in 2, 3, 11, -1 in 6, 8, 12; malefics +1 in the upachayas 3, 6, 10, 11, -1 in 8, 12,
        /// else -1/2), +W/2 for a favourable gochara from the natal Moon (else -W/4) and W (dignity - neutral) / 10. The flags: a graha or the Lagna within 1 degree
        /// of a raashi border, a combust graha, a graha war.
        /// </summary>
        internal ScoringGrahas(dalvinorKundali K, int NatalMoonRashi)
        {
            this.KundaliScoreValue = new Score();
            for (int p = 1; p <= 9; p++)
            {
                dalvinorGraha g = K.Grahas[p];
                double w = Weights[p - 1], inSign = g.Longitude.FloatDeg % 30;
                string place = g.Nature == GrahaNature.Benefactor ? "433440404430" : "114114101440";
                bool gochara = Gochara[p - 1].IndexOf("0123456789ABC"[dalvinorKundali.House(NatalMoonRashi, g.Rashi)]) >= 0;
                this.KundaliScoreValue.Add(new Score(w * (place[g.Bhava - 1] - '2') / 2, gochara ? w / 2 : -w / 4, w * (g.Dignity - GrahaDignity.Neutral) / 10));
                this.SandhiGrahaFlag |= inSign < 1 || inSign > 29;
                this.KopaFlag |= g.Avastha9Kopa;
                this.YuddhaFlag |= g.Yudhdh != GrahaWar.None;
            }
            double lagna = K.Lagna.Longitude.FloatDeg % 30;
            this.SandhiLagnaFlag = lagna < 1 || lagna > 29;
        }

        public Score[] GrahaBasicScores1 { get { return this.GrahaBasic1Array; } }

        public Score[] GrahaBasicScores2 { get { return this.GrahaBasic2Array; } }

        public Score[] BhavaDrishtiScores { get { return this.DrishtiArray; } }

        public Score[] BhavaScores { get { return this.BhavaArray; } }

        public Score[] BhavaTotalScores { get { return this.BhavaTotalArray; } }

        public Score KundaliScore { get { return this.KundaliScoreValue; } }

        public bool IsYuddha { get { return this.YuddhaFlag; } }

        public bool IsKopa { get { return this.KopaFlag; } }

        public bool IsSandhiGraha { get { return this.SandhiGrahaFlag; } }

        public bool IsSandhiLagna { get { return this.SandhiLagnaFlag; } }

        /// <summary>
        /// Unlike the other flags, these two can be set by callers, to spread the sandhi lagna
        /// effect to every bhava.
        /// </summary>
        public bool ApplySandhiLagnaToAllBhavas { get { return this.ApplyLagnaFlag; } set { this.ApplyLagnaFlag = value; } }

        public bool ApplySandhiLagnaLordToAllBhavas { get { return this.ApplyLagnaLordFlag; } set { this.ApplyLagnaLordFlag = value; } }
    }
}
