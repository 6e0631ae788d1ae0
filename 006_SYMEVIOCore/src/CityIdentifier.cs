namespace SYMEVIOCore
{
    public struct CityIdentifier
    {
        public int CityID;
        /// <summary>
        /// A byte flag telling user cities apart from atlas cities with the same id.
        /// </summary>
        public byte IsUserCity;
    }
}
