/*
 * Holds a moment in time together with a geographic point, a time-zone offset in hours and a
 * daylight-saving shift. It converts that moment between local and UTC form by passing the stored
 * offset and shift to AstroDate. Whether _date is local or UTC is never recorded: the caller
 * chooses by calling GetUTCDate or GetLocalDate, or through the IsLocal flag of SetTime and
 * GetTimeSet. ZonePosition carries the same place and zone without a date, and the two convert
 * into each other through GetZonePosition and ZonePosition.GetDatePosition.
 */
using System;
namespace TorraVex.Date
{
    /// <summary>
    /// Eine Datenstruktur für eine Position in Länge, Breite und Zeitzone
    /// </summary>
    public struct DatePosition : IZonePosition
    {
        #region Felder
        /// <summary>Zeitpunkt der Aktion</summary>
        private AstroDate _date;
        /// <summary>Zeitpunkt der Aktion</summary>
        public AstroDate Date { get { return _date; } }

        /// <summary>Laengengrad des Punktes</summary>
        private Degree _longitude;
        /// <summary>Laengengrad des Punktes</summary>
        public Degree Longitude { get { return _longitude; } }

        /// <summary>Breitengrad des Punktes</summary>
        private Degree _latitude;
        /// <summary>Breitengrad des Punktes</summary>
        public Degree Latitude { get { return _latitude; } }

        /// <summary>
        /// Builds a new orbPosition from the two stored degrees on every read.
        /// </summary>
        public orbPosition Position { get { return new orbPosition(_longitude, _latitude); } }

        /// <summary>Zeitzone in Stunden</summary>
        private float _timeZone;
        /// <summary>Zeitzone in Stunden</summary>
        public float TimeZone { get { return _timeZone; } }
        public string TimeZoneString { get { return TorraVex.DateTimeFct.HoursToFormattedText(_timeZone, DateTimeFct.HoursToFormattedTextType.HoursAndMinutes); } }

        /// <summary>Zeitverschiebung in Stunden</summary>
        private byte _dst;
        /// <summary>Zeitverschiebung in Stunden</summary>
        public byte DST { get { return _dst; } }
        #endregion
        #region Konstruktoren
        public DatePosition(AstroDate Datum, float TimeZone, byte DST)
        {
            // Without a position, the point defaults to longitude 0 and latitude 0.
            _longitude = new Degree(0.0);
            _latitude = new Degree(0.0);
            _date = Datum;
            _timeZone = TimeZone;
            _dst = DST;
        }
        public DatePosition(AstroDate Datum, orbPosition Position, float TimeZone, byte DST)
        {
            _date = Datum;
            _longitude = Position.Longitude;
            _latitude = Position.Latitude;
            _timeZone = TimeZone;
            _dst = DST;
        }
        public DatePosition(AstroDate Datum, Degree Longitude, Degree Latitude, float TimeZone, byte DST)
        {
            _date = Datum;
            _longitude = Longitude;
            _latitude = Latitude;
            _timeZone = TimeZone;
            _dst = DST;
        }


        /// <summary>
        /// Because this is a struct, the SetTime methods change only the variable they are called
        /// on; calling them on a copy, such as a value read from a property, leaves the original
        /// unchanged.
        /// </summary>
        public void SetTime(AstroDate Datum)
        {
            _date = Datum;
        }

        public void SetTime(float TimeZone, byte DST)
        {
            _timeZone = TimeZone;
            _dst = DST;
        }

        public void SetTime(AstroDate Datum, float TimeZone, byte DST)
        {
            _date = Datum;
            _timeZone = TimeZone;
            _dst = DST;
        }

        /// <summary>
        /// IsLocal decides which side of the TimeSet becomes _date, so later GetUTCDate or
        /// GetLocalDate calls must assume the same side.
        /// </summary>
        public void SetTime(TimeSet Time, bool IsLocal)
        {
            _date = IsLocal ? Time.LocalDate : Time.UTCDate;
            _timeZone = Time.TimeZone;
            _dst = Time.Dst;
        }

        #endregion

        /// <summary>
        /// Works on a copy of this struct, so the caller's value keeps its old date and only the
        /// returned copy carries Datum.
        /// </summary>
        public DatePosition AdjustTime(AstroDate Datum)
        {
            DatePosition dp = this;
            dp._date = Datum;
            return dp;
        }

        public AstroDate GetUTCDate()
        {
            return _date.GetUTCDate(_timeZone, _dst);
        }

        public AstroDate GetUTCDate(AstroDate LocalDate)
        {
            return LocalDate.GetUTCDate(_timeZone, _dst);
        }

        public AstroDate GetLocalDate()
        {
            return _date.GetLocalDate(_timeZone, _dst);
        }

        public AstroDate GetLocalDate(AstroDate UTCDate)
        {
            return UTCDate.GetLocalDate(_timeZone, _dst);
        }

        public ZonePosition GetZonePosition()
        {
            return new ZonePosition(_longitude, _latitude, _timeZone, _dst);
        }

        /// <summary>
        /// With IsLocal, the stored date is passed on as local time; otherwise TimeSet.FromUTCDate
        /// is told it is UTC. The same zone and shift are used in both cases.
        /// </summary>
        public TimeSet GetTimeSet(bool IsLocal)
        {
            if (IsLocal)
                return new TimeSet(_date, _timeZone, _dst);
            else
                return TimeSet.FromUTCDate(_date, _timeZone, _dst);
        }


    }
}
