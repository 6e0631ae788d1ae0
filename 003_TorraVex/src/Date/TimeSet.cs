/*
 * Holds a local AstroDate with its time zone offset and DST byte, and derives UTC on every read of
 * UTCDate; the Adjust methods return new values and leave the original unchanged.
 */
using System;

namespace TorraVex.Date
{
	public struct TimeSet
	{
		private AstroDate _localDate;
		private float _timeZone;
		private byte _dst;

		public AstroDate LocalDate { get { return _localDate; } }
		public AstroDate UTCDate { get { return _localDate.GetUTCDate(_timeZone, _dst); } }

		public float TimeZone { get { return _timeZone; } }
		public byte Dst { get { return _dst; } }

		public TimeSet(AstroDate LocalDate, float TimeZone, byte Dst)
		{
			_localDate = LocalDate;
			_timeZone = TimeZone;
			_dst = Dst;
		}

		public TimeSet AdjustLocalDate(AstroDate NewLocalDate)
		{
			return new TimeSet(NewLocalDate, _timeZone, _dst);
		}

		public TimeSet AdjustUTCDate(AstroDate NewUTCDate)
		{
			return FromUTCDate(NewUTCDate, _timeZone, _dst);
		}

		/// <summary>
		/// The UTC input is converted to local time once here, and UTCDate converts it back on each
		/// read.
		/// </summary>
		public static TimeSet FromUTCDate(AstroDate UTCDate, float TimeZone, byte Dst)
		{
			return new TimeSet(UTCDate.GetLocalDate(TimeZone, Dst), TimeZone, Dst);
		}
	}
}
