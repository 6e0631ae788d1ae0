/*
 * Reads cities, countries, provinces and DST history from the atlas store and keeps user cities in
 * the personal store, converting the stored integer encodings to Degree and hour values and back.
 * FindCities and GetCity build their queries from one pair of column lists, so rows from either
 * source read alike; GetTimeData turns a city row into a DatePosition through the conversion
 * helpers and GetDST. AddUserCity and EditUserCity share one SqlWriter, which becomes an insert
 * or, with an id filter added, an update. DeleteUserCity counts the places that use a city before
 * deleting it.
 */
using System;
using System.Data;
using TorraVex;
using TorraVex.Date;

namespace SYMEVIOCore
{
    public class Atlas
    {
        private class AtlasEntry
        {
            internal AstroDate EntryDate;
            internal int EntryNumber;
            internal Degree FirstDegree;
            internal Degree SecondDegree;
            internal double EntryWeight;
            internal int EntryCount;
        }

        // The columns FindCities and GetCity give, for atlas cities and for user cities.
        const string AtlasCities = "SELECT c.id, 0 AS isuser, c.name AS cityname, n.name AS countryname, p.name AS provincename, c.latitude, c.longitude{0} FROM tblcity c LEFT JOIN tblcountry n ON n.id = c.countryid LEFT JOIN tblprovince p ON p.id = c.provinceid";
        /// <summary>
        /// Both lists give the same aliases in the same order and mark their source in isuser (0
        /// atlas, 1 user), so merged rows still show where they came from; {0} takes the extra
        /// columns GetCity asks for, and FindCities fills it with nothing.
        /// </summary>
        const string UserCities = "SELECT id, 1 AS isuser, cityname, countryname, provincename, latitude, longitude{0} FROM tblusercity";

        static TorvoNo.SqlCeDataManager AtlasData { get { return DataCmd.instance.atlasStore; } }
        static TorvoNo.SqlCeDataManager UserData { get { return DataCmd.instance.personenStore; } }

        /// <summary>
        /// Cities whose name begins with NamePattern (all for null), atlas cities first.
        /// </summary>
        public DataTable FindCities(string NamePattern, bool SearchAtlas, bool SearchUser)
        {
            // A source is queried only when its flag is set; the name filter and the ORDER BY are
            // appended after the column list.
            DataTable t = SearchAtlas ? AtlasData.ExecQuery(string.Format(AtlasCities, "") + NameFilter("c.name", NamePattern) + " ORDER BY c.name") : null;
            DataTable u = SearchUser ? UserData.ExecQuery(string.Format(UserCities, "") + NameFilter("cityname", NamePattern) + " ORDER BY cityname") : null;
            // An empty result carries no column types (SQLite reads them from the rows), so it is not merged.
            if (t == null || (u != null && t.Rows.Count == 0))
                return u ?? new DataTable();
            // Cases: both flags off gives an empty table; atlas only gives the atlas rows; an
            // empty atlas result with a user search gives the user table; otherwise non-empty user
            // rows are merged into the atlas table, each source keeping its own name order.
            if (u != null && u.Rows.Count > 0)
                t.Merge(u);
            return t;
        }

        /// <summary>
        /// Gives the filter's SQL text for the column; a null pattern adds no condition, so the
        /// query returns every city of the source.
        /// </summary>
        static string NameFilter(string Column, string NamePattern)
        {
            SqlFilter f = new SqlFilter();
            if (NamePattern != null)
                f.Add(Column, NamePattern, SqlFilterItemType.String, SqlMathConnector.LikeEnd);
            return f.ToString();
        }

        /// <summary>
        /// One row for the id from the chosen source, or null; both queries add countryid,
        /// provinceid, timezone, zoneindex and atlasid, with atlasid NULL for atlas rows, since
        /// only user cities record an atlas city.
        /// </summary>
        public HashRow GetCity(int CityID, bool IsUserCity)
        {
            if (IsUserCity)
                return UserData.ExecQueryHashRowWithParams(string.Format(UserCities, ", countryid, provinceid, timezone, zoneindex, atlasid") + " WHERE id = {0}", CityID);
            return AtlasData.ExecQueryHashRowWithParams(string.Format(AtlasCities, ", c.countryid, c.provinceid, c.timezone, c.zoneindex, NULL AS atlasid") + " WHERE c.id = {0}", CityID);
        }

