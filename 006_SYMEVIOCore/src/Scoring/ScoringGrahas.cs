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
