/*
 * Extension methods on arrays for membership tests, set-like filtering, neighbour access, grouping
 * and text output. Membership helpers treat a CompareTo result of zero as equal, while
 * FindNeighbours, Inverse and the item-based HasPrior, HasNext, Prior and Next use Array.IndexOf,
 * which relies on Equals. ExchangeValues is the only method here that writes into the given array;
 * the others build a new array or list. Several methods take delegates (PredicateTwo, Predicate2,
 * PredicateIndex, Calcer, PredicateGeneric) that are called with two neighbouring elements, with
 * an element plus a search value, with an element plus its index, or with a single element.
 */
using System;
using System.Collections.Generic;
using System.Data.Sql;
using System.Text;

namespace TorraVex
{
	public static class ExtensionArray
	{

		#region Some true predicators

		/// <summary>
		/// true, wenn das Array mindestens ein Element enthällt
		/// </summary>
        public static bool HasItems(this Array a)
		{
			return a.Length>0;
		}

		/// <summary>
		/// true, wenn value im Array vorhanden ist
		/// </summary>
		public static bool IsIn<T>(this T[] a, T value)where T: IComparable
		{
			// An element whose CompareTo returns zero counts as equal, and the search stops at the
			// first hit.
			for(int i=0;i<a.Length;i++)
			{
				if(a[i].CompareTo(value)==0)return true;
			}
			return false;
		}

		/// <summary>
		/// true, wenn mindestens ein Element aus einem Array in dem anderen enthalten ist
		/// </summary>
		public static bool IsIn<T>(this T[] a, T[] b) where T : IComparable
		{
			// Delegates to SomeIn with one required match, so it is true as soon as any pair of
			// equal elements exists.
			return SomeIn(a, b, 1);
		}



		/// <summary>
		/// a steht im Mittelpunkt - b wird eingekürzt
		/// </summary>
		public static T[] Intersect<T>(this T[] a, T[] b) where T : IComparable
		{
            List<T> Ergebnis = new List<T>();
			for(int i=0;i<a.Length;i++)
			{
				// Keeps a's order and a's duplicates: a {1,1,2} with b {1} gives {1,1}.
				if(b.IsIn(a[i]))Ergebnis.Add(a[i]);
			}
			return Ergebnis.ToArray();
		}

		/// <summary>
		/// 1, wenn value im Array vorhanden ist
		/// </summary>
		public static int CountIn<T>(this T[] a, T value) where T: IComparable
		{
			for(int i=0;i<a.Length;i++)
			{
				// Returns only 0 or 1, never the number of occurrences.
				if(a[i].CompareTo(value)==0)return 1;
			}
			return 0;
		}

		/// <summary>
		/// Anzahl der Treffer, die Werte von b in a hat
		/// </summary>
		public static int CountIn<T>(this T[] a, T[] b) where T : IComparable
		{
			// Every matching pair is counted, so duplicates multiply: a {1,1} and b {1,1} give 4.
			int Count=0;
            for (int i = 0; i < a.Length; i++)
			{
				for(int j=0;j<b.Length;j++)
				{
					if(a[i].CompareTo(b[j])==0)Count++;
				}
			}
			return Count;
		}

		/// <summary>
		/// true, wenn alle Elemente von b in a enthalten sind, true, wenn b keine Inahlte besitzt
		/// </summary>
		public static bool AllIn<T>(this T[] a, T[] b) where T : IComparable
		{
			if (b.Length == 0) return true;
			// Every element of b must occur in a at least once.
			for (int j = 0; j < b.Length; j++) if (!a.IsIn(b[j])) return false;
			return true;
		}
		
		public static bool SomeIn<T>(this T[] a, T[] b, int matches) where T : IComparable
		{
			// Matches are counted per pair as in CountIn, so a {2,2} and b {2} reach two matches;
			// the loop returns as soon as the count reaches matches.
			int Count=0;
            for (int i = 0; i < a.Length; i++)
			{
                for (int j = 0; j < b.Length; j++)
				{
					if(a[i].CompareTo(b[j])==0)
					{
						Count++;
						if(Count>= matches)return true;
					}
				}
			}
			return false;
		}

		#endregion

		#region Array as a Set

