using System;
using System.Windows.Forms;
using TorraVex;
using static SYMEVIOCore.DataSets.DBDefinitions;

namespace SYMEVIOCore
{
    public class ClientPosition
    {
        /// <summary>
        /// Shared positions table; it is null until assigned.
        /// </summary>
        internal static tblpositionsDataTable PositionsTable;

        internal tblpositionsRow RowValue;

        public tblpositionsRow Row { get { return RowValue; } }

        public void Save(SqlWriteMode Mode, int ClientID) { throw new NotImplementedException(); }
        public ClientPosition Copy(int PosID) { throw new NotImplementedException(); }
        public static tblpositionsDataTable FromClient(int ClientID) { throw new NotImplementedException(); }
        public static ClientPosition FromClientBirthPosition(int ClientID) { throw new NotImplementedException(); }
        public static ClientPosition FromPosID(int PosID) { throw new NotImplementedException(); }
        public static ClientPosition FromRow(tblpositionsRow Row) { throw new NotImplementedException(); }
        public static ClientPosition FromValues(int ClientID, string City, string Province, string Country, int AtlasCityID, byte IsUserCity, byte IsBirth, byte IsGocharDefault) { throw new NotImplementedException(); }
        public static void Delete(int PosID) { throw new NotImplementedException(); }
        public static bool CheckPositionIsUsedByPrashnas(int PosID) { throw new NotImplementedException(); }
        public static void SetAsClientBirthPosition(int ClientID, int PosID) { throw new NotImplementedException(); }
        public static void SetAsGocharDefault(int ClientID, int PosID) { throw new NotImplementedException(); }
        public static void UpdatePositionName(int CityID, string Name, string Province, string Country) { throw new NotImplementedException(); }
    }

}
