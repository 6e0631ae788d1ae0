/*
 * Declares internal data-only helpers for the shared code. The first is a private class that holds
 * one graha by reference. The second is a struct that bundles a kundali with the placement,
 * division and index values of one step. The third is a table of named integer codes. Because
 * ChartState is a struct, each copy has its own scalar fields but shares its arrays with the
 * original.
 */
using TorraVex.Date;
using SYMEVIOCore.Dalvinor;

namespace SYMEVIOCore.Shared
{
	internal static class GrahaHolder
	{
		/// <summary>
		/// Being a private nested class, GrahaCarrier can be named only inside GrahaHolder; being a
		/// reference type, every holder of one instance reads and writes the same Graha field.
		/// </summary>
		private sealed class GrahaCarrier
		{
			internal dalvinorGraha Graha;
		}
	}

	internal struct ChartState
	{
		internal dalvinorKundali Kundali;

		internal int Raashi;

		internal int Bhava;

		internal int DignityPtr;

		internal int Dignity;

		internal string ExtraSymbol;

		internal int Division;

		internal int LagnaAmsha;

		internal int SubDivision;

		internal int Navamsha;

		internal int Shashtiamsha;

		internal int Nakshatra;

		internal double Ratio;

		internal int StartIndex;

		internal int EndIndex;

		internal int Pada;

		internal int Sign;

		/// <summary>
		/// Indices, Values and Matrix are arrays, so copying a ChartState copies only the
		/// references, and a write through one copy shows in the other; in a default ChartState all
		/// three are null.
		/// </summary>
		internal int[] Indices;

		internal double[] Values;

		internal double Weight;

		/// <summary>
		/// A rectangular array, so both dimensions are fixed when it is created.
		/// </summary>
		internal int[,] Matrix;

		internal int Total;
	}

	internal static class Codes
	{
		/// <summary>
		/// Nakshatra1 to Nakshatra27 equal their own numbers, so the codes are 1-based; subtract 1
		/// before indexing a 27-element array.
		/// </summary>
		internal const int Nakshatra1 = 1;

		internal const int Nakshatra2 = 2;

		internal const int Nakshatra3 = 3;

		internal const int Nakshatra4 = 4;

		internal const int Nakshatra5 = 5;

		internal const int Nakshatra6 = 6;

		internal const int Nakshatra7 = 7;

		internal const int Nakshatra8 = 8;

		internal const int Nakshatra9 = 9;

		internal const int Nakshatra10 = 10;

		internal const int Nakshatra11 = 11;

		internal const int Nakshatra12 = 12;

		internal const int Nakshatra13 = 13;

		internal const int Nakshatra14 = 14;

		internal const int Nakshatra15 = 15;

		internal const int Nakshatra16 = 16;

		internal const int Nakshatra17 = 17;

		internal const int Nakshatra18 = 18;

		internal const int Nakshatra19 = 19;

		internal const int Nakshatra20 = 20;

		internal const int Nakshatra21 = 21;

		internal const int Nakshatra22 = 22;

		internal const int Nakshatra23 = 23;

		internal const int Nakshatra24 = 24;

		internal const int Nakshatra25 = 25;

		internal const int Nakshatra26 = 26;

		internal const int Nakshatra27 = 27;

		internal const int StepOne = 1;

		/// <summary>
		/// Holds the same value as StepOne.
		/// </summary>
		internal const int StepOneAlt = 1;

		internal const int Step2 = 2;

		internal const int Step3 = 3;

		internal const int Step4 = 4;

		internal const int Step5 = 5;

		internal const int Step6 = 6;

		internal const int Step7 = 7;

		internal const int Step8 = 8;

		internal const int Step9 = 9;

		internal const int Step10 = 10;

		internal const int Step11 = 11;

		internal const int Step12 = 12;

		internal const int Step13 = 13;

		internal const int Step14 = 14;

		internal const int Step15 = 15;

		internal const int DegreesPerSign = 30;

		internal const int ZeroA = 0;

		internal const int ZeroB = 0;

		internal const int ZeroC = 0;

		internal const int ZeroD = 0;

		internal const int ZeroE = 0;

		internal const int Group1 = 1;

		internal const int Group2 = 2;

		internal const int Group3 = 3;

		internal const int Group4 = 4;

		internal const int Group5 = 5;

		internal const int Group6 = 6;

		internal const int Group7 = 7;

		internal const int Mode1 = 1;

		internal const int Mode2 = 2;

		internal const int Mode3 = 3;

		internal const int Mode4 = 4;

		internal const int Mode5 = 5;

		internal const int Mode6 = 6;

		internal const int Mode7 = 7;

		/// <summary>
		/// The Mode constants are listed out of order, but each value still matches its name.
		/// </summary>
		internal const int Mode11 = 11;

		internal const int Mode12 = 12;

		internal const int Mode8 = 8;

		internal const int Mode9 = 9;

		internal const int Mode10 = 10;
	}
}
