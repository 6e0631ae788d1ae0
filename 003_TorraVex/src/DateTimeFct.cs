/*
 * Provides German-language date helpers: age and zodiac sign from a birth date, relative texts
 * such as "Heute" or "3 Tagen", signed hour offsets, and calendar lookups for weekdays, week
 * numbers and month bounds. Several methods read DateTime.Now, DateTime.Today or the current
 * culture, so their results depend on the clock and on the culture. Unknown birth dates arrive as
 * null or DateTime.MinValue and give "[K.A.]".
 */
using System;
using System.Globalization;

namespace TorraVex
{
	public static class DateTimeFct
	{
		public enum HoursToFormattedTextType { Hours = 0, HoursAndMinutes, HoursMinutesSeconds, WithHours = HoursAndMinutes, Standard = HoursAndMinutes }

		#region Zeitangaben

		/// <summary>
		/// Maps null and DBNull to DateTime.MinValue, the value the birth-date methods treat as
		/// unknown; anything else goes through Convert.ToDateTime.
		/// </summary>
		private static DateTime CheckDateTime(object Datum)
		{
			if (Datum == null || Convert.IsDBNull(Datum)) return DateTime.MinValue;

			return Convert.ToDateTime(Datum);
		}

		public static string GetAge(DateTime? Birth)
		{
			if (!Birth.HasValue || Birth.Value == DateTime.MinValue) return "[K.A.]";

			int Ergebnis;
			int CurMonat;
			int CurTag;

			// Subtracts the years, then takes one off if the birthday is still ahead this year:
			// for someone born on 20 August, on 19 August 34 years later the month difference is 0
			// and the day difference -1, which gives 33.
			Ergebnis = DateTime.Now.Year - Birth.Value.Year;
			CurMonat = DateTime.Now.Month - Birth.Value.Month;
			if (CurMonat < 0) Ergebnis--;

			if (CurMonat == 0)
			{
				CurTag = DateTime.Now.Day - Birth.Value.Day;
				if (CurTag < 0) Ergebnis--;
			}

			return Ergebnis.ToString();
		}

		public static string GetSternzeichen(DateTime? Birth)
		{
			if (!Birth.HasValue || Birth.Value == DateTime.MinValue) return "[K.A.]";

			// Prefixing "1" to the MMdd text keeps the leading zero, so 5 March becomes 10305 and
			// each month-day compares as one integer in calendar order.
			int MonthDay = Convert.ToInt32("1" + Birth.Value.ToString("MMdd"));
			if (MonthDay >= 10121 && MonthDay <= 10219) return "Wassermann";
			if (MonthDay >= 10220 && MonthDay <= 10320) return "Fische";
			if (MonthDay >= 10321 && MonthDay <= 10420) return "Widder";
			if (MonthDay >= 10421 && MonthDay <= 10520) return "Stier";
			if (MonthDay >= 10521 && MonthDay <= 10621) return "Zwilling";
			if (MonthDay >= 10622 && MonthDay <= 10722) return "Krebs";
			if (MonthDay >= 10723 && MonthDay <= 10823) return "Löwe";
			if (MonthDay >= 10824 && MonthDay <= 10923) return "Jungfrau";
			if (MonthDay >= 10924 && MonthDay <= 11023) return "Waage";
			if (MonthDay >= 11024 && MonthDay <= 11122) return "Skorpion";
			if (MonthDay >= 11123 && MonthDay <= 11221) return "Schütze";
			// Steinbock spans the year end, so it needs two tests: from 22 December (11222) onward
			// and up to 20 January (10120).
			if (MonthDay >= 11222) return "Steinbock";
			if (MonthDay <= 10120) return "Steinbock";
			return "[K/A]";
		}

