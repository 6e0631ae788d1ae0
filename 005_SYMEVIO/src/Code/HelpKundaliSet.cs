/*
 * Keeps the Kundali help tables in one DataSet and looks up rows and column captions filtered by
 * language. LoadKundaliHelpTexts must run before either getter, because both index Tables by
 * position and the set is empty until then.
 */
using System;
using System.Data;
using TorraVex;

namespace SYMEVIO.Code {
    public class HelpKundaliSet : DataSet {
        /// <summary>
        /// This is the language id used by every Select filter; it defaults to 1 unless the
        /// constructor sets it.
        /// </summary>
        private int Sprache = 1;

        public HelpKundaliSet(int Sprache) {
            this.Sprache = Sprache;
        }

        public System.Collections.Hashtable GetRowByObjektNr(HelpKundaliTable Typ, int Nr) {
            // The integer value of Typ picks the table by load position (0 grahas, 1 raashis, 2
            // bhavas, 3 nakshatras). Only the first match is returned, and null is returned when
            // nothing matches.
            System.Data.DataRow[] rows = this.Tables[(int)Typ].Select("sprachid=" + Sprache + " AND nr=" + Nr);
            if (rows.Length == 0) {
                return null;
            }
            return TorraVex.BaseDataManager.ConvertDataRowToHashtable(rows[0]);
        }

        public System.Collections.Hashtable GetColBez(HelpKundaliTable Typ) {
            // Position 4 is hilfe_tabcolbez, and Typ is matched against its tabnr column. The
            // result maps colname to colbez, or is null when there are no rows.
            System.Data.DataRow[] rows = this.Tables[4].Select("sprachid=" + Sprache + " AND tabnr=" + Convert.ToInt32(Typ));
            if (rows.Length == 0) {
                return null;
            }
            return TorraVex.Conv.DataRowsToHashtable(rows, "colname", "colbez");
        }

        public void LoadKundaliHelpTexts(BaseDataManager Data) {
            // Clearing first lets a reload replace the tables instead of adding to them. The add
            // order below fixes the positions that the getters rely on.
            this.Tables.Clear();

            DataTable Table = Data.ExecQuery("SELECT * FROM hilfe_grahas");
            this.Tables.Add(Table);

            Table = Data.ExecQuery("SELECT * FROM hilfe_raashis");
            this.Tables.Add(Table);

            Table = Data.ExecQuery("SELECT * FROM hilfe_bhavas");
            this.Tables.Add(Table);

            Table = Data.ExecQuery("SELECT * FROM hilfe_nakshatras");
            this.Tables.Add(Table);

            Table = Data.ExecQuery("SELECT * FROM hilfe_tabcolbez");
            this.Tables.Add(Table);
        }
    }
}
