/*
 * Computes a whole-year age between two AstroDate values and returns 0 when the birth date's JD is
 * 0; the one-argument form measures against the current local time.
 */
using System;

namespace TorraVex.Date
{
	public static class AstroDateFct
	{
		public static int GetAgeEx(this AstroDate Geburtsdatum)
		{
			return GetAgeEx(Geburtsdatum, AstroDate.FromDateTime(DateTime.Now));
		}

		public static int GetAgeEx(this AstroDate Geburtsdatum, AstroDate Heute)
		{
			if (Geburtsdatum.JD == 0) return 0; // 0 = unbekannt
			int Ergebnis = Heute.AstroYear - Geburtsdatum.AstroYear;
			int CurMonat = Heute.Month - Geburtsdatum.Month;
			if (CurMonat < 0)
			{
				Ergebnis--;
			}
			if (CurMonat == 0)
			{
				int CurTag = Heute.Day - Geburtsdatum.Day;
				if (CurTag < 0) Ergebnis--;
			}
			return Ergebnis;
		}
	}
}
