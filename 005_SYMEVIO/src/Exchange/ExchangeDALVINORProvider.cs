/*
 * Reads an XML export with an inline schema into a DataSet and reshapes it for import. It requires
 * the tables tblclients, tbldates and tblpositions, and exactly one client row. The client and all
 * its dates are renumbered to client id 0. Each exported position becomes a row of a new positions
 * table, with coordinates and time zone taken either from the export's user-city table or from the
 * atlas. An empty prashna table is added so the result has the expected set of tables.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.IO;
using SYMEVIOCore;
using TorraVex;

namespace SYMEVIO.Exchange
{
    /// <summary>
    /// Provider der die Datenstruktur des (alten) DALVINOR lesen kann.
    /// </summary>
    public class ExchangeDALVINORProvider : ExchangeProvider
    {
        /// <summary>
        /// Fortschritt des Imports
        /// </summary>
        public override event coProgressChangedEventHandler ProgressChanged;

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="ParentForm">Eigentümer-Formular</param>
        public ExchangeDALVINORProvider(IWin32Window ParentForm)
            : base(ParentForm)
        {
        }

        /// <summary>
        /// Prüft ob die Datei existiert.
        /// </summary>
        /// <param name="Filename"></param>
        /// <returns></returns>
        public override bool CheckFile(string Filename)
        {
            // This is true for any existing path and does not look at the content, so
            // ReadImportData still checks the structure itself.
            return File.Exists(Filename);
        }

        /// <summary>
        /// Returns null on any failure, after a message to the user. The prashna and BTR flags are
        /// not used here.
        /// </summary>
        public override DataSet ReadImportData(string DataFile, bool UsePrashnas, bool UseBTR)
        {
            DataSet ds = new DataSet();
            if (!File.Exists(DataFile))
            {
                MessageBox.Show(string.Format(Lang.FileNotFoundLong, DataFile), Lang.FileNotFoundShort,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
            try
            {
                // ReadSchema reads the inline schema and then the data, so column types come from
                // the export. A malformed file throws here and ends in the catch below.
                ds.ReadXml(DataFile, XmlReadMode.ReadSchema);

                // The three table checks run in this order, and only the first missing table is
                // reported, each with its own message.
                if (!ds.Tables.Contains("tblclients"))
                {
                    MessageBox.Show(Lang.ExportRecordInvalid, Lang.ImportError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return null;
                }
                if (!ds.Tables.Contains("tbldates"))
                {
                    MessageBox.Show(Lang.ExportNoBirthdayFound, Lang.ImportError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return null;
                }
                if (!ds.Tables.Contains("tblpositions"))
                {
                    MessageBox.Show(Lang.ExportNoBirthplaceFound, Lang.ImportError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return null;
                }

                DataTable dt = ds.Tables["tblclients"];
                // Both zero rows and several rows are rejected. For example, two client rows show
                // the message formatted with 2 and return null.
                if (dt.Rows.Count != 1)
                {
                    MessageBox.Show(string.Format(Lang.ImportToManyRecords, dt.Rows.Count), 
                        Lang.ImportFileCorrupt, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return null;
                }

                // APAIO.Import takes the form of the SYMEVIO provider: client ids equal to the row
                // index, the places with their coordinates in "Positions", and a prashna table.
                dt.Rows[0]["id"] = 0;
                // Every date row is pointed at client 0, whatever clientid it had, so the dates
                // stay joined to the renumbered client.
                foreach (DataRow row in ds.Tables["tbldates"].Rows)
                    row["clientid"] = 0;
                DataTable positions = CreatePositionTable();
                foreach (DataRow row in ds.Tables["tblpositions"].Rows)
                {
                    // Coordinates and zone come from the exported user city or from the atlas.
                    Func<string, object> city;
                    // Only the value 1 selects the user-city table; 0 or any other number goes to
                    // the atlas. A DBNull here makes Convert throw, and the import fails through
                    // the catch.
                    if (Convert.ToInt32(row["isusercity"]) == 1)
                    {
                        // The user city is matched by its id against atlascityid. If nothing
                        // matches, indexing [0] throws; if the export has no tblusercity, the
                        // table lookup yields null. Both cases end in the catch with the generic
                        // import error.
                        DataRow userCity = ds.Tables["tblusercity"].Select("id=" + row["atlascityid"])[0];
                        // The lambda captures the matched row, so the four coordinate reads below
                        // come from one consistent source.
                        city = name => userCity[name];
                    }
                    else
                    {
                        HashRow atlasCity = DataCmd.Item.Atlas.GetCity(Convert.ToInt32(row["atlascityid"]), false);
                        city = name => atlasCity[name];
                    }
                    DataRow pos = positions.NewRow();
                    pos["NewID"] = -1;
                    // ClientID 0 ties each position to the single renumbered client.
                    pos["ClientID"] = 0;
                    pos["City"] = row["city"];
                    pos["Province"] = row["province"];
                    pos["Country"] = row["country"];
                    pos["IsBirth"] = row["isbirth"];
                    pos["IsGocharDefault"] = row["isgochardefault"];
                    pos["Longitude"] = city("longitude");
                    pos["Latitude"] = city("latitude");
                    pos["ZoneIndex"] = city("zoneindex");
                    pos["TimeZone"] = city("timezone");
                    // The hash is computed from pos, so it is only set after the other columns are
                    // filled.
                    pos["Hash"] = GetPositionHash(pos);
                    positions.Rows.Add(pos);
                }
                ds.Tables.Add(positions);
                // The prashna table has only a clientid column and no rows, so no prashnas come in
                // from this format.
                ds.Tables.Add("tblprashnas").Columns.Add("clientid", typeof(int));
            }
            catch (Exception ex)
            {
                // The partly filled DataSet is disposed before returning null, because the caller
                // never receives it.
                ds.Dispose();
                MessageBox.Show(string.Format(Lang.ImportFileError, ex.Message), Lang.ImportError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }

            return ds;
        }
    }
}
