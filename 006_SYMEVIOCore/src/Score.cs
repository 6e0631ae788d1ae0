/*
 * Accumulates values into two sums, non-negative ones at index 0 and negative ones at index 1, so
 * gains and losses can be read apart or together; Add merges another score bucket by bucket.
 */
namespace SYMEVIOCore
{
    public class Score
    {
        internal double[] ValuesArray = new double[2];

        internal Score(params double[] Values)
        {
            // Score(3, -2, 0, -1) holds Positive 3 and Negative -3, so Sum is 0 and AbsSum is 6; a
            // score built from no values is all zeros.
            foreach (double v in Values)
                this.ValuesArray[v < 0 ? 1 : 0] += v;
        }

        internal void Add(Score Other)
        {
            this.ValuesArray[0] += Other.ValuesArray[0];
            this.ValuesArray[1] += Other.ValuesArray[1];
        }

        public double Negative { get { return this.ValuesArray[1]; } }

        public double Positive { get { return this.ValuesArray[0]; } }

        public double Sum { get { return this.ValuesArray[0] + this.ValuesArray[1]; } }

        public double AbsSum { get { return this.ValuesArray[0] - this.ValuesArray[1]; } }

        public bool HasNegative { get { return this.ValuesArray[1] < 0.0; } }

        public bool HasPositive { get { return this.ValuesArray[0] > 0.0; } }

        public bool HasValue { get { return this.HasPositive || this.HasNegative; } }

        public double Relation { get { return 90f / (180f + this.ValuesArray[0] - this.ValuesArray[1]); } }

        /// <summary>
        /// Ties go to the negative sum: Positive 3 with Negative -3 gives -3, while Positive 4
        /// gives 4.
        /// </summary>
        public double HighestAbsValue { get { return (this.ValuesArray[0] <= 0.0 - this.ValuesArray[1]) ? this.ValuesArray[1] : this.ValuesArray[0]; } }
    }
}