		public static string TimeToFormattedString(DateTime val, byte FormatTyp)
		{
			// FormatTyp 0 to 3 runs from a short date to full day and month names. For today and
			// yesterday the date becomes a word, and types 2 and 3 give the same text there; any
			// other FormatTyp falls through to the empty string.
			if (DateTime.Today == val.Date)
			{
				switch (FormatTyp)
				{
					case 0:
						return "Heute";

					case 1:
						return "Heute, " + val.ToString("HH:mm");

					case 2:
						return "Heute um " + val.ToString("HH:mm:ss");

					case 3:
						return "Heute um " + val.ToString("HH:mm:ss");

				}
			}
			else if (val.Date.AddDays(1) == DateTime.Today)
			{
				switch (FormatTyp)
				{
					case 0:
						return "Gestern";

					case 1:
						return "Gestern, " + val.ToString("HH:mm");

					case 2:
						return "Gestern um " + val.ToString("HH:mm:ss");

					case 3:
						return "Gestern um " + val.ToString("HH:mm:ss");

				}
			}
			else
			{
				switch (FormatTyp)
				{
					case 0:
						return val.ToString("dd.MM.yy");

					case 1:
						return val.ToString("dd.MM.yyyy HH:mm");

					case 2:
						return val.ToString("ddd, d. MMM yyyy HH:mm");

					case 3:
						return val.ToString("dddd, d. MMMM yyyy HH:mm");
				}
			}

			return "";
		}

		/// <summary>
		/// Berechnet die Lastaction
		/// </summary>
		public static string CalcLastAction(DateTime? Datum, int? MaxDays)
		{
			string Ergebnis = "Unbekannt";
			// A null date, or one older than MaxDays days, leaves "Unbekannt"; a null MaxDays
			// removes the age limit.
			if (Datum.HasValue && (!MaxDays.HasValue || Datum >= DateTime.Now.AddDays(-MaxDays.Value)))
			{
				TimeSpan Span = (DateTime.Now - Datum.Value);

				// Kleiner als 1 Minute?
				if (Span.TotalSeconds < 60)
				{
					// Each branch prints only the component of its own unit: 90 seconds has
					// TotalMinutes 1.5, so the minutes branch prints "1 Minute".
					Ergebnis = Span.Seconds + (Span.Seconds > 1 ? " Sekunden" : " Sekunde");
				}
				// Kleiner als 1 Stunde?
				else if (Span.TotalMinutes < 60)
				{
					Ergebnis = Span.Minutes + (Span.Minutes > 1 ? " Minuten" : " Minute");
				}
				// Kleiner als 1 Tag?
				else if (Span.TotalHours < 24)
				{
					Ergebnis = Span.Hours + (Span.Hours > 1 ? " Stunden" : " Stunde");
				}
				// Kleiner als 10 Tage?
				else if (Span.TotalDays < 10)
				{
					Ergebnis = Span.Days + (Span.Days > 1 ? " Tagen" : " Tag");
				}
				// Kleiner als 6 Wochen?
				else if (Span.TotalDays < 42)
				{
					// From weeks on, counts are rounded instead of truncated: 20 days gives 20/7 ≈
					// 2.86 and prints "3 Wochen". The values 30.44 and 365.24 are average month
					// and year lengths in days.
					Ergebnis = Math.Round(Span.TotalDays / 7) + (Math.Round(Span.TotalDays / 7) > 1 ? " Wochen" : " Woche");
				}
				else if (Span.TotalDays < 365)
				{
					Ergebnis = Math.Round(Span.TotalDays / 30.44) + (Math.Round(Span.TotalDays / 30.44) > 1 ? " Monaten" : " Monat");
				}
				else
				{
					Ergebnis = Math.Round(Span.TotalDays / 365.24) + (Math.Round(Span.TotalDays / 365.24) > 1 ? " Jahren" : " Jahr");
				}
			}

			return Ergebnis;
		}

		public static string HoursToFormattedText(double Hours, HoursToFormattedTextType Typ)
		{
			return HoursToFormattedText(TimeSpan.FromHours(Hours), Typ);
		}

		public static string HoursToFormattedText(TimeSpan Spanne, HoursToFormattedTextType Typ)
		{
			// The sign is read before Duration() drops it, so -5.5 hours gives "-05:30" and zero
			// gives "+00:00". Only the Hours component is printed, so whole days are lost: 25
			// hours prints "+01:00".
			string Prefix = Spanne.TotalHours >= 0 ? "+" : "-";
			Spanne = Spanne.Duration();

			switch (Typ)
			{
				case HoursToFormattedTextType.Hours:
					return string.Format("{0}{1:00}", Prefix, Spanne.Hours);

				case HoursToFormattedTextType.HoursAndMinutes:
					return string.Format("{0}{1:00}:{2:00}", Prefix, Spanne.Hours, Spanne.Minutes);

				case HoursToFormattedTextType.HoursMinutesSeconds:
					return string.Format("{0}{1:00}:{2:00}:{3:00}", Prefix, Spanne.Hours, Spanne.Minutes, Spanne.Seconds);

			}

			return "";
		}