        /// <summary>
        /// Position, time zone and the DST valid at the local date; null when the city is not found.
        /// </summary>
        public DatePosition? GetTimeData(int CityID, bool IsUserCity, AstroDate LocalDate)
        {
            HashRow c = GetCity(CityID, IsUserCity);
            if (c == null)
                return null;
            // Positions come from arc seconds, the zone from minutes and the DST from the zone
            // index at LocalDate: timezone -60 gives -1.0 hours, and zoneindex -1 gives a fixed
            // DST of 1 hour without a table read.
            return new DatePosition(LocalDate, AtlasPositionToDegree(c.ReadAsInt32("longitude")), AtlasPositionToDegree(c.ReadAsInt32("latitude")),
                (float)AtlasTZToTimeZone(c.ReadAsInt32("timezone")), (byte)GetDST(c.ReadAsInt32("zoneindex"), LocalDate));
        }

        public DatePosition? GetTimeData(ClientPosition Position, AstroDate LocalDate)
        {
            return GetTimeData(Position.Row.atlascityid, Position.Row.isusercity == 1, LocalDate);
        }

        public DatePosition? GetCityData(ClientPosition Position)
        {
            return GetTimeData(Position, AstroDate.Now);
        }

        /// <summary>
        /// True when the DST changes inside the (local) range; DST tells whether it is in force at its begin.
        /// </summary>
        public bool IsTimeZoneChangeInRange(ClientPosition Position, AstroDateRange Range, ref bool DST)
        {
            // Precondition: the place's city row exists, as it is read without a null check.
            HashRow c = GetCity(Position.Row.atlascityid, Position.Row.isusercity == 1);
            int zone = c.ReadAsInt32("zoneindex");
            DST = GetDST(zone, Range.Begin) != 0;
            SqlFilter f = new SqlFilter();
            f.Add("zoneindex", zone, SqlFilterItemType.Int32);
            // Counts the zone's DST changes strictly after Begin and up to End, so a change
            // exactly at Begin is already in DST and does not count, while a change exactly at End
            // does.
            f.Add("jd", Range.Begin.JD, SqlFilterItemType.Double, SqlMathConnector.Greater);
            f.Add("jd", Range.End.JD, SqlFilterItemType.Double, SqlMathConnector.SmallerEquals);
            return AtlasData.ExecQueryScalarInt("SELECT COUNT(*) FROM tbldst" + f) > 0;
        }

        /// <summary>
        /// The DST hours of a zone index at a local date.
        /// </summary>
        static int GetDST(int ZoneIndex, AstroDate LocalDate)
        {
            // Zone indexes of 0 or below carry a fixed DST and need no table read.
            if (ZoneIndex <= 0)
                return ZoneIndexToDST(ZoneIndex);
            SqlFilter f = new SqlFilter();
            f.Add("zoneindex", ZoneIndex, SqlFilterItemType.Int32);
            f.Add("jd", LocalDate.JD, SqlFilterItemType.Double, SqlMathConnector.SmallerEquals);
            // The latest change at or before LocalDate holds the DST in force; with no change on
            // record the scalar is null and the result is 0.
            return AtlasData.ExecQueryScalarInt("SELECT TOP 1 dst FROM tbldst" + f + " ORDER BY jd DESC") ?? 0;
        }

        public DataTable ReadCountries()
        {
            return AtlasData.ExecQuery("SELECT id, name FROM tblcountry ORDER BY name");
        }

        public DataTable ReadProvinces(int CountryID)
        {
            return AtlasData.ExecQueryWithParams("SELECT id, name FROM tblprovince WHERE countryid = {0} ORDER BY name", CountryID);
        }

        public int AddUserCity(int? AtlasID, string Country, string Province, string Name, Degree Longitude, Degree Latitude, int ZoneIndex, double AtlasTZ, int CountryID, int ProvinceID)
        {
            return UserData.ExecQueryReturnInsertID(UserCityWriter(AtlasID, Country, Province, Name, Longitude, Latitude, ZoneIndex, AtlasTZ, CountryID, ProvinceID).ToInsertSql());
        }

        /// <summary>
        /// Writes the same columns as AddUserCity; the id filter turns the writer's statement into
        /// an update of that row only.
        /// </summary>
        public void EditUserCity(int CityID, int? AtlasID, string Country, string Province, string Name, Degree Longitude, Degree Latitude, int ZoneIndex, double AtlasTZ, int CountryID, int ProvinceID)
        {
            SqlWriter w = UserCityWriter(AtlasID, Country, Province, Name, Longitude, Latitude, ZoneIndex, AtlasTZ, CountryID, ProvinceID);
            w.Filter.Add("id", CityID, SqlFilterItemType.Int32);
            UserData.ExecQueryNoResult(w.ToUpdateSql());
        }