		public static IntegerCollection FindPairs<T>(this T[] a, PredicateTwo<T> P)
		{
			IntegerCollection Liste = new IntegerCollection();
			// Each result is the index of the left element of an adjacent pair for which P holds.
			for (int i = 1; i < a.Length; i++)
			{
				if (P(a[i - 1], a[i])) Liste.Add(i - 1);
			}
			return Liste;
		}

		public static void DoOnPairs<T>(this T[] a, PredicateTwo<T> P, Action<T> A)
		{
			IntegerCollection PairIndices = a.FindPairs(P);
			// Pairs can overlap, so an element that belongs to two neighbouring pairs is passed to
			// A twice: for {1,1,1} with equality, A receives a[1] twice.
			foreach (int i in PairIndices)
			{
				A(a[i]);
				A(a[i + 1]);
			}
		}

		public static void DoOnItems<T>(this T[] a, Predicate<T> P, Action<T> A)
		{
			for (int i = 0; i < a.Length; i++)
			{
				if (P(a[i])) A(a[i]);
			}
		}



		public static T[] Remove<T>(this T[] a, Predicate<T> P)
		{
			// Elements matching P are dropped; Arrays uses this to strip blank and comment lines
			// when it loads files.
			List<T> Ergebnis = new List<T>(a.Length);
			for (int i = 0; i < a.Length; i++)
			{
				if (!P(a[i])) Ergebnis.Add(a[i]);
			}
			return Ergebnis.ToArray();
		}

		public static T[] RemoveOnRecurrence<T>(this T[] a, PredicateTwo<T> P, int RecurrencesAllowed)
		{
			int Counter = 0;
			List<T> Ergebnis = new List<T>();
			// The first element is always kept.
			if (a.Length > 0) Ergebnis.Add(a[0]);
			// Counter counts how many times in a row P held against the previous original element,
			// skipped elements included. Example: {5,5,5,5} with equality and RecurrencesAllowed 1
			// keeps {5,5}.
			for (int i = 1; i < a.Length; i++)
			{
				//Merken, ob ein Wert vorher vorkam
				Counter = P(a[i - 1], a[i]) ? Counter + 1 : 0;

				//Element auslassen, wenn der Max-Wert zu groß wird
				if (Counter > RecurrencesAllowed) continue;
				else Ergebnis.Add(a[i]);
			}

			return Ergebnis.ToArray();
		}

		public static void ExchangeValues<T>(this T[] a, Predicate<T> P, T value)
		{
			for (int i = 0; i < a.Length; i++)
			{
				// Matching elements are replaced in place, so the caller's array changes.
				if (P(a[i])) a[i] = value;
			}
		}


		public static T[] SubArray<T>(this T[] a, int startIndex, int? length)
		{
			//Funktion anlehnen an string.Substring()

			int Length = (length.HasValue) ? Math.Min(a.Length - startIndex, length.Value) : a.Length - startIndex;
			// Length is clipped to the end of the array, like a bounded Substring: for an array of
			// length 5, start 3 and length 10 give 2 elements. A null length takes everything from
			// startIndex onwards.
			T[] Ergebnis = new T[Length];
			int i2 = 0;
			for (int i = startIndex; i < startIndex + Length; i++)
			{
				Ergebnis[i2] = a[i];
				i2++;
			}
			return Ergebnis;
		}

		public static T[] Duplicate<T>(this T[] a)
		{
			T[] Ergebnis = new T[a.Length];
			for (int i = 0; i < Ergebnis.Length; i++)
			{
				Ergebnis[i] = a[i];
			}
			return Ergebnis;
		}

		public static T[] SubList<T>(this T[] a, int startIndex, int? length)
		{
			//Funktion anlehnen an string.Substring()

			int Length = (length.HasValue) ? Math.Min(a.Length - startIndex, length.Value) : a.Length - startIndex;
			// Same computation as SubArray.
			T[] Ergebnis = new T[Length];
			int i2 = 0;
			for (int i = startIndex; i < startIndex + Length; i++)
			{
				Ergebnis[i2] = a[i];
				i2++;
			}
			return Ergebnis;
		}

