using System;
using System.Data;
using TorraVex;
using TorraVex.Date;

namespace SYMEVIOCore
{
    public class Atlas
    {
        /// <summary>
        /// One atlas record: a date, a number, two degree values, a weight and a count.
        /// </summary>
        private class AtlasEntry
        {
            internal AstroDate EntryDate;
            internal int EntryNumber;
            internal Degree FirstDegree;
            internal Degree SecondDegree;
            internal double EntryWeight;
            internal int EntryCount;
        }

        public DataTable FindCities(string NamePattern, bool SearchAtlas, bool SearchUser) { throw new NotImplementedException(); }
        public HashRow GetCity(int CityID, bool IsUserCity) { throw new NotImplementedException(); }
        public DatePosition? GetTimeData(int CityID, bool IsUserCity, AstroDate LocalDate) { throw new NotImplementedException(); }
        public DatePosition? GetTimeData(ClientPosition Position, AstroDate LocalDate) { throw new NotImplementedException(); }
        public DatePosition? GetCityData(ClientPosition Position) { throw new NotImplementedException(); }
        public bool IsTimeZoneChangeInRange(ClientPosition Position, AstroDateRange Range, ref bool DST) { throw new NotImplementedException(); }
        public DataTable ReadCountries() { throw new NotImplementedException(); }
        public DataTable ReadProvinces(int CountryID) { throw new NotImplementedException(); }
        public int AddUserCity(int? AtlasID, string Country, string Province, string Name, Degree Longitude, Degree Latitude, int ZoneIndex, double AtlasTZ, int CountryID, int ProvinceID) { throw new NotImplementedException(); }
        public void EditUserCity(int CityID, int? AtlasID, string Country, string Province, string Name, Degree Longitude, Degree Latitude, int ZoneIndex, double AtlasTZ, int CountryID, int ProvinceID) { throw new NotImplementedException(); }
        public bool DeleteUserCity(int CityID) { throw new NotImplementedException(); }
        public int? CreateUserCityFromAtlasCity(int AtlasCityID, string NewName = null) { throw new NotImplementedException(); }

        public static Degree AtlasPositionToDegree(int Position) { throw new NotImplementedException(); }
        public static int DegreeToAtlasPosition(Degree Position) { throw new NotImplementedException(); }
        public static double AtlasTZToTimeZone(int AtlasTZ) { throw new NotImplementedException(); }
        public static double TimeZoneToAtlasTZ(double Hours) { throw new NotImplementedException(); }
        public static int ZoneIndexToDST(int ZoneIndex) { throw new NotImplementedException(); }
        public static int DSTToZoneIndex(int DST) { throw new NotImplementedException(); }
    }
}