        /// <summary>
        /// Collects the columns that both the insert and the update write; positions are stored in
        /// arc seconds, while AtlasTZ is written as given, so callers pass atlas minutes, not
        /// hours.
        /// </summary>
        static SqlWriter UserCityWriter(int? AtlasID, string Country, string Province, string Name, Degree Longitude, Degree Latitude, int ZoneIndex, double AtlasTZ, int CountryID, int ProvinceID)
        {
            SqlWriter w = new SqlWriter("tblusercity");
            w.Add("cityname", Name, DBMetaType.String);
            w.Add("provincename", Province, DBMetaType.String);
            w.Add("countryname", Country, DBMetaType.String);
            w.Add("countryid", CountryID, DBMetaType.Int32);
            w.Add("provinceid", ProvinceID, DBMetaType.Int32);
            // Rounded to whole arc seconds: a WorldFloatDeg of 13.405 is stored as 48258.
            w.Add("longitude", DegreeToAtlasPosition(Longitude), DBMetaType.Int32);
            w.Add("latitude", DegreeToAtlasPosition(Latitude), DBMetaType.Int32);
            w.Add("zoneindex", ZoneIndex, DBMetaType.Int32);
            w.Add("timezone", AtlasTZ, DBMetaType.Double);
            w.Add("atlasid", AtlasID, DBMetaType.Int32);
            return w;
        }

        /// <summary>
        /// Deletes a user city; false, and nothing deleted, while a place of a client uses it.
        /// </summary>
        public bool DeleteUserCity(int CityID)
        {
            // A place of any client with isusercity 1 and this id keeps the city; the count runs
            // before the delete, so a city in use is left as it is.
            if (UserData.ExecQueryScalarInt(string.Format("SELECT COUNT(*) FROM tblpositions WHERE isusercity = 1 AND atlascityid = {0}", CityID)) > 0)
                return false;
            UserData.ExecQueryNoResultWithParams("DELETE FROM tblusercity WHERE id = {0}", CityID);
            return true;
        }

        public int? CreateUserCityFromAtlasCity(int AtlasCityID, string NewName = null)
        {
            HashRow c = GetCity(AtlasCityID, false);
            if (c == null)
                return null;
            // NewName replaces only the city name; positions pass through Degree and back to the
            // same whole arc seconds, and the atlas timezone is passed on in minutes.
            return AddUserCity(AtlasCityID, c.ReadAsString("countryname"), c.ReadAsString("provincename"), NewName ?? c.ReadAsString("cityname"),
                AtlasPositionToDegree(c.ReadAsInt32("longitude")), AtlasPositionToDegree(c.ReadAsInt32("latitude")), c.ReadAsInt32("zoneindex"),
                c.ReadAsInt32("timezone"), c.ReadAsInt32("countryid"), c.ReadAsInt32("provinceid"));
        }

        // Atlas encodings (tblcity, tblusercity): longitude and latitude in arc seconds, longitude positive west and
        // latitude positive north, as Degree.ToWorldPositionString reads them; timezone in minutes, positive west, so
        // that UT = local time + zone - DST (AstroDate.GetUTCDate); zoneindex > 0 is the id of a DST history in atlas
        // tbldst, zoneindex <= 0 a fixed DST of -zoneindex hours (0: none).
        public static Degree AtlasPositionToDegree(int Position) { return new Degree(Position / 3600.0); }
        public static int DegreeToAtlasPosition(Degree Position) { return (int)Math.Round(Position.WorldFloatDeg * 3600); }
        /// <summary>
        /// Minutes to hours: 330 gives 5.5, and -60 gives -1.0.
        /// </summary>
        public static double AtlasTZToTimeZone(int AtlasTZ) { return AtlasTZ / 60.0; }
        /// <summary>
        /// Hours to whole minutes, the inverse of AtlasTZToTimeZone: 5.5 gives 330.
        /// </summary>
        public static double TimeZoneToAtlasTZ(double Hours) { return Math.Round(Hours * 60); }
        /// <summary>
        /// Fixed DST only for negative indexes: -2 gives 2, and 0 gives 0; positive indexes also
        /// give 0 here, which is why GetDST reads tbldst for them instead.
        /// </summary>
        public static int ZoneIndexToDST(int ZoneIndex) { return ZoneIndex < 0 ? -ZoneIndex : 0; }
        /// <summary>
        /// Fixed DST back to an index: 1 hour gives -1, and none gives 0.
        /// </summary>
        public static int DSTToZoneIndex(int DST) { return -DST; }
    }
}