		public static bool TrueForAllNeighbors<T>(this T[] a, PredicateTwo<T> P, bool DefaultTrue)
		{
			// Arrays with fewer than two elements have no neighbour pairs, so DefaultTrue decides
			// the result.
			if (a.Length < 2) return DefaultTrue;

			for (int i = 1; i < a.Length; i++)
			{
				if (!P(a[i-1], a[i])) return false;
			}
			return true;
		}

		public static Dictionary<T, int> CountDistinct<T>(this T[] a)
		{
			// Counting uses the dictionary's default equality for T, not CompareTo.
			Dictionary<T, int> Ergebnis = new Dictionary<T, int>();
			foreach (T s in a)
			{
				if (Ergebnis.ContainsKey(s))
				{
					Ergebnis[s] = Ergebnis[s] + 1;
				}
				else
				{
					Ergebnis.Add(s, 1);
				}
			}
			return Ergebnis;
		}

		public static T[] Distinct<T>(this T[] a)
		{
			// Built from the CountDistinct keys, so each value appears once and the counts are
			// discarded.
			Dictionary<T, int> CounterTable = a.CountDistinct();
			T[] Ergebnis = new T[CounterTable.Count];
			int row = 0;
			foreach (KeyValuePair<T, int> kv in CounterTable)
			{
				Ergebnis[row++] = kv.Key;
			}
			return Ergebnis;
		}

		#endregion

		#region Pivot Table Functionality

		public static T[] Pivot<T>(this T[] a, int Columns)
		{
			T[] Ergebnis = new T[a.Length];
			int ColCounter = 0;
			// Reads a as column-major with RowsCount rows and writes it row-major with Columns
			// columns; positions past the end of a are skipped.
			int RowsCount = Convert.ToInt32(Math.Ceiling(a.Length / (float)Columns));
			int RowCount = 0;
			int n = 0;

			// Example: 5 elements and Columns 2 give RowsCount 3; reading column-major yields
			// {a0,a3,a1,a4,a2}, and position 5 is past the end and skipped.
			for (int i = 0; i < RowsCount * Columns; i++)
			{
				if (ColCounter == Columns)
				{
					ColCounter = 0;
					RowCount++;
				}
				if (RowsCount * ColCounter + RowCount < a.Length) Ergebnis[n++] = a[RowsCount * ColCounter + RowCount];
				ColCounter++;
			}
			return Ergebnis;
		}

		#endregion

		public static T2[] PropertyAsArray<T, T2>(this T[] a, FetchFieldDelegate<T, T2> ff)
		{
			T2[] ts = new T2[a.Length];
			for (int i = 0; i < a.Length; i++)
			{
				// Projects each element through ff into a new array of the same length.
				ts[i] = ff(a[i]);
			}
			return ts;
		}



		public static T[] FindNeighbours<T>(this T[] a, T item)
		{
			// If item is not found index is -1, and there are no neighbours.
			int index = Array.IndexOf(a, item);
			if (index < 0) return null;

			return (a.FindNeighbours(index));
		}
		public static T[] FindNeighbours<T>(this T[] a, int index)
		{
			T[] Ergebnis = null;

			// Neighbours wrap around: with more than two elements, the prior of the first is the
			// last and the next of the last is the first. Example: length 4 and index 0 give
			// {a[3], a[1]}. With exactly two elements only the other one is returned.
			if (a.Length < 2) return null;

			if (a.Length == 2)
			{
				Ergebnis = new T[1];
				Ergebnis[0] = (index == 0) ? a[1] : a[0];
				return Ergebnis;
			}
			else if (a.Length > 2)
			{
				Ergebnis = new T[2];
				Ergebnis[0] = (index == 0) ? a[a.Length - 1] : a[index - 1];
				Ergebnis[1] = (index == a.Length - 1) ? a[0] : a[index + 1];
				return Ergebnis;
			}
			return null;
		}

		public static bool HasPrior<T>(this T[] a, int CurrentIndex)
		{
			// True only when CurrentIndex-1 is a valid index.
			return (CurrentIndex > 0 && CurrentIndex < a.Length);
		}

		public static bool HasNext<T>(this T[] a, int CurrentIndex)
		{
			return (CurrentIndex >= 0 && CurrentIndex < a.Length - 1);
		}


