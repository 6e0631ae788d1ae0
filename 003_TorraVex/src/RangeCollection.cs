/*
 * Lists ranges; IsGap is true when none of them Intersects the candidate, including for an empty
 * list and for ranges that merely touch.
 */
using System;
using System.Collections.Generic;

namespace TorraVex
{
	public class RangeCollection<T> : List<Range<T>> where T:IComparable
	{
		public bool IsGap(Range<T> Item)
		{
			foreach (Range<T> OtherItem in this)
			{
				if (OtherItem.Intersects(Item)) return false;
			}

			return true;
		}
	}
}