		#endregion

		#region Calendars

		public static DateTime GetNextSpecialDayOfWeek(DayOfWeek DoW)
		{
			return GetNextSpecialDayOfWeek(DoW, DateTime.Today);
		}

		/// <summary>
		/// Returns RefDate unchanged when it already falls on DoW; otherwise it steps forward one
		/// day at a time and keeps the time of day.
		/// </summary>
		public static DateTime GetNextSpecialDayOfWeek(DayOfWeek DoW, DateTime RefDate)
		{
			while (RefDate.DayOfWeek != DoW) RefDate = RefDate.AddDays(1);
			return RefDate;
		}

		public static DateTime GetNextWeekend()
		{
			// Returns the Friday of the current or coming weekend: Monday to Thursday move ahead
			// to it, and Saturday and Sunday move back to the Friday just passed.
			DateTime Erg = DateTime.Today;
			switch (Erg.DayOfWeek)
			{
				case DayOfWeek.Monday:
					return Erg.AddDays(4);

				case DayOfWeek.Tuesday:
					return Erg.AddDays(3);

				case DayOfWeek.Wednesday:
					return Erg.AddDays(2);

				case DayOfWeek.Thursday:
					return Erg.AddDays(1);

				case DayOfWeek.Friday:
					return Erg;

				case DayOfWeek.Saturday:
					return Erg.AddDays(-1);

				case DayOfWeek.Sunday:
					return Erg.AddDays(-2);

				default:
					return Erg;
			}
		}

		public static int GetWeekNr(DateTime Date)
		{
			Calendar Cal = CultureInfo.CurrentCulture.Calendar;

			// Monday to Wednesday are moved three days ahead before GetWeekOfYear with
			// FirstFourDayWeek and a Monday start, so the result follows ISO 8601 numbering.
			// Without the shift, a Monday 31 December that starts ISO week 1 would come out as
			// week 53.
			return Cal.GetWeekOfYear(((int)Date.DayOfWeek >= 1 && (int)Date.DayOfWeek <= 3) ? Date.Add(new TimeSpan(3, 0, 0, 0)) : Date, CalendarWeekRule.FirstFourDayWeek, DayOfWeek.Monday);
		}

		public static byte GetDaysInMonth(DateTime Date)
		{
			Calendar Cal = CultureInfo.CurrentCulture.Calendar;
			return Convert.ToByte(Cal.GetDaysInMonth(Date.Year, Date.Month));
		}

		public static DateTime GetFirstDayInMonth(DateTime Date)
		{
			return new DateTime(Date.Year, Date.Month, 1);
		}

		public static DateTime GetLastDayInMonth(DateTime Date)
		{
			// Ends one second before the next month begins, so any January date gives 31 January
			// 23:59:59; GetLastDayInMonth2 stops at 23:59:00 instead.
			return new DateTime(Date.Year, Date.Month, 1).AddMonths(1).AddSeconds(-1);
		}

		public static DateTime GetLastDayInMonth2(DateTime Date)
		{
			return new DateTime(Date.Year, Date.Month, 1).AddMonths(1).AddMinutes(-1);
		}

		public static DateTime GetEndOfDay(DateTime Date)
		{
			return Date.Date.AddDays(1).AddSeconds(-1);
		}
		#endregion


		public static DateTime Min(DateTime Date1, DateTime Date2)
		{
			if (Date1 > Date2)
				return Date2;

			return Date1;
		}

		public static DateTime Max(DateTime Date1, DateTime Date2)
		{
			if (Date1 > Date2)
				return Date1;

			return Date2;
		}

		/// <summary>
		/// Counts how many months are between 2 dates.
		/// </summary>
		public static int CountMonths(DateTime DateFrom, DateTime DateTo)
		{
			// Starts at -1, so only fully passed months count: from the 1st of a month to the 15th
			// of the next gives 1. DateFrom > DateTo gives -1. After a month-end clamp, such as
			// 31 to 28, later steps stay on the 28th.
			int Months = -1;
			DateTime StepDate = DateFrom;
			while (StepDate <= DateTo)
			{
				StepDate = StepDate.AddMonths(1);
				Months++;
			}

			return Months;
		}
	}
}
