using System;
using TorraVex;
using TorraVex.Date;

namespace SYMEVIOCore
{
    public partial class TithiItem : IComparable
    {
        internal AstroDateRange RangeValue;
        internal int RealNrValue;

        public AstroDateRange Range { get { return this.RangeValue; } }

        public int RealNr { get { return this.RealNrValue; } }

        /// <summary>
        /// Folds the 1 to 30 sequence into 1 to 15 per paksha: 16 gives 1 and 30 gives 15. A RealNr
        /// of 0 gives 0.
        /// </summary>
        public int Nr { get { return ((this.RealNrValue - 1) % 15) + 1; } }

        public int CompareTo(object obj)
        {
            return this.RangeValue.CompareTo(((TithiItem)obj).RangeValue);
        }
    }
}
