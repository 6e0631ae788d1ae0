/*
 * Removes adjacent duplicates in place and keeps the first item of each run; only neighbours are
 * compared, so [1,2,1] is unchanged, and lists under two items return at once.
 */
using System;
using System.Collections;

namespace TorraVex
{
	public static class coLists
	{
		public static void RemoveDuplicates(IList List, Comparer Comp)
		{
			if (List.Count < 2) return;

			ArrayList TempList = new ArrayList(List.Count);
			TempList.Add(List[0]);

			for(int i = 0; i < List.Count -1; i++)
			{
				if (Comp.Compare(List[i], List[i + 1]) == 0)
				{
					// Duplikat überspringen
				}
				else
				{
					TempList.Add(List[i + 1]);
				}
			}

			List.Clear();
			foreach (object Item in TempList)
			{
				List.Add(Item);
			}
		}
	}
}
