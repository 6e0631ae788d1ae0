/*
 * Static helpers for string arrays, range lookups, slot arithmetic over fixed-size boxes, and
 * loading tab-separated text files into typed arrays. The three file loaders share one pipeline.
 * File.ReadAllLines reads the file, the Remove extension from ExtensionArray drops blank lines and
 * lines starting with ';', and a per-line parser splits each remaining line on tabs, skips empty
 * cells and converts the rest with Conv.StringToGeneric. When IgnoreFirstRowAndColumn is set, the
 * first remaining line is treated as a header and the first non-empty cell of every line as a row
 * label, and both are skipped.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Data;
using System.Data.Sql;
using System.Text;


namespace TorraVex
{
	public static class Arrays
	{

		public static string[] AddToOrCreateArray(string[] Arr, bool DeepCopy, bool CompareCaseSensitive, params string[] NewEntries)
		{
			// A null NewEntries returns Arr unchanged, or an empty array when Arr is also null.
			if(NewEntries==null)return (Arr==null)?new string[0]:Arr;

			// When Arr is null the entries are returned as they are, without the empty-string and
			// duplicate filtering below; DeepCopy only decides whether the caller's params array
			// itself or a copy of it is returned.
			if(Arr==null)
			{
				if(DeepCopy)
				{
					Arr=new string[NewEntries.Length];
					for(int i=0;i<Arr.Length;i++)Arr[i]=NewEntries[i];
					return Arr;
				}
				else
				{
					return NewEntries;
				}
			}

			// Found collects the positions in NewEntries of non-empty values not yet in Arr;
			// duplicates are checked only against Arr, so the same new value given twice is
			// appended twice.
			IntegerCollection Found=new IntegerCollection();
			for(int i=0;i<NewEntries.Length;i++)
			{
				if(!string.IsNullOrEmpty(NewEntries[i]))
				{
					int pos=IndexOf(Arr,NewEntries[i],CompareCaseSensitive);
					if(pos<0)
					{
						Found.Add(i);
					}
				}
			}

			// When nothing is new, the original array instance is returned, not a copy.
			if(Found.Count==0)return Arr;

			// Example: Arr {"a","b"} and NewEntries {"B","c"}, compared case-insensitively: "B"
			// matches index 1, so Found={1} and the result is {"a","b","c"}.
			string[] New=new string[Arr.Length+Found.Count];
			for(int i=0;i<Arr.Length;i++)New[i]=Arr[i];
			for(int i=Arr.Length;i<New.Length;i++)New[i]=NewEntries[Found[i-Arr.Length]];
			return New;

		}

		public static int IndexOf(string[] Arr, string Element, bool CompareCaseSensitive)
		{
			if(Arr==null)return -1;

			// Case-insensitive mode lowercases both sides with ToLower, so the comparison follows
			// the current culture.
			if(!CompareCaseSensitive)Element=Element.ToLower();
			for(int i=0;i<Arr.Length;i++)
			{
				if(CompareCaseSensitive)
				{
					if(Arr[i]==Element)return i;
				}
				else
				{
					if(Arr[i].ToLower()==Element)return i;
				}
			}
			return -1;
		}

		public static string CombineArray(System.Array Liste, string IncludeBeforeValue, string IncludeAfterValue, string CombinatonString, string ArrayEmptyString, bool IsListOfNumbers)
		{
			// Null or empty input returns ArrayEmptyString, which lets callers supply a
			// placeholder for an empty list.
			if(Liste==null||Liste.Length==0)return ArrayEmptyString;
			System.Text.StringBuilder S=new System.Text.StringBuilder();
			for(int i=0;i<Liste.Length;i++)
			{
				S.Append(IncludeBeforeValue);
				if(IsListOfNumbers)
				{
					// Numbers go through Convert.ToInt64, so fractional values are rounded and no
					// quotes are added; other values pass through SqlTools.DBCompatible and are
					// wrapped in single quotes. Example: {1,2} with before "(", after ")" and
					// combiner "," gives "(1),(2)".
					S.Append(Convert.ToInt64(Liste.GetValue(i)).ToString());
				}
				else
				{
					S.Append("'"+SqlTools.DBCompatible(Liste.GetValue(i).ToString())+"'");
				}
				S.Append(IncludeAfterValue);
				if(i<Liste.Length-1)S.Append(CombinatonString);
			}
			return S.ToString();
		}

		#region Arrays with predefined slots

		/// <summary>
		/// Maps a flat item index onto consecutive boxes with capacities Boxes[i]. Example: Boxes
		/// {3,2,4} and ItemIndex 4: 4 is not below 3, so SlotIndex becomes 1 and ItemIndex 1; 1 is
		/// below 2, so IndexInSlot=1 and the result is true. An index at or beyond the total
		/// capacity returns false.
		/// </summary>
		public static bool GetSlotInBoxedArray(int[] Boxes, int ItemIndex, out int SlotIndex, out int IndexInSlot)
		{
			//Rückgabe: SlotIndex = zuvor volle Slots
			//Rückgabe: IndexInSlot = Index im aktuellen Slot
			SlotIndex=0;
			IndexInSlot=0;
			
			if(Boxes==null)return false;

			for(int i=0;i<Boxes.Length;i++)
			{
				if(ItemIndex<Boxes[i])
				{
					IndexInSlot=ItemIndex;
					return true;
				}
				else
				{
					SlotIndex++;
					ItemIndex-=Boxes[i];
				}
			}

			return false;
		}

		/// <summary>
		/// Distributes Count items over the boxes in order, filling each box completely before the
		/// next. Example: Boxes {3,2,4} and Count 4 give {3,1,0} with UsedArraySlots 2. A Count
		/// exactly equal to a box size fills that box and stops there; a Count larger than all
		/// boxes together fills every box and the surplus is not reported.
		/// </summary>
		public static int[] GetUsedArraySlotsInBoxedArray(int[] Boxes, int Count, out int UsedArraySlots)
		{
			UsedArraySlots=0;
			int[] Ranges=new int[Boxes.Length];
			if(Count==0)return Ranges;
			for(int i=0;i<Boxes.Length;i++)
			{
				UsedArraySlots++;
				if(Count>Boxes[i])
				{
					Count-=Boxes[i];
					Ranges[i]=Boxes[i];
				}
				else
				{
					Ranges[i]=Count;
					break;
				}
			}
			return Ranges;
		}



		#endregion


		/// <summary>
		/// Ranges are upper bounds checked in order, so they are expected ascending. The first
		/// bound the value is below selects the score; a value not below any bound takes
		/// Scores[Ranges.Length], so Scores needs one more entry than Ranges. Example: Ranges
		/// {10,20} and Scores {1,2,3}: 15 gives 2, 25 gives 3.
		/// </summary>
		public static double PicValueFromRangeArray(double Value, double[] Ranges, double[] Scores)
		{
			if(Scores.Length<Ranges.Length)throw new Exception("Score muss größer als Ranges sein");
			for(int i=0;i<Ranges.Length;i++)
			{
				if(Value<Ranges[i])return Scores[i];
			}
			return Scores[Ranges.Length];
		}

		/// <summary>
		/// Same bucket search as PicValueFromRangeArray, but it returns the bucket number, from 0
		/// to Ranges.Length.
		/// </summary>
		public static int PicIndexFromRangeArray(double Value, double[] Ranges)
		{
			for(int i=0;i<Ranges.Length;i++)
			{
				if(Value<Ranges[i])return i;
			}
			return Ranges.Length;
		}

		public static int PicMaxLookupValueIndex(int[] a, int[] LookupValues)
		{
			// Elemente des Arrays geben Indizes in Lookup-Array an
			// in Lookup-Array stehen die Werte
			// es wird der Index des Elements des Arrays geliefert,
			// das auf den höchsten Lookup-Value hinweist
			if(a.Length==0)return -1;
			// The strict comparison keeps the earliest position on ties.
			int BestIndex=0;
			for(int i=1;i<a.Length;i++)
			{
				if(LookupValues[a[i]]>LookupValues[a[BestIndex]])BestIndex=i;
			}
			return BestIndex;
		}

		public static T[] CreateAndFill<T>(T value, int count)
		{
			T[] A=new T[count];

			for(int i=0;i<A.Length;i++)A[i]=value;

			return A;
		}

		/// <summary>
		/// The column count comes from the first data row; rows with fewer cells leave default(T)
		/// in the remaining columns. Returns null when no data row remains.
		/// </summary>
		public static T[,] LoadMultiArrayFromFile<T>(string Filename, bool IgnoreFirstRowAndColumn)
		{
			string[] A=File.ReadAllLines(Filename);
			A=A.Remove(line=>line.Trim().Length==0||line.Trim().StartsWith(";"));

			int Rows=(IgnoreFirstRowAndColumn)?A.Length-1:A.Length;
			int FirstDataLine=(IgnoreFirstRowAndColumn)?1:0;
			if(Rows<1)return null;

			int Cols=ParseArrayLineFromString<T>(A[FirstDataLine],IgnoreFirstRowAndColumn).Length;
			T[,] Ergebnis=new T[Rows,Cols];

			int row=0;
			for(int i=FirstDataLine;i<A.Length;i++)
			{
				T[] RowValues=ParseArrayLineFromString<T>(A[i],IgnoreFirstRowAndColumn);
				for(int j=0;j<RowValues.Length;j++)
				{
					Ergebnis[row,j]=RowValues[j];
				}
				row++;
			}

			return Ergebnis;
		}

		

		
		public static T[] ParseArrayLineFromString<T>(string Line, bool IgnoreFirstColumn)
		{
			List<T> Liste=new List<T>();
			// Empty or whitespace cells are skipped entirely, so two adjacent tabs do not create a
			// column and later values shift left.
			string[] parts=Line.Split('\t');
			int Count=0;
			for(int j=0;j<parts.Length;j++)
			{
				string sValue=parts[j].Trim();
				if(sValue.Length==0)continue;
				//wenn dieses Array als Definition eingelesen wird, 0.Spalte behandeln wie 1.Spalte
				if(Count==0 && IgnoreFirstColumn==true)
				{
					Count++;
					continue;
				}
				Liste.Add(Conv.StringToGeneric<T>(sValue));
				Count++;
			}
			return Liste.ToArray();
		}

		/// <summary>
		/// Jagged variant: each row keeps its own length, so rows need not match.
		/// </summary>
		public static T[][] LoadVarMultiArrayFromFile<T>(string Filename, bool IgnoreFirstRowAndColumn)
		{
			string[] A=File.ReadAllLines(Filename);
			A=A.Remove(line=>line.Trim().Length==0||line.Trim().StartsWith(";"));

			int Rows=(IgnoreFirstRowAndColumn)?A.Length-1:A.Length;
			int FirstDataLine=(IgnoreFirstRowAndColumn)?1:0;
			if(Rows<1)return null;

			T[][] Ergebnis=new T[Rows][];

			int row=0;
			for(int i=FirstDataLine;i<A.Length;i++)
			{
				Ergebnis[row]=ParseArrayLineFromString<T>(A[i],IgnoreFirstRowAndColumn);
				row++;
			}

			return Ergebnis;
		}

		/// <summary>
		/// Like LoadMultiArrayFromFile, but a cell may hold a bracketed list that becomes a T[];
		/// the grid is object-typed so that single values and arrays can share it.
		/// </summary>
		public static object[,] LoadMultiArrayWithSubArraysFromFile<T>(string Filename, bool IgnoreFirstRowAndColumn)
		{
			//Array ist case sensitive.
			//Die Inhalte müssen mit '[' und ']' anfangen und mit Kommas getrennt sein.
			string[] A=File.ReadAllLines(Filename);
			A=A.Remove(line=>line.Trim().Length==0||line.Trim().StartsWith(";"));

			int Rows=(IgnoreFirstRowAndColumn)?A.Length-1:A.Length;
			int FirstDataLine=(IgnoreFirstRowAndColumn)?1:0;
			if(Rows<1)return null;

			int Cols=ParseArrayLineWithSubArraysFromString<T>(A[FirstDataLine],IgnoreFirstRowAndColumn).Length;
			object[,] Ergebnis=new object[Rows,Cols];

			int row=0;
			for(int i=FirstDataLine;i<A.Length;i++)
			{
				object[] RowValues=ParseArrayLineWithSubArraysFromString<T>(A[i],IgnoreFirstRowAndColumn);
				for(int j=0;j<RowValues.Length;j++)
				{
					Ergebnis[row,j]=RowValues[j];
				}
				row++;
			}

			return Ergebnis;
		}
		
		public static object[] ParseArrayLineWithSubArraysFromString<T>(string Line, bool IgnoreFirstColumn)
		{
			List<object> Liste=new List<object>();
			string[] parts=Line.Split('\t');
			int Count=0;
			for(int j=0;j<parts.Length;j++)
			{
				string sValue=parts[j].Trim();
				if(sValue.Length==0)continue;
				//wenn dieses Array als Definition eingelesen wird, 0.Spalte behandeln wie 1.Spalte
				if(Count==0 && IgnoreFirstColumn==true)
				{
					Count++;
					continue;
				}

				// Bracketed lists are not parsed when T is string, so such cells stay plain text.
				// Example: with T int, "[1, 2,3]" becomes int[]{1,2,3}; list items are split on
				// commas only and then trimmed.
				if(typeof(T)!=typeof(string) && sValue.StartsWith("[") && sValue.EndsWith("]"))
				{
					string[] sa=sValue.Substring(1,sValue.Length-2).Split(',');
					T[] a=new T[sa.Length];
					for(int k=0;k<sa.Length;k++)
					{
						a[k]=Conv.StringToGeneric<T>(sa[k].Trim());
					}
					

					Liste.Add(a);
				}
				else
				{
					Liste.Add(Conv.StringToGeneric<T>(sValue));
				}
				Count++;
			}
			return Liste.ToArray();
		}
	}
}