		public static bool HasPrior<T>(this T[] a, T Item)
		{
			int Index = Array.IndexOf(a, Item);
			return (Index > 0 && Index < a.Length);
		}

		public static bool HasNext<T>(this T[] a, T Item)
		{
			int Index = Array.IndexOf(a, Item);
			return (Index >= 0 && Index < a.Length - 1);
		}





		public static T First<T>(this T[] a)
		{
			return a[0];
		}

		public static T Prior<T>(this T[] a, int CurrentIndex)
		{
			// No bounds check is made; callers confirm with HasPrior or HasNext first.
			return a[CurrentIndex - 1];
		}

		public static T Prior<T>(this T[] a, T Item)
		{
			int Index = Array.IndexOf(a, Item);
			return a[Index - 1];
		}

		public static T Next<T>(this T[] a, int CurrentIndex)
		{
			return a[CurrentIndex + 1];
		}

		public static T Next<T>(this T[] a, T Item)
		{
			int Index = Array.IndexOf(a, Item);
			return a[Index + 1];
		}

		public static T Last<T>(this T[] a)
		{
			return a[a.Length - 1];
		}


		public static string ToText<T>(this T[] a)
		{
			// The default divider is CR LF, one element per line.
			return a.ToText("\r\n");
		}

		public static string ToText<T>(this T[] a, string Divider)
		{
			return a.ToText(Divider, null);
		}

		public delegate string ConvertToStringProc<T>(T a);
		public static string ToText<T>(this T[] a, string Divider, ConvertToStringProc<T> Proc)
		{
			StringBuilder Ergebnis = new StringBuilder();
			for (int i = 0; i < a.Length; i++)
			{
				// Without Proc, each element's ToString is used.
				if (Proc == null) Ergebnis.Append(a[i].ToString());
				else Ergebnis.Append(Proc(a[i]));
				if (i < a.Length - 1) Ergebnis.Append(Divider);
			}
			return Ergebnis.ToString();
		}

		public static List<T> ToList<T>(this T[] a)
		{
			List<T> LItems = new List<T>(a.Length);
			for (int i = 0; i < a.Length; i++) LItems.Add(a[i]);
			return LItems;
		}


		public static T Find2<T, T2>(this T[] a, T2 find, Predicate2<T, T2> P)
		{
			foreach (T e in a)
			{
				if (P(e, find)) return e;
			}
			// A miss returns default(T), which cannot be told apart from a stored default value;
			// FindIndex2 returns -1 instead.
			return default(T);
		}

		public static int FindIndex2<T, T2>(this T[] a, T2 find, Predicate2<T, T2> P)
		{
			for (int i = 0; i < a.Length; i++)
			{
				if (P(a[i], find)) return i;
			}
			return -1;
		}

		/// <summary>
		/// Filtert aus einem Array T Elemente aus einem anderen Array T2, deren Property gefetcht wird.
		/// Die Property muss vom anderen Array über Predicate2 geprüft werden.
		/// Es wird immer nur das erste Vorkommen herausgefiltet.
		/// Verwendung: this.Points=PointFilter.Collect(AllPoints, new Predicate2<Point,int>(FindPointByID));
		/// </summary>
		public static T[] Collect<T, T2>(this T[] a, T2[] b, Predicate2<T, T2> P)
		{
			List<T> Ergebnis = new List<T>();
			// Output follows b's order. Each b value yields the first matching element of a,
			// misses are skipped, and repeated b values repeat the match.
			for (int i = 0; i < b.Length; i++)
			{
				int idx = a.FindIndex2(b[i], P);
				if (idx > -1) Ergebnis.Add(a[idx]);
			}
			return Ergebnis.ToArray();
		}

		public static T[] CollectFromEnumArray<T, T2>(this T[] a, T2[] b)
		{
			T[] Ergebnis = new T[b.Length];
			for (int i = 0; i < b.Length; i++)
			{
				// Each b value, for example an enum value, is converted to int and used as a
				// position in a.
				Ergebnis[i] = a[(int)Convert.ChangeType(b[i], typeof(int))];
			}
			return Ergebnis;
		}

