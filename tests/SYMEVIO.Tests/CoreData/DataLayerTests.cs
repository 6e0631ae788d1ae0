/*
 * Drives the data layer through DataCmd.Item. It covers clients with their dates, places, folders,
 * notes and recent list, and atlas user cities with their time-zone history. It also covers
 * prashnas, a client's saved window state, Init and DeInit, and the help-text tables. TestData
 * creates the database copies and Dispose removes them. NewClient writes the client row first,
 * then its birth date and place under the returned id, so that symevioClientItem.FromID can build
 * charts from them.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using SYMEVIOCore;
using TorraVex;
using TorraVex.Date;
using TorraVex.Xml;
using Xunit;

namespace SYMEVIO.Tests.CoreData
{
    // Each test runs on fresh copies of the three databases.
    public class DataLayerTests : IDisposable
    {
        /// <summary>
        /// Field initializers run in textual order, so DataCmd.Item is fetched only after the fresh
        /// copies exist.
        /// </summary>
        readonly TestData _db = new TestData();
        readonly DataCmd _data = DataCmd.Item;

        public void Dispose() { _db.Dispose(); }

        static AstroDate At(int Year, int Month, int Day, double Hour) { return AstroDate.FromAstroDate(Year, Month, Day, Hour); }

        /// <summary>
        /// Inserts the client with no folder (null node) and returns its id; the birth date and
        /// place are then saved under that id.
        /// </summary>
        int NewClient(string LastName, AstroDate Birth)
        {
            int id = _data.insertClient(null, LastName, "Anna", 2, 1, 0, "Ärztin", 1, 2);
            ClientDate.FromValues(id, Birth, (byte)1).Save(SqlWriteMode.Insert);
            ClientPosition.FromValues(id, "Berlin", "Berlin", "Deutschland", 1, 0, 1, 1).Save(SqlWriteMode.Insert, id);
            return id;
        }

        [Fact]
        public void Client_IsCreatedReadFiledNotedAndDeletedWithItsRecords()
        {
            AstroDate birth = At(1975, 7, 12, 14.5);
            int id = NewClient("Müller", birth);

            // The search ignores case and matches the umlaut, so 'MÜL' finds exactly one row,
            // which carries the joined date and city.
            DataRow row = _data.readClients(-1, "MÜL", "lastname").Rows.Cast<DataRow>().Single();
            Assert.Equal(birth.JD, (double)row["jddate"], 6);
            Assert.Equal("Berlin", row["city"]);
            symevioClientItem client = symevioClientItem.FromID(id);
            Assert.Equal("Anna Müller", client.DisplayName);
            Assert.Equal("Ärztin", client.Occupation);
            // Time zones east of Greenwich are stored negative: Berlin, one hour east, reads -1.
            Assert.Equal(-1f, client.BirthData.PlaceLocal.TimeZone);
            Assert.Equal(0, client.BirthData.PlaceLocal.DST); // no summer time in Germany in 1975
            // The chart records which date row it was built from.
            Assert.Equal(ClientDate.FromClientBirthdate(id).Row.dateid, client.BirthData.ClientDateID);

            // Node 0 is the root. After the move, the folder filter lists the client with its
            // folder caption, and a new empty folder lists nothing.
            int folder = _data.insertClientNode(0, "Familie", null);
            _data.moveClient(id, folder);
            Assert.Equal("Familie", _data.readClients(folder, null, "caption").Rows[0]["caption"]);
            Assert.Empty(_data.readClients(_data.insertClientNode(0, "Andere", null), null, "city").Rows);
            // The apostrophes, comma and umlaut must round-trip unchanged.
            _data.setClientNotizen(id, "Rückruf am Montag, 'bitte'");
            Assert.Equal("Rückruf am Montag, 'bitte'", _data.readClientNotizen(id));

            // Deleting the client also removes its date and place rows, so all three tables count
            // zero together.
            _data.deleteClient(id);
            Assert.Null(symevioClientItem.FromID(id));
            Assert.Equal(0, _data.DataPersonen.ExecQueryScalarInt("SELECT (SELECT COUNT(*) FROM tbldates) + (SELECT COUNT(*) FROM tblpositions) + (SELECT COUNT(*) FROM tblclients)"));
        }

        [Fact]
        public void FolderTree_ListsParentsFirst_AndADeletedFolderHandsItsContentsUp()
        {
            // A and C sit at the root, B sits in A, and the client sits in B. A is then moved
            // under C.
            int a = _data.insertClientNode(0, "A", "first");
            int b = _data.insertClientNode(a, "B", null);
            int c = _data.insertClientNode(0, "C", null);
            int client = _data.insertClient(b, "Berg", null, 0, 0, 0, null, 0, 0);
            _data.moveClientNode(a, c);
            _data.renameClientNode(b, "Bravo");
            DataTable nodes = _data.readClientNodes();
            // Parents are listed before children whatever the insertion order: C, then A under C,
            // then B under A.
            Assert.Equal(new object[] { "C", "A", "Bravo" }, nodes.Rows.Cast<DataRow>().Select(r => r["caption"]));
            Assert.Equal(c, Convert.ToInt32(nodes.Rows[1]["parentid"]));

            // Deleting A hands B up to A's parent, C.
            _data.deleteClientNode(a);
            Assert.Equal(c, Convert.ToInt32(_data.readClientNodes().Rows[1]["parentid"]));
            _data.deleteClientNode(b);
            // Deleting B moves its client up to C.
            Assert.Equal(c, Convert.ToInt32(_data.DataPersonen.ExecQueryScalar("SELECT nodeid FROM tblclients WHERE id = " + client)));
            // Deleting the root-level folder C leaves no folders, and the client's node id becomes
            // NULL.
            _data.deleteClientNode(c);
            Assert.Empty(_data.readClientNodes().Rows);
            Assert.Equal(DBNull.Value, _data.DataPersonen.ExecQueryScalar("SELECT nodeid FROM tblclients WHERE id = " + client));
        }

        [Fact]
        public void LastClients_KeepTheLatestChoiceFirst()
        {
            int a = NewClient("Alt", At(1960, 1, 1, 0)), b = NewClient("Bau", At(1961, 1, 1, 0));
            // Saving a client already in the list moves it to the front instead of adding a twin.
            _data.SaveLastClients(a);
            _data.SaveLastClients(b);
            _data.SaveLastClients(a);
            Assert.Equal(new object[] { a, b }, _data.readLastClients().Rows.Cast<DataRow>().Select(r => r["id"]));
        }

        [Fact]
        public void Dates_KeepOneBirthDate_AndInsertOnlyIfNotExistsAddsNoTwin()
        {
            int id = NewClient("Kern", At(1980, 1, 1, 6));
            // A second date a quarter past seven, with a description.
            ClientDate other = ClientDate.FromValues(id, At(1980, 1, 1, 7.25), 0, "korrigiert");
            other.Save(SqlWriteMode.InsertOnlyIfNotExists);
            // The same moment again with another description adds nothing, so the comparison
            // ignores the description.
            ClientDate.FromValues(id, At(1980, 1, 1, 7.25), 0, "noch einmal").Save(SqlWriteMode.InsertOnlyIfNotExists);
            Assert.Equal(2, ClientDate.FromClient(id).Count);

            // Keeps the first birth date's id so it can be checked and deleted after the switch.
            int birthID = ClientDate.FromClientBirthdate(id).Row.dateid;
            ClientDate.SetAsClientBirthDate(id, other.Row.dateid);
            Assert.Equal(other.Row.dateid, ClientDate.FromClientBirthdate(id).Row.dateid);
            other.Datum = At(1980, 1, 1, 7.5);
            // ForceUpdate rewrites the existing row, which keeps its dateid.
            other.Save(SqlWriteMode.ForceUpdate);
            Assert.Equal(At(1980, 1, 1, 7.5).JD, ClientDate.FromDateID(other.Row.dateid).Datum.JD, 6);
            Assert.True(ClientDate.FromDateID(birthID).Row.IsdescriptionNull());
            // Deleting the old birth date leaves only the corrected one.
            ClientDate.Delete(birthID);
            Assert.Equal(other.Row.dateid, ClientDate.FromClient(id).Single().dateid);
        }

        [Fact]
        public void UserCity_IsAddedFoundUsedByAPlace_AndRefusedOnDeleteWhileInUse()
        {
            Atlas atlas = _data.Atlas;
            Assert.Equal("München", atlas.FindCities("mün", true, true).Rows[0]["cityname"]); // no user city matches yet
            // Copies atlas city 2 into a user city under a new name and returns its id.
            int city = atlas.CreateUserCityFromAtlasCity(2, "München-Pasing").Value;
            DataTable found = atlas.FindCities("mün", true, true);
            Assert.Equal(new object[] { "München", "München-Pasing" }, found.Rows.Cast<DataRow>().Select(r => r["cityname"]));
            // isuser marks the user city, which is listed after the atlas match.
            Assert.Equal(new object[] { 0, 1 }, found.Rows.Cast<DataRow>().Select(r => r["isuser"]));
            Assert.Equal(2, Convert.ToInt32(atlas.GetCity(city, true)["atlasid"]));
            DatePosition summer = atlas.GetTimeData(city, true, At(2020, 7, 1, 12)).Value;
            Assert.Equal(1, summer.DST);
            // Longitudes east of Greenwich are stored negative, like the time zones.
            Assert.Equal(-11.5755, summer.Longitude.WorldFloatDeg, 3);

            ClientPosition place = ClientPosition.FromValues(0, "München-Pasing", "Bayern", "Deutschland", city, 1, 1, 1);
            place.Save(SqlWriteMode.Insert, 0);
            // While a saved place refers to the city, DeleteUserCity refuses and returns false.
            Assert.False(atlas.DeleteUserCity(city));
            // entered by hand: UTC+3 with a fixed hour of DST
            atlas.EditUserCity(city, null, "Deutschland", "Bayern", "Pasing", new Degree(-11.46), new Degree(48.15), Atlas.DSTToZoneIndex(1), Atlas.TimeZoneToAtlasTZ(-3), 1, 2);
            // UpdatePositionName carries the new names into the places that use the city.
            ClientPosition.UpdatePositionName(city, "Pasing", "Bayern", "Deutschland");
            Assert.Equal("Pasing", ClientPosition.FromPosID(place.Row.posid).Row.city);
            // The edited city keeps its fixed hour of DST even in winter, and UTC+3 reads -3.
            DatePosition winter = atlas.GetTimeData(place, At(2020, 1, 1, 12)).Value;
            Assert.Equal(new object[] { -3f, (byte)1 }, new object[] { winter.TimeZone, winter.DST });

            // Once the place is gone the city is free, so the delete succeeds and GetCity finds
            // nothing.
            ClientPosition.Delete(place.Row.posid);
            Assert.True(atlas.DeleteUserCity(city));
            Assert.Null(atlas.GetCity(city, true));
        }

        [Fact]
        public void TimeData_FollowsTheDSTHistoryOnBothSidesOfAChange()
        {
            Atlas atlas = _data.Atlas;
            // Berlin (1) went to summer time on 2020-03-29 at 02:00, New York (21) back on 2020-11-01 at 02:00
            Assert.Equal(0, atlas.GetTimeData(1, false, At(2020, 3, 29, 1.9)).Value.DST);
            DatePosition berlin = atlas.GetTimeData(1, false, At(2020, 3, 29, 3)).Value;
            Assert.Equal(1, berlin.DST);
            // 03:00 in summer time is UTC+2, which gives 01:00 UTC.
            Assert.Equal(At(2020, 3, 29, 1).JD, berlin.GetUTCDate().JD, 6);
            // The east longitude prints with E even though it is stored negative.
            Assert.EndsWith("E", berlin.Longitude.ToWorldPositionString(true));
            // 01:30 is still summer time; 02:00 reads as standard time, UTC-5, which gives 07:00
            // UTC.
            Assert.Equal(1, atlas.GetTimeData(21, false, At(2020, 11, 1, 1.5)).Value.DST);
            DatePosition newYork = atlas.GetTimeData(21, false, At(2020, 11, 1, 2)).Value;
            Assert.Equal(0, newYork.DST);
            Assert.Equal(At(2020, 11, 1, 7).JD, newYork.GetUTCDate().JD, 6);
            Assert.Equal(2, atlas.GetTimeData(1, false, At(1947, 6, 1, 12)).Value.DST); // double summer time
            Assert.Equal(0, atlas.GetTimeData(25, false, At(2020, 7, 1, 12)).Value.DST); // Phoenix keeps standard time

            bool dst = false;
            ClientPosition place = ClientPosition.FromValues(0, "Berlin", "Berlin", "Deutschland", 1, 0, 0, 0);
            // The range crosses Berlin's autumn change, so the call returns true and sets dst.
            Assert.True(atlas.IsTimeZoneChangeInRange(place, new AstroDateRange(At(2020, 10, 24, 12), At(2020, 10, 25, 12)), ref dst));
            Assert.True(dst);
            // The second range holds no change, so the call returns false and dst is reset to
            // false.
            Assert.False(atlas.IsTimeZoneChangeInRange(place, new AstroDateRange(At(2020, 11, 1, 0), At(2021, 3, 1, 0)), ref dst));
            Assert.False(dst);
        }

        [Fact]
        public void Prashna_IsSavedFoundByTextAndReopened()
        {
            // There is no admin until a place is saved for client 0; GetAdmin then builds a chart
            // at that place.
            Assert.Null(symevioClientItem.GetAdmin());
            ClientPosition place = ClientPosition.FromValues(0, "Wien", "Wien", "Österreich", 7, 0, 1, 1);
            place.Save(SqlWriteMode.Insert, 0);
            Assert.Equal("Wien", symevioClientItem.GetAdmin().BirthData.Pos.Row.city);

            AstroDate asked = At(2021, 5, 3, 10.25);
            // A prashna with no client, tied to the saved place by its posid.
            PrashnaItem prashna = PrashnaItem.FromValues(null, 0, place.Row.posid, asked, "Wird das Haus verkauft?", null, 3);
            prashna.Save(SqlWriteMode.INSERT);
            prashna.UpdateText("Ja, im Herbst.");
            // The second save updates the row already inserted rather than adding a twin, which
            // the Single below relies on.
            prashna.Save(SqlWriteMode.InsertOrUpdatePrioInsert);
            // The text search ignores case: 'HAUS' finds 'Haus'.
            DataTable found = PrashnaItem.FindPrashna("HAUS");
            PrashnaItem read = PrashnaItem.FromUntypedRow(found.Rows.Cast<DataRow>().Single());
            Assert.Equal("Ja, im Herbst.", read.Row.werdegang);
            Assert.Equal(asked.JD, read.Datum.JD, 6);
            // With no client attached, the joined lastname is DBNull.
            Assert.Equal(DBNull.Value, found.Rows[0]["lastname"]);
            Assert.Empty(PrashnaItem.FindPrashna("Auto").Rows);
            Assert.True(ClientPosition.CheckPositionIsUsedByPrashnas(place.Row.posid));

            symevioPrashnaClientItem chart = new symevioPrashnaClientItem(read);
            Assert.Equal(new object[] { asked.JD, (byte)1 }, new object[] { chart.BirthData.PlaceLocal.Date.JD, chart.BirthData.PlaceLocal.DST });
            // A round trip through the XML settings reopens the same prashna by its id.
            symevioPrashnaClientItem reopened = symevioPrashnaClientItem.LoadFromConfig(XmlSettings.ReadSettings(XmlSettings.SaveSettings(chart.SaveSettings())));
            Assert.Equal(read.Row.prashnaid, reopened.Prashna.Row.prashnaid);
            PrashnaItem.Delete(read.Row.prashnaid);
            // An empty search text lists every prashna, so none remain after the delete.
            Assert.Empty(PrashnaItem.FindPrashna("").Rows);
        }

        [Fact]
        public void ClientWindowState_SurvivesTheSettingsAndCopiesStandApart()
        {
            int id = NewClient("Lang", At(1990, 6, 15, 8));
            ClientPosition travel = ClientPosition.FromValues(id, "New York", "New York", "United States", 21, 0, 0, 0);
            // ForceInsert adds a second place for the client. Once it is made the gochar default,
            // its zone reads 5, that is UTC-5.
            travel.Save(SqlWriteMode.ForceInsert, id);
            ClientPosition.SetAsGocharDefault(id, travel.Row.posid);
            symevioClientItem client = symevioClientItem.FromID(id);
            Assert.Equal(5f, client.GocharData.PlaceLocal.TimeZone);
            // These changes are only in memory; the saved settings below must carry them.
            client.BirthData.SetDate(At(1990, 6, 15, 8.5));
            client.SetGocharPosition(ClientPosition.FromClientBirthPosition(id));
            client.Mode = symevioClientItem.ViewMode.Varshphal;

            // Copy(true) gives a separate object: changing the copy's birth date leaves the
            // client's unchanged, which the restored value shows.
            symevioClientItem copy = client.Copy(true);
            copy.BirthData.SetDate(At(2000, 1, 1, 0));
            symevioClientItem restored = symevioClientItem.LoadFromConfig(XmlSettings.ReadSettings(XmlSettings.SaveSettings(client.SaveSettings())));
            Assert.Equal(At(1990, 6, 15, 8.5).JD, restored.BirthData.PlaceLocal.Date.JD, 6);
            Assert.Equal("Berlin", restored.GocharData.Pos.Row.city);
            Assert.Equal(symevioClientItem.ViewMode.Varshphal, restored.Mode);
        }

        [Fact]
        public void Init_CopiesTheCleanUserDataOnce_AndOpensAgainAfterDeInit()
        {
            // The user database that Init opens; _db.Folder holds a clean copy of it.
            string user = Path.Combine(Initialization.GetDataPath(), "userdata.sdf");
            NewClient("Ost", At(1970, 1, 1, 0));
            Initialization.DeInit();
            // A second Init keeps the existing user database, so the client written before DeInit
            // is still there.
            Assert.True(Initialization.Init(_db.Folder));
            Assert.Single(DataCmd.Item.readClients(-1, null, "lastname").Rows);
            Initialization.DeInit();
            File.Copy(Path.Combine(_db.Folder, "userdata.sdf"), user, true); // what restore and reset do
            Assert.True(Initialization.Init(_db.Folder));
            // With the clean file in place, Init opens it as it is, and the client list is empty.
            Assert.Empty(DataCmd.Item.readClients(-1, null, "lastname").Rows);
            // After Init, the shared Dat.Data is the same manager as DataCmd's.
            Assert.Same(DataCmd.Item.DataPersonen, Dat.Data);
            Assert.False(Initialization.Init(Path.Combine(_db.Folder, "user"))); // no atlas there
        }

        [Fact]
        public void HelpTexts_CoverEveryItemAndColumnInBothLanguages()
        {
            BaseDataManager strings = DataCmd.Item.DataStrings;
            // tables and items run in parallel. Table t must number its rows 1 to items[t] in each
            // language, and t is also its tabnr in hilfe_tabcolbez.
            string[] tables = { "hilfe_grahas", "hilfe_raashis", "hilfe_bhavas", "hilfe_nakshatras" };
            int[] items = { 10, 12, 12, 27 };
            for (int lang = 1; lang <= 2; lang++)
            {
                for (int t = 0; t < tables.Length; t++)
                {
                    DataTable table = strings.ExecQuery("SELECT * FROM " + tables[t] + " WHERE sprachid = " + lang + " ORDER BY nr");
                    Assert.Equal(Enumerable.Range(1, items[t]).Cast<object>(), table.Rows.Cast<DataRow>().Select(r => r["nr"]));
                    // Every text column, meaning all but sprachid, nr and name, must have exactly
                    // one caption row; the two sides are compared as sorted lists.
                    string[] texts = table.Columns.Cast<DataColumn>().Select(c => c.ColumnName).Except(new[] { "sprachid", "nr", "name" }).ToArray();
                    Assert.Equal(texts.OrderBy(c => c), strings.ExecQuery("SELECT colname FROM hilfe_tabcolbez WHERE sprachid = " + lang + " AND tabnr = " + t)
                        .Rows.Cast<DataRow>().Select(r => (string)r["colname"]).OrderBy(c => c));
                }
                // lord * 100 + bhava gives one number per pair, so 144 distinct values mean all 12
                // x 12 lord-in-bhava texts exist.
                Assert.Equal(144, strings.ExecQueryScalarInt("SELECT COUNT(DISTINCT lord * 100 + bhava) FROM hilfe_lordinbhava WHERE sprachid = " + lang));
            }
        }
    }
}
