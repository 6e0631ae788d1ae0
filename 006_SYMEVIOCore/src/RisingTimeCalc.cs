/*
 * A list of RisingTimeItem entries kept together with the DatePosition they belong to; each item
 * holds a day number, a moment and a sunset flag.
 */
using System;
using System.Collections.Generic;
using TorraVex.Date;

namespace SYMEVIOCore
{
    public class RisingTimeCalculator : List<RisingTimeItem>
    {
        internal DatePosition LocalPositionValue;

        public DatePosition LocalPosition { get { return this.LocalPositionValue; } set { this.LocalPositionValue = value; } }
    }

    public partial class RisingTimeItem : IComparable
    {
        internal double DayNumberRaw;
        internal AstroDate DateTimeValue;
        internal bool SunSetFlag;

        public double DayNumber { get { return this.DayNumberRaw; } }

        public AstroDate DateTime { get { return this.DateTimeValue; } }

        public bool IsSunSet { get { return this.SunSetFlag; } }

        /// <summary>
        /// Orders by moment, so List.Sort puts the items in time; obj must be a RisingTimeItem,
        /// since it is cast without a check.
        /// </summary>
        public int CompareTo(object obj)
        {
            return this.DateTimeValue.CompareTo(((RisingTimeItem)obj).DateTimeValue);
        }
    }
}
