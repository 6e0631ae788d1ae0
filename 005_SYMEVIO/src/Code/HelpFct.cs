/*
 * Reads every row of the lord-in-bhava help table for one language id into a HashRow, with each
 * result text keyed by the lord and bhava values joined by an underscore.
 */
namespace SYMEVIO.Code {
    public static class HelpFct {
        static public TorraVex.HashRow LoadLordInBhavaHelp(TorraVex.BaseDataManager Data, int Sprache) {
            System.Data.DataTable Table = Data.ExecQuery("SELECT * FROM hilfe_lordinbhava WHERE sprachid=" + Sprache);
            TorraVex.HashRow Res = new TorraVex.HashRow(false);
            foreach (System.Data.DataRow row in Table.Rows) {
                // The key is built by string concatenation, so lord 3 and bhava 7 give the key
                // "3_7".
                Res.Add(row["lord"] + "_" + row["bhava"], row["ergebnis"].ToString());
            }
            Table.Dispose();
            return Res;
        }

    }


}
