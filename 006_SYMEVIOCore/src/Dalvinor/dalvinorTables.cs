using System.Runtime.CompilerServices;

namespace SYMEVIOCore.Dalvinor
{
	/// <summary>
	/// Entries are structs, so an entry read from a table is a copy; changing it leaves the table
	/// as it was.
	/// </summary>
	public static class dalvinorTables
	{
		public struct HoraTableEntry
		{
			public Planets Graha;

			public Planets Lord;

			public bool Effekt;

			public bool Stark;

			public byte Wirksam;
		}

		public struct TrimshamshTableEntry
		{
			public Planets Graha;

			public Planets Lord;

			public int Rang;

			public byte Wirksam;
		}

		public static HoraTableEntry[] CalcHoraTable(dalvinorKundali Kundali)
		{
			throw new System.NotImplementedException();
		}

		public static TrimshamshTableEntry[] CalcTrimshamshTable(dalvinorKundali Kundali)
		{
			throw new System.NotImplementedException();
		}
	}
}
