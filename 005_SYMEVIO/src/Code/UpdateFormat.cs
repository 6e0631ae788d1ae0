/*
 * Copies client location data from the clients table into client_positions, and stores a
 * recomputed birth date value for each client, all against the Personen database. Each method
 * reads the client rows with one SELECT and then, where it writes, sends one statement per row
 * through ExecQueryNoResult. The methods are static and share no state, so they can be called in
 * any order. UpdateClientPositions issues one INSERT per client on every call.
 */
using System.Windows.Forms;
using SYMEVIOCore;
using TorraVex;
using TorraVex.Date;
using Infragistics.Win.UltraWinTree;

namespace SYMEVIO.Code
{
    class UpdateFormat
    {
        public UpdateFormat()
        {

        }
        /// <summary>
        /// schneidet für jeden client die Geographischen Positionen anhand der Koordinaten und des Ortes aus der
        /// Personen DB in die client_positions Tabelle
        /// </summary>
        public static void UpdateClientPositions()
        {
            string qstr;
            qstr = "SELECT * FROM clients";
            // SELECT * returns every column, and the loop below reads cid, birthplace, country,
            // longitude, latitude, tz and dst from each row.
            System.Data.DataTable tablePeople = DataCmd.Item.DataPersonen.ExecQuery(qstr);
            foreach (System.Data.DataRow rowPeople in tablePeople.Rows)
            {
                // Only birthplace and country pass through SqlTools.DBCompatible. Longitude,
                // latitude and tz are quoted as strings, while cid and dst go in unquoted. The
                // last three values are fixed: -1 for atlascityid, 0 for atlas and 1 for isbirth.
                qstr = string.Format("INSERT INTO client_positions " +
                "(clientid, birthplace, country, atlascityid, longitude, latitude, tz, dst, atlas, isbirth) " +
                "VALUES " +
                "({0}, '{1}', '{2}', {3}, '{4}', '{5}', '{6}', {7}, {8}, {9})",
                rowPeople["cid"],
                SqlTools.DBCompatible(rowPeople["birthplace"].ToString()),
                SqlTools.DBCompatible(rowPeople["country"].ToString()),
                -1,
                rowPeople["longitude"],
                rowPeople["latitude"],
                rowPeople["tz"],
                rowPeople["dst"],
                0, 1);
                DataCmd.Item.DataPersonen.ExecQueryNoResult(qstr);
            }
        }
        public static void UpdateClientBirthdate()
        {
            string qstr;
            System.Data.DataTable tablePeople;
            qstr = "SELECT cid, birthdate, ad, birthtime FROM clients";
            tablePeople = DataCmd.Item.DataPersonen.ExecQuery(qstr);
        }
        public static void UpdateClientBirthdate2()
        {
            string qstr;
            System.Data.DataTable tablePeople;
            AstroDate AD;
            qstr = "SELECT cid, birthdate FROM clients";
            tablePeople = DataCmd.Item.DataPersonen.ExecQuery(qstr);
            foreach (System.Data.DataRow row in tablePeople.Rows)
            {
                // FromOldDataString parses the stored birthdate text, and only its JD value is
                // written back.
                AD = AstroDate.FromOldDataString(row["birthdate"].ToString());
                // The matching row is found by cid, and jdbirthday is written as a quoted string.
                qstr = string.Format("UPDATE clients SET jdbirthday='{0}' WHERE cid={1}", AD.JD, row["cid"]);
                DataCmd.Item.DataPersonen.ExecQueryNoResult(qstr);
            }
        }
    }
}
