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

		/// <summary>
		/// Sun to Saturn (1 to 7): the lord of the hora (D2); auspicious when the Sun, Mars and Jupiter stand in the Sun's
		/// hora, the Moon, Venus and Saturn in the Moon's, Mercury in either (BPHS); strong in an odd raashi, the Moon and
		/// Venus in an even one; Wirksam counts both.
		/// </summary>
		public static HoraTableEntry[] CalcHoraTable(dalvinorKundali Kundali)
		{
			HoraTableEntry[] t = new HoraTableEntry[8];
			for (int p = 1; p <= 7; p++)
			{
				dalvinorGraha g = Kundali.Grahas[p];
				double ratio;
				int seg;
				t[p].Graha = g.Typ;
				t[p].Lord = dalvinorKundali.Lord(dalvinorKundali.Varga(2, g.Longitude.FloatDeg, out ratio, out seg));
				t[p].Effekt = p == 4 || (p == 1 || p == 3 || p == 5) == (t[p].Lord == Planets.Sun);
				t[p].Stark = (g.Rashi % 2 == 0) == (p == 2 || p == 6);
				t[p].Wirksam = (byte)((t[p].Effekt ? 1 : 0) + (t[p].Stark ? 1 : 0));
			}
			return t;
		}

		/// <summary>
		/// Sun to Ketu (1 to 9): the lord of the trimshamsha, the graha's natural friendship to it (its own counts as friend)
		/// and the effectivity: full with a friend, medium with a neutral, none with an enemy.
		/// </summary>
		public static TrimshamshTableEntry[] CalcTrimshamshTable(dalvinorKundali Kundali)
		{
			TrimshamshTableEntry[] t = new TrimshamshTableEntry[10];
			for (int p = 1; p <= 9; p++)
			{
				dalvinorGraha g = Kundali.Grahas[p];
				GrahaFriendship f = g.Trimshamsha == g.Typ ? GrahaFriendship.Friend : g.Friendships[(int)g.Trimshamsha];
				t[p].Graha = g.Typ;
				t[p].Lord = g.Trimshamsha;
				t[p].Rang = (int)f;
				t[p].Wirksam = (byte)(f == GrahaFriendship.Friend ? 2 : f == GrahaFriendship.Neutral ? 1 : 0);
			}
			return t;
		}
	}
}