		public static List<T[]> SplitOnTrue<T>(this T[] a, PredicateTwo<T> P)
		{
			//stack aus einzelnen Arrays kreieren

			List<List<T>> Ergebnis = new List<List<T>>();
			List<T> li = new List<T>();
			// The first group exists from the start, so an empty input still returns one empty
			// array.
			Ergebnis.Add(li);
			if (a.Length > 0) li.Add(a[0]);
			for (int i = 1; i < a.Length; i++)
			{
				// P being true between two neighbours starts a new group at the right element.
				// Example: {1,2,5,6} with P (x,y)=>y-x>1 gives {1,2} and {5,6}.
				if (P(a[i - 1], a[i]))
				{
					li = new List<T>();
					Ergebnis.Add(li);
				}
				li.Add(a[i]);
			}

			List<T[]> EndErg = new List<T[]>();

			foreach (List<T> l in Ergebnis)
			{
				EndErg.Add(l.ToArray());
			}

			return EndErg;
		}

		public static T[] Inverse<T>(this T[] a, T[] OtherList)
		{
			List<T> Ergebnis = new List<T>();
			foreach (T i in a)
			{
				// Keeps the elements of a that are not found in OtherList, in a's order, a's
				// duplicates included.
				if (Array.IndexOf(OtherList, i) < 0) Ergebnis.Add(i);
			}

			return Ergebnis.ToArray();
		}


		public static int NumberOf<T>(this T[] a, Predicate<T> P)
		{
			int Ergebnis = 0;
			foreach (T t in a)
			{
				if (P(t)) Ergebnis++;
			}
			return Ergebnis;
		}

		public static bool TrueForAllIdx<T>(this T[] a, PredicateIndex<T> P)
		{
			for (int i = 0; i < a.Length; i++)
			{
				if (!P(a[i], i)) return false;
			}
			return true;
		}

		public static int NumberOfIdx<T>(this T[] a, PredicateIndex<T> P)
		{
			int Ergebnis = 0;
			for (int i = 0; i < a.Length; i++)
			{
				if (P(a[i], i)) Ergebnis++;
			}
			return Ergebnis;
		}

		public static int MaxIndex<T>(this T[] a, Calcer<T> C)
		{
			// The strict comparison keeps the first index on ties, and an empty array returns -1.
			double Max = double.MinValue;
			int Ergebnis = -1;
			for (int i = 0; i < a.Length; i++)
			{
				double d = C(a[i]);
				if (d > Max)
				{
					Max = d;
					Ergebnis = i;
				}
			}
			return Ergebnis;
		}
		public static int MaxIndex<T>(this T[] a) where T : System.IComparable
		{
			// An empty array gives -1, and ties keep the earliest index.
			if (a.Length == 0) return -1;
			int Ergebnis = 0;
			for (int i = 1; i < a.Length; i++)if (a[i].CompareTo(a[Ergebnis]) > 0) Ergebnis = i;
			return Ergebnis;
		}
		public static int MinIndex<T>(this T[] a, Calcer<T> C)
		{
			// Mirror of the Calcer-based MaxIndex: the first smallest value wins, and an empty
			// array returns -1.
			double Min = double.MaxValue;
			int Ergebnis = -1;
			for (int i = 0; i < a.Length; i++)
			{
				double d = C(a[i]);
				if (d < Min)
				{
					Min = d;
					Ergebnis = i;
				}
			}
			return Ergebnis;
		}

		/// <summary>
		/// Method gruppiert ein Array nach einem von T definierten Index.
		/// In den Ergebnislisten liegen Zeiger auf Einträge, nicht indizeierte Kopien
		/// </summary>
		public static List<List<T2>> GroupBy<T, T2>(this T2[] a, PredicateGeneric<T, T2> P)
		{
			Dictionary<T, int> NumberDict = new Dictionary<T, int>();
			List<List<T2>> Ergebnis = new List<List<T2>>();

			foreach (T2 t2 in a)
			{
				// Groups are created in the order in which each key first appears, and elements
				// keep their input order within a group.
				T t = P(t2);
				if (!NumberDict.ContainsKey(t))
				{
					NumberDict.Add(t, Ergebnis.Count);
					Ergebnis.Add(new List<T2>());
				}
				Ergebnis[NumberDict[t]].Add(t2);
			}

			return Ergebnis;
		}

	}

}
