/*
 * Wraps one row of tblprashnas, a question with its client, place, date and texts, and keeps the
 * date as an AstroDate next to the row. FromValues builds new items and FromUntypedRow builds
 * items from stored rows; both take fresh rows from the static PrashnasTable, which must be set
 * first. FromClient, FromID and FindPrashna read from the personal store, and Delete removes a row
 * by id.
 */
using System;
using System.Data;
using System.Linq;
using TorraVex;
using TorraVex.Date;
using static SYMEVIOCore.DataSets.DBDefinitions;

namespace SYMEVIOCore
{
    public class PrashnaItem
    {
        /// <summary>
        /// The date kept beside the row; Save writes its Julian day into jddate, and the readers
        /// rebuild the date from jddate.
        /// </summary>
        internal AstroDate DatumDate;
        internal static tblprashnasDataTable PrashnasTable;
        internal tblprashnasRow RowValue;

        public AstroDate Datum
        {
            get { return DatumDate; }
        }

        public tblprashnasRow Row { get { return RowValue; } }

        /// <summary>
        /// Save() writes in Update mode, so it applies to a row that is already stored.
        /// </summary>
        public void Save() { Save(SqlWriteMode.Update); }
        public void Save(SqlWriteMode Mode)
        {
            // jddate is overwritten from DatumDate on every save, so a value set directly on
            // Row.jddate does not survive.
            RowValue.jddate = DatumDate.JD;
            DataCmd.SaveRow(RowValue, Mode);
        }

        /// <summary>
        /// Sets the course (werdegang) of the question; Save stores it.
        /// </summary>
        public void UpdateText(string Werdegang)
        {
            RowValue.werdegang = Werdegang;
        }

        public static PrashnaItem FromValues(int? PrashnaID, int ClientID, int PosID, AstroDate Datum, string Frage, string Werdegang, int NumKun)
        {
            PrashnaItem p = new PrashnaItem { RowValue = PrashnasTable.NewTypedRow(), DatumDate = Datum };
            // Without PrashnaID the new row keeps its default prashnaid.
            if (PrashnaID.HasValue)
                p.RowValue.prashnaid = PrashnaID.Value;
            p.RowValue.clientid = ClientID;
            p.RowValue.posid = PosID;
            p.RowValue.jddate = Datum.JD;
            p.RowValue.frage = Frage;
            p.RowValue.werdegang = Werdegang;
            p.RowValue.num_kun = NumKun;
            return p;
        }

        public static tblprashnasDataTable FromClient(int ClientID)
        {
            return DataCmd.ReadTable(new tblprashnasDataTable(), "clientid", ClientID, "jddate DESC");
        }

        /// <summary>
        /// The prashna of a row holding the prashna columns, e.g. a row of FindPrashna.
        /// </summary>
        public static PrashnaItem FromUntypedRow(DataRow Row)
        {
            tblprashnasRow r = (tblprashnasRow)PersistentClass.ToTypedRow(PrashnasTable.NewRow, Row);
            return new PrashnaItem { RowValue = r, DatumDate = new AstroDate(r.jddate) };
        }

        internal static PrashnaItem FromID(int PrashnaID)
        {
            tblprashnasRow r = DataCmd.ReadTable(new tblprashnasDataTable(), "prashnaid", PrashnaID, "").FirstOrDefault();
            // A typed row is also a DataRow, so FromUntypedRow serves here too; no match gives
            // null.
            return r == null ? null : FromUntypedRow(r);
        }

        /// <summary>
        /// The prashnas whose question or course contains Text, newest first, with the first and last name of their client.
        /// </summary>
        public static DataTable FindPrashna(string Text)
        {
            SqlFilter f = new SqlFilter();
            f.Add("p.frage", Text, SqlFilterItemType.String, SqlMathConnector.LikeBeginEnd);
            f.Or();
            f.Add("p.werdegang", Text, SqlFilterItemType.String, SqlMathConnector.LikeBeginEnd);
            // The LEFT JOIN keeps prashnas whose client row is missing, with null name columns.
            return DataCmd.Item.DataPersonen.ExecQuery("SELECT p.*, c.firstname, c.lastname FROM tblprashnas p LEFT JOIN tblclients c ON c.id = p.clientid" + f + " ORDER BY p.jddate DESC");
        }

        public static void Delete(int PrashnaID)
        {
            PersistentClass.Delete(DataCmd.Item.DataPersonen, PrashnasTable, PrashnaID);
        }
    }
}
