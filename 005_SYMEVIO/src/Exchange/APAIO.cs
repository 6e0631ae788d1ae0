/*
 * Moves a client's records between the personal database and an XML-serialised DataSet. Export
 * reads one client, with its dates, its positions and any user cities they reference, into named
 * tables and writes them out with the schema. Import first lets CreateCities resolve every
 * position's city so that AtlasCityID and IsUserCity are filled in. It then inserts each chosen
 * client followed by its dates, BTR rows, positions and prashnas, remapping old ids to new ones.
 * Both methods report failure through a false result, mostly with a message box, and Import raises
 * ProgressChanged as it advances.
 */
namespace SYMEVIO.Exchange
{
    using TorraVex;
    using SYMEVIO.Code;
    using SYMEVIOCore;
    using System;
    using System.Collections;
    using System.Data;
    using System.Windows.Forms;

    public class APAIO
    {
        /// <summary>
        /// Raised by Import and CreateCities with their own coProgressChangedEventArgs instances;
        /// each raise checks for a subscriber first, so having none is fine.
        /// </summary>
        public event coProgressChangedEventHandler ProgressChanged;

        /// <summary>
        /// Returns false after a message unless there is exactly one client row, at least one date
        /// and at least one position. On success the file holds tblclients, tbldates, tblpositions
        /// and, when needed, tblusercity.
        /// </summary>
        public bool Export(int ClientID, string Filename)
        {
            // The DataSet name becomes the root element of the written XML, e.g. client 42 yields
            // Client42.
            DataSet set = new DataSet("Client" + ClientID.ToString());
            DataTable table = DataCmd.Item.DataPersonen.ExecQuery("SELECT * FROM tblclients where id=" + ClientID.ToString());
            // Zero rows (an unknown id) and more than one row both reject the export.
            if (table.Rows.Count != 1)
            {
                MessageBox.Show(Lang.ExportRecordInvalid, Lang.ExportError, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            table.TableName = "tblclients";
            set.Tables.Add(table);
            table = DataCmd.Item.DataPersonen.ExecQuery("SELECT * FROM tbldates where clientid=" + ClientID.ToString());
            if (table.Rows.Count == 0)
            {
                MessageBox.Show(Lang.ExportNoBirthdayFound, Lang.ExportError, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            table.TableName = "tbldates";
            set.Tables.Add(table);
            table = DataCmd.Item.DataPersonen.ExecQuery("SELECT * FROM tblpositions where clientid=" + ClientID.ToString());
            if (table.Rows.Count == 0)
            {
                MessageBox.Show(Lang.ExportNoBirthplaceFound, Lang.ExportError, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            table.TableName = "tblpositions";
            set.Tables.Add(table);
            // Only positions flagged isusercity=1 reference tblusercity; their atlascityid values,
            // sorted, become the id list for that table.
            DataRow[] userCityRows = table.Select("isusercity=1", "atlascityid");
            int index = 0;
            // With no user-city positions the tblusercity table is left out of the set entirely.
            if (userCityRows.Length > 0)
            {
                IntegerCollection values = new IntegerCollection();
                while (index < userCityRows.Length)
                {
                    values.Add(Convert.ToInt32(userCityRows[index]["atlascityid"]));
                    index++;
                }
                SqlFilter filter = new SqlFilter();
                // All collected ids go into one IN filter over id, e.g. ids 7 and 12, so a single
                // query fetches every referenced user city.
                filter.Add("id", values.ToArray(), SqlFilterItemType.IN_Int);
                table = DataCmd.Item.DataPersonen.ExecQuery("SELECT * FROM tblusercity " + filter.ToString());
                table.TableName = "tblusercity";
                set.Tables.Add(table);
            }
            // WriteSchema stores the column types along with the data, so reading the file back
            // yields typed columns instead of plain strings.
            set.WriteXml(Filename, XmlWriteMode.WriteSchema);
            set.Dispose();
            return true;
        }

        /// <summary>
        /// UseIndizes holds row indexes into tblclients. Returns false with a message when a
        /// required table is missing, and false without a message as soon as a client insert yields
        /// id 0, leaving the remaining indexes unprocessed.
        /// </summary>
        public bool Import(DataSet Set, IntegerCollection UseIndizes, bool UseAtlas)
        {
            // Sorting is required because CreateCities searches this list with BinarySearch; on an
            // unsorted list matching positions could be missed.
            UseIndizes.Sort();
            // Only these three tables are mandatory up front; tblbtr is checked on its own further
            // down.
            if ((((Set == null) || !Set.Tables.Contains("tblclients")) || !Set.Tables.Contains("tbldates")) || !Set.Tables.Contains("Positions"))
            {
                MessageBox.Show(Lang.ImportRecordInvalid, Lang.DataMissing);
                return false;
            }
            DataTable table = Set.Tables["tblclients"];
            DataTable tableDest = Set.Tables["Positions"];
            // One global step per selected index; each index then opens a step of size 5 that
            // advances for birth date, BTR, positions and prashnas.
            coProgressChangedEventArgs args = new coProgressChangedEventArgs(UseIndizes.Count);
            // Must run before the client loop, because it writes AtlasCityID and IsUserCity into
            // the Positions rows that the position inserts below copy.
            this.CreateCities(tableDest, UseIndizes, UseAtlas);
            foreach (int index in UseIndizes)
            {
                // Values kept when index is -1: id -1 then selects positions and prashnas whose
                // ClientID is -1, and these are stored with clientid 0.
                int id = -1;
                int clientid = 0;
                SqlWriter writer = null;
                args.NextGlobalStep(Lang.ImportImportingPerson + " " + index.ToString(), 5);
                if (this.ProgressChanged != null)
                {
                    this.ProgressChanged(this, args);
                }
                if (index > -1)
                {
                    DataRow row = table.Rows[index];
                    writer = new SqlWriter("tblclients");
                    // The old id from the file links the client's rows in the other tables, while
                    // clientid is the new key returned by the database insert.
                    id = (int) row["id"];
                    writer.Add("lastname", row["lastname"], DBMetaType.String);
                    writer.Add("firstname", row["firstname"], DBMetaType.String, true);
                    writer.Add("middlename", row["middlename"], DBMetaType.String, true);
                    writer.Add("gender", row["gender"], DBMetaType.Integer);
                    writer.Add("occupation", row["occupation"], DBMetaType.String, true);
                    writer.Add("marital", row["marital"], DBMetaType.Integer);
                    writer.Add("swarank", row["swarank"], DBMetaType.Integer);
                    writer.Add("bt_source", row["bt_source"], DBMetaType.Double);
                    writer.Add("bt_rely", row["bt_rely"], DBMetaType.Double);
                    writer.Add("biography", row["biography"], DBMetaType.String, true);
                    // An id of 0 counts as a failed insert and ends the whole import.
                    clientid = DataCmd.Item.DataPersonen.ExecQueryReturnInsertID(writer.ToInsertSql());
                    if (clientid == 0)
                    {
                        return false;
                    }
                    args.NextStep(Lang.Birthdate);
                    if (this.ProgressChanged != null)
                    {
                        this.ProgressChanged(this, args);
                    }
                    // Dates are matched by the old id but written with the new clientid, e.g. rows
                    // with clientid 5 in the file end up under the newly inserted client.
                    foreach (DataRow dateRow in Set.Tables["tbldates"].Select("clientid=" + id.ToString()))
                    {
                        writer = new SqlWriter("tbldates");
                        writer.Add("clientid", clientid, DBMetaType.Integer);
                        writer.Add("jddate", dateRow["jddate"], DBMetaType.Double);
                        writer.Add("isbirth", dateRow["isbirth"], DBMetaType.Integer);
                        writer.Add("description", dateRow["description"], DBMetaType.String);
                        DataCmd.Item.DataPersonen.ExecQueryNoResult(writer.ToInsertSql());
                    }
                    args.NextStep(Lang.BTR);
                    if (this.ProgressChanged != null)
                    {
                        this.ProgressChanged(this, args);
                    }
                    if (Set.Tables.Contains("tblbtr"))
                    {
                        foreach (DataRow btrRow in Set.Tables["tblbtr"].Select("clientid=" + id.ToString()))
                        {
                            writer = new SqlWriter("tblbtr");
                            writer.Add("clientid", clientid, DBMetaType.Integer);
                            writer.Add("jddate", btrRow["jddate"], DBMetaType.Double);
                            writer.Add("tz", btrRow["tz"], DBMetaType.Double);
                            writer.Add("dst", btrRow["dst"], DBMetaType.Integer);
                            writer.Add("description", btrRow["description"], DBMetaType.String, true);
                            DataCmd.Item.DataPersonen.ExecQueryNoResult(writer.ToInsertSql());
                        }
                    }
                }
                args.NextStep(Lang.Positions);
                if (this.ProgressChanged != null)
                {
                    this.ProgressChanged(this, args);
                }
                // Column names are capitalised here (ClientID, City, AtlasCityID) because the rows
                // come from the Positions table, not from tblpositions.
                foreach (DataRow positionRow in tableDest.Select("ClientID=" + id.ToString()))
                {
                    writer = new SqlWriter("tblpositions");
                    writer.Add("clientid", clientid, DBMetaType.Integer);
                    writer.Add("city", positionRow["City"], DBMetaType.String);
                    writer.Add("province", positionRow["Province"], DBMetaType.String);
                    writer.Add("country", positionRow["Country"], DBMetaType.String);
                    writer.Add("atlascityid", positionRow["AtlasCityID"], DBMetaType.Integer);
                    writer.Add("isusercity", positionRow["IsUserCity"], DBMetaType.Integer);
                    writer.Add("isbirth", positionRow["IsBirth"], DBMetaType.Integer);
                    writer.Add("isgochardefault", positionRow["IsGocharDefault"], DBMetaType.Integer);
                    int newId = DataCmd.Item.DataPersonen.ExecQueryReturnInsertID(writer.ToInsertSql());
                    // The new database id is stored in NewID for the prashna inserts below to read
                    // back, so positions must be written before prashnas.
                    positionRow["NewID"] = newId;
                }
                args.NextStep(Lang.Prashnas);
                if (this.ProgressChanged != null)
                {
                    this.ProgressChanged(this, args);
                }
                foreach (DataRow prashnaRow in Set.Tables["tblprashnas"].Select("clientid=" + id.ToString()))
                {
                    writer = new SqlWriter("tblprashnas");
                    writer.Add("clientid", clientid, DBMetaType.Integer);
                    writer.Add("jddate", prashnaRow["jddate"], DBMetaType.Double);
                    writer.Add("frage", prashnaRow["frage"], DBMetaType.String);
                    writer.Add("werdegang", prashnaRow["werdegang"], DBMetaType.String, true);
                    writer.Add("num_kun", prashnaRow["num_kun"], DBMetaType.Integer);
                    // posid is used as a row index into Positions, e.g. posid 3 takes NewID from
                    // the fourth row, so the prashna points to that position's new id.
                    writer.Add("posid", tableDest.Rows[(int) prashnaRow["posid"]]["NewID"], DBMetaType.Integer);
                    DataCmd.Item.DataPersonen.ExecQueryNoResult(writer.ToInsertSql());
                }
            }
            return true;
        }

        /// <summary>
        /// Groups the Positions rows of the selected clients by Hash, resolves one city per group
        /// and writes the result into every row of that group. The city is looked up in the atlas
        /// when UseAtlas is set, then among the user cities, and is inserted as a new user city
        /// when both lookups fail.
        /// </summary>
        private void CreateCities(DataTable Positions, IntegerCollection UseIndizes, bool UseAtlas)
        {
            // Two global steps: building the hash groups, then writing the cities.
            coProgressChangedEventArgs e = new coProgressChangedEventArgs(2);
            e.NextGlobalStep(Lang.ImportCreatePlacesHash, Positions.Rows.Count);
            if (this.ProgressChanged != null)
            {
                this.ProgressChanged(this, e);
            }
            Hashtable placesByHash = new Hashtable();
            for (int rowIndex = 0; rowIndex < Positions.Rows.Count; rowIndex++)
            {
                DataRow row = Positions.Rows[rowIndex];
                int key = (int)row["ClientID"];
                // Compares ClientID with the sorted UseIndizes; rows of unselected clients are not
                // grouped and keep their AtlasCityID and IsUserCity unchanged.
                if (UseIndizes.BinarySearch(key) >= 0)
                {
                    // Rows with equal Hash share a group, e.g. three positions with one hash cause
                    // one lookup or insert instead of three.
                    if (!placesByHash.Contains(row["Hash"]))
                    {
                        IntegerCollection newIndexes = new IntegerCollection();
                        newIndexes.Add(rowIndex);
                        placesByHash.Add(row["Hash"], newIndexes);
                    }
                    else
                    {
                        ((IntegerCollection)placesByHash[row["Hash"]]).Add(rowIndex);
                    }
                }
            }
            e.NextGlobalStep(Lang.ImportCreatePlacesWrite, placesByHash.Count);
            if (this.ProgressChanged != null)
            {
                this.ProgressChanged(this, e);
            }
            // Hashtable enumeration order is not defined, so groups are resolved in no particular
            // row order.
            foreach (DictionaryEntry entry in placesByHash)
            {
                IntegerCollection indexes = (IntegerCollection)entry.Value;
                // Only the first row of a group supplies the name, coordinates and zone; the other
                // rows' own values are not read.
                DataRow firstRow = Positions.Rows[indexes[0]];
                e.NextStep(Lang.ImportEditCity + " " + firstRow["City"]);
                if (this.ProgressChanged != null)
                {
                    this.ProgressChanged(this, e);
                }
                int? cityId = null;
                bool useUserCity = false;
                string cityName = firstRow["City"].ToString().Trim();
                // An empty or blank name is both searched and stored as Lang.Unknown.
                if (string.IsNullOrEmpty(cityName))
                {
                    cityName = Lang.Unknown;
                }
                if (UseAtlas)
                {
                    SqlFilter filter = new SqlFilter();
                    // Names longer than 19 characters, e.g. a 25-character name, add the PERCENT
                    // connector to the LIKE filter; names of 19 characters or fewer use LIKE
                    // alone.
                    if (cityName.Length > 19)
                    {
                        filter.Add("name", cityName, SqlFilterItemType.LIKE_String, SqlMathConnector.PERCENT);
                    }
                    else
                    {
                        filter.Add("name", cityName, SqlFilterItemType.LIKE_String);
                    }
                    // Coordinates, zone index and time zone must match exactly, so a city of the
                    // same name at another place is not reused.
                    filter.Add("longitude", firstRow["Longitude"], SqlFilterItemType.EQUAL);
                    filter.Add("latitude", firstRow["Latitude"], SqlFilterItemType.EQUAL);
                    filter.Add("zoneindex", firstRow["ZoneIndex"], SqlFilterItemType.EQUAL);
                    filter.Add("timezone", firstRow["TimeZone"], SqlFilterItemType.EQUAL);
                    cityId = DataCmd.Item.DataAtlas.ExecQueryScalarInt("SELECT id FROM tblcity" + filter.ToString());
                }
                // Reached when the atlas is switched off or has no match; a hit here marks the
                // group as a user city.
                if (!cityId.HasValue)
                {
                    SqlFilter userFilter = new SqlFilter();
                    userFilter.Add("cityname", cityName, SqlFilterItemType.LIKE_String);
                    userFilter.Add("longitude", firstRow["Longitude"], SqlFilterItemType.EQUAL);
                    userFilter.Add("latitude", firstRow["Latitude"], SqlFilterItemType.EQUAL);
                    userFilter.Add("zoneindex", firstRow["ZoneIndex"], SqlFilterItemType.EQUAL);
                    userFilter.Add("timezone", firstRow["TimeZone"], SqlFilterItemType.EQUAL);
                    cityId = DataCmd.Item.DataPersonen.ExecQueryScalarInt("SELECT id FROM tblusercity" + userFilter.ToString());
                    if (cityId.HasValue)
                    {
                        useUserCity = true;
                    }
                }
                // Nothing was found, so a new user city is created with country and province ids
                // of -1, and its insert id serves the whole group.
                if (!cityId.HasValue)
                {
                    SqlWriter writer = new SqlWriter("tblusercity");
                    writer.Add("countryname", firstRow["Country"], DBMetaType.String);
                    writer.Add("provincename", firstRow["Province"], DBMetaType.String);
                    writer.Add("cityname", cityName, DBMetaType.String);
                    writer.Add("longitude", firstRow["Longitude"], DBMetaType.Integer);
                    writer.Add("latitude", firstRow["Latitude"], DBMetaType.Integer);
                    writer.Add("zoneindex", firstRow["ZoneIndex"], DBMetaType.Integer);
                    writer.Add("timezone", firstRow["TimeZone"], DBMetaType.Double);
                    writer.Add("countryid", -1, DBMetaType.Integer);
                    writer.Add("provinceid", -1, DBMetaType.Integer);
                    cityId = new int?(DataCmd.Item.DataPersonen.ExecQueryReturnInsertID(writer.ToInsertSql()));
                    useUserCity = true;
                }
                // Atlas hits write useUserCity as false, while user-city hits and new inserts
                // write it as true, converted through Conv.BoolToInt into the byte column.
                foreach (int positionIndex in indexes)
                {
                    DataRow positionRow = Positions.Rows[positionIndex];
                    positionRow["IsUserCity"] = (byte)Conv.BoolToInt(useUserCity);
                    positionRow["AtlasCityID"] = cityId.Value;
                }
            }
        }
    }
}
