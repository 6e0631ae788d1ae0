/*
 * Holds a geographic point with a time-zone offset in hours and a daylight-saving shift, but no
 * date. It converts dates between local and UTC form by passing that offset and shift to
 * AstroDate, and GetDatePosition attaches a date to produce the matching DatePosition.
 */
namespace TorraVex.Date
{
    public struct ZonePosition : IZonePosition
    {
        private Degree _longitude;
        public Degree Longitude { get { return _longitude; } }

        private Degree _latitude;
        public Degree Latitude { get { return _latitude; } }

        public orbPosition Position { get { return new orbPosition(_longitude, _latitude); } }

        private float _timeZone;
        public float TimeZone { get { return _timeZone; } }

        private byte _dst;
        public byte DST { get { return _dst; } }


        #region Konstruktoren
        /// <summary>
        /// Without a position, the point defaults to longitude 0 and latitude 0.
        /// </summary>
        public ZonePosition(float TimeZone, byte DST)
        {
            _longitude = new Degree(0.0);
            _latitude = new Degree(0.0);
            _timeZone = TimeZone;
            _dst = DST;
        }
        public ZonePosition(orbPosition Position, float TimeZone, byte DST)
        {
            _longitude = Position.Longitude;
            _latitude = Position.Latitude;
            _timeZone = TimeZone;
            _dst = DST;
        }
        public ZonePosition(Degree Longitude, Degree Latitude, float TimeZone, byte DST)
        {
            _longitude = Longitude;
            _latitude = Latitude;
            _timeZone = TimeZone;
            _dst = DST;
        }


        /// <summary>
        /// The struct itself is not changed; the date exists only in the returned DatePosition.
        /// </summary>
        public DatePosition GetDatePosition(AstroDate Date)
        {
            return new DatePosition(Date, _longitude, _latitude, _timeZone, _dst);
        }

        public AstroDate GetUTCDate(AstroDate LocalDate)
        {
            return LocalDate.GetUTCDate(_timeZone, _dst);
        }

        public AstroDate GetLocalDate(AstroDate UTCDate)
        {
            return UTCDate.GetLocalDate(_timeZone, _dst);
        }


        #endregion
    }
}
