using System;
using System.Data;
using TorraVex;
using TorraVex.Date;
using static SYMEVIOCore.DataSets.DBDefinitions;

namespace SYMEVIOCore
{
    public class PrashnaItem
    {
        /// <summary>
        /// The date and time for which the question chart is cast.
        /// </summary>
        internal AstroDate DatumDate;
        internal static tblprashnasDataTable PrashnasTable;
        internal tblprashnasRow RowValue;

        public AstroDate Datum
        {
            get { return DatumDate; }
        }

        public tblprashnasRow Row { get { return RowValue; } }

        public void Save() { Save(SqlWriteMode.Update); }
        public void Save(SqlWriteMode Mode) { throw new NotImplementedException(); }
        public void UpdateText(string Werdegang) { throw new NotImplementedException(); }
        public static PrashnaItem FromValues(int? PrashnaID, int ClientID, int PosID, AstroDate Datum, string Frage, string Werdegang, int NumKun) { throw new NotImplementedException(); }
        public static tblprashnasDataTable FromClient(int ClientID) { throw new NotImplementedException(); }
        public static PrashnaItem FromUntypedRow(DataRow Row) { throw new NotImplementedException(); }
        public static DataTable FindPrashna(string Text) { throw new NotImplementedException(); }
        public static void Delete(int PrashnaID) { throw new NotImplementedException(); }
    }
}
