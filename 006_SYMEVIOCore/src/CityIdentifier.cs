/*
 * Pairs a city id with its IsUserCity byte; together they pick one city row.
 */
namespace SYMEVIOCore
{
    public struct CityIdentifier
    {
        public int CityID;
        public byte IsUserCity;

        public CityIdentifier(int CityID, byte IsUserCity)
        {
            this.CityID = CityID;
            this.IsUserCity = IsUserCity;
        }
    }
}
