/*
 * Wraps one typed row of tblpositions, a stored place of a client, and gathers the reads, writes
 * and flag changes on that table. The factories build instances through FromRow, which turns a
 * missing row into null; Copy and FromValues take fresh rows from the static PositionsTable, which
 * must be set before they run. A position is saved under the client id given to Save. Deletes,
 * usage checks and name updates work on the store by id, without loading rows.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using TorraVex;
using static SYMEVIOCore.DataSets.DBDefinitions;

namespace SYMEVIOCore
{
    public class ClientPosition
    {
        /// <summary>
        /// Used here only as the source of new typed rows.
        /// </summary>
        internal static tblpositionsDataTable PositionsTable;

        internal tblpositionsRow RowValue;

        public tblpositionsRow Row { get { return RowValue; } }

        public override string ToString() { return RowValue.city + ", " + RowValue.country; }

        public void Save(SqlWriteMode Mode, int ClientID)
        {
            // The client id is set just before saving, so the same position is stored under
            // whatever client is given here.
            RowValue.clientid = ClientID;
            DataCmd.SaveRow(RowValue, Mode);
        }

        /// <summary>
        /// A copy of this position that saves to the stored position PosID.
        /// </summary>
        public ClientPosition Copy(int PosID)
        {
            // Gives the duplicated row PosID as its posid, so saving the copy addresses that
            // stored position, not the source row's.
            ClientPosition p = FromRow((tblpositionsRow)PersistentClass.DuplicateRow(PositionsTable.NewRow, RowValue));
            p.RowValue.posid = PosID;
            return p;
        }

        /// <summary>
        /// The places of a client (0: the user's own places), birth place first.
        /// </summary>
        public static tblpositionsDataTable FromClient(int ClientID)
        {
            // Sorted by isbirth descending, so a row flagged 1 comes before those flagged 0; rows
            // with the same flag follow by city.
            return DataCmd.ReadTable(new tblpositionsDataTable(), "clientid", ClientID, "isbirth DESC, city");
        }

        public static ClientPosition FromClientBirthPosition(int ClientID)
        {
            // With no row flagged isbirth 1, FromRow gets null and the result is null.
            return FromRow(FromClient(ClientID).FirstOrDefault(r => r.isbirth == 1));
        }

        public static ClientPosition FromPosID(int PosID)
        {
            // The first row with this posid, or null when there is none.
            return FromRow(DataCmd.ReadTable(new tblpositionsDataTable(), "posid", PosID, "").FirstOrDefault());
        }

        /// <summary>
        /// The position of the row; null for no row.
        /// </summary>
        public static ClientPosition FromRow(tblpositionsRow Row)
        {
            return Row == null ? null : new ClientPosition { RowValue = Row };
        }

        public static ClientPosition FromValues(int ClientID, string City, string Province, string Country, int AtlasCityID, byte IsUserCity, byte IsBirth, byte IsGocharDefault)
        {
            // Only builds the row; nothing reaches the store until Save.
            tblpositionsRow r = PositionsTable.NewTypedRow();
            r.clientid = ClientID;
            r.city = City;
            r.province = Province;
            r.country = Country;
            r.atlascityid = AtlasCityID;
            r.isusercity = IsUserCity;
            r.isbirth = IsBirth;
            r.isgochardefault = IsGocharDefault;
            return FromRow(r);
        }

        public static void Delete(int PosID)
        {
            // Deletes by id; the prashna count of CheckPositionIsUsedByPrashnas is a separate
            // call.
            PersistentClass.Delete(DataCmd.Item.DataPersonen, PositionsTable, PosID);
        }

        public static bool CheckPositionIsUsedByPrashnas(int PosID)
        {
            return DataCmd.Item.DataPersonen.ExecQueryScalarInt(string.Format("SELECT COUNT(*) FROM tblprashnas WHERE posid = {0}", PosID)) > 0;
        }

        public static void SetAsClientBirthPosition(int ClientID, int PosID)
        {
            // Hands the table, flag column, id column, client and place to DataCmd.SetFlag;
            // SetAsGocharDefault does the same for isgochardefault.
            DataCmd.SetFlag("tblpositions", "isbirth", "posid", ClientID, PosID);
        }

        public static void SetAsGocharDefault(int ClientID, int PosID)
        {
            DataCmd.SetFlag("tblpositions", "isgochardefault", "posid", ClientID, PosID);
        }

        /// <summary>
        /// Gives the places on the user city CityID its new names.
        /// </summary>
        public static void UpdatePositionName(int CityID, string Name, string Province, string Country)
        {
            SqlWriter w = new SqlWriter("tblpositions");
            w.Add("city", Name, DBMetaType.String);
            w.Add("province", Province, DBMetaType.String);
            w.Add("country", Country, DBMetaType.String);
            // The isusercity filter leaves untouched any place on an atlas city with the same
            // number, since atlas and user city ids come from different tables.
            w.Filter.Add("isusercity", 1, SqlFilterItemType.Int32);
            w.Filter.Add("atlascityid", CityID, SqlFilterItemType.Int32);
            DataCmd.Item.DataPersonen.ExecQueryNoResult(w.ToUpdateSql());
        }
    }

}
