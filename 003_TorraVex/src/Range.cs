/*
 * Holds an immutable pair of bounds and tests, through CompareTo on the bounds, whether values or
 * other ranges lie within it or overlap it. The plain tests include touching bounds, while the
 * Inner tests require strict comparisons.
 */
using System;
using System.ComponentModel;

namespace TorraVex
{
	[ImmutableObject(true)]
	public partial class Range<T> : IComparable where T : IComparable
	{
		private T _min;
		private T _max;

		public T Min { get { return _min; } }
		public T Max { get { return _max; } }

		public Range(T Min, T Max)
		{
			_min = Min;
			_max = Max;
		}

		/// <summary>
		/// Only Min is compared, as in AstroDateRange.
		/// </summary>
		public int CompareTo(object o)
		{
			return _min.CompareTo(((Range<T>)o)._min);
		}

		public bool IsIn(Range<T> Item)
		{
			int MinMinCmp = _min.CompareTo(Item._min);
			int MinMaxCmp = _min.CompareTo(Item._max);

			int MaxMaxCmp = _max.CompareTo(Item._max);
			int MaxMinCmp = _max.CompareTo(Item._min);

			// True when Item lies within this range, bounds included: [1,10] contains [1,5], but
			// IsInInner rejects it because the Min values are equal.
			return MinMinCmp <= 0 && MaxMaxCmp >= 0;
		}

		public bool IsInInner(Range<T> Item)
		{
			int MinMinCmp = _min.CompareTo(Item._min);
			int MinMaxCmp = _min.CompareTo(Item._max);

			int MaxMaxCmp = _max.CompareTo(Item._max);
			int MaxMinCmp = _max.CompareTo(Item._min);

			return MinMinCmp < 0 && MaxMaxCmp > 0;
		}

		public bool Intersects(Range<T> Item)
		{
			int MinMinCmp = _min.CompareTo(Item._min);
			int MinMaxCmp = _min.CompareTo(Item._max);

			int MaxMaxCmp = _max.CompareTo(Item._max);
			int MaxMinCmp = _max.CompareTo(Item._min);

			// Matches three cases: this starts at or before Item and ends after Item's start; this
			// starts before Item's end and ends at or after it; or this lies strictly inside Item.
			// So [1,6] and [5,9] give true, while [1,5] and [5,9] only touch and give false.
			return (MinMinCmp <= 0 && MaxMinCmp > 0) || (MinMaxCmp < 0 && MaxMaxCmp >= 0) || (MinMinCmp > 0 && MaxMaxCmp < 0);
		}

		public bool IntersectsInner(Range<T> Item)
		{
			int MinMinCmp = _min.CompareTo(Item._min);
			int MinMaxCmp = _min.CompareTo(Item._max);

			int MaxMaxCmp = _max.CompareTo(Item._max);
			int MaxMinCmp = _max.CompareTo(Item._min);

			return (MinMinCmp < 0 && MaxMinCmp > 0) || (MinMaxCmp < 0 && MaxMaxCmp > 0) || (MinMinCmp > 0 && MaxMaxCmp < 0);
		}


		public bool IsIn(T Value)
		{
			int MinMinCmp = _min.CompareTo(Value);
			int MaxMaxCmp = _max.CompareTo(Value);

			return MinMinCmp <= 0 && MaxMaxCmp >= 0;
		}

		public bool IsInInner(T Value)
		{
			int MinMinCmp = _min.CompareTo(Value);
			int MaxMaxCmp = _max.CompareTo(Value);

			return MinMinCmp < 0 && MaxMaxCmp > 0;
		}
	}
}
