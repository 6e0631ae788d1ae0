/*
 * Gives each test a fresh database, because xUnit builds a new instance per test. The constructor
 * creates the table and four rows, and Dispose closes the connection and deletes the file. The
 * tests check insert ids, filtered and ordered selects, update and delete, and the typed data sets
 * returned through the data manager.
 */
using System;
using System.Data;
using System.IO;
using TorraVex;
using TorvoNo;
using Xunit;

namespace SYMEVIO.Tests.TorvoNo
{
    // SqlCeDataManager on a temporary SQLite file, driven by TorraVex's SQL builders as the program does.
    public class SqlCeDataManagerTests : IDisposable
    {
        readonly string _file = Path.GetTempFileName();
        readonly SqlCeDataManager _data;

        public SqlCeDataManagerTests()
        {
            _data = new SqlCeDataManager("Data Source=" + _file + ";Max Database Size=256;Password=");
            _data.Open();
            // Longitude is filled with each name's length: zürich 6, München 7, aachen 6, Berlin
            // 6. The rows get ids 1 to 4 in that order.
            _data.ExecQueryNoResult("CREATE TABLE tblusercity (id INTEGER PRIMARY KEY AUTOINCREMENT, cityname nvarchar(100), countryname nvarchar(100), longitude int, timezone float)");
            foreach (string city in new[] { "zürich", "München", "aachen", "Berlin" })
                Insert(city, city.Length);
        }

        public void Dispose()
        {
            // The connection is closed before deleting, so the file is no longer held open.
            _data.Close();
            File.Delete(_file);
        }

        int Insert(string city, int longitude)
        {
            SqlWriter writer = new SqlWriter("tblusercity");
            writer.Add("cityname", city, DBMetaType.String);
            writer.Add("countryname", "DE", DBMetaType.NString);
            writer.Add("longitude", longitude, DBMetaType.Int32);
            writer.Add("timezone", 1.5, DBMetaType.Double);
            return _data.ExecQueryReturnInsertID(writer.ToInsertSql());
        }

        [Fact]
        public void InsertReturnsNewId()
        {
            // The four constructor rows took ids 1 to 4, so the next insert returns 5.
            Assert.Equal(5, Insert("Köln", 7));
            Assert.Equal("Köln", _data.ExecQueryScalar("SELECT cityname FROM tblusercity WHERE id=5"));
        }

        [Fact]
        public void SelectWithFilterOrderAndTop()
        {
            SqlFilter filter = new SqlFilter();
            filter.Add("longitude", 5, SqlFilterItemType.Int32, SqlMathConnector.Greater);
            SqlReader reader = new SqlReader("tblusercity", "cityname", filter) { Limit = 2 };
            DataTable tab = reader.ExecSelect(_data);
            // All four longitudes exceed 5. The expected aachen before Berlin shows that the
            // ordering ignores case; a plain binary compare would put uppercase Berlin and München
            // first. Limit 2 then keeps two rows.
            Assert.Equal(new object[] { "aachen", "Berlin" }, new[] { tab.Rows[0]["cityname"], tab.Rows[1]["cityname"] });
            Assert.Equal(2, tab.Rows.Count);
            // In descending order zürich comes first. The id tie-breaker makes the order fully
            // defined.
            Assert.Equal("zürich", _data.ExecQuery("tblusercity", new SqlFilter(), "cityname DESC, id").Rows[0]["cityname"]);
        }

        [Fact]
        public void UpdateThenDelete()
        {
            SqlWriter writer = new SqlWriter("tblusercity");
            writer.Add("cityname", "Bern", DBMetaType.String);
            writer.Filter.Add("id", 4, SqlFilterItemType.Int32);
            _data.ExecQueryNoResult(writer.ToUpdateSql());
            Assert.Equal("Bern", _data.ExecQueryHashtable("SELECT * FROM tblusercity WHERE id=4")["cityname"]);

            SqlFilter filter = new SqlFilter();
            filter.Add("cityname", "bern", SqlFilterItemType.String);
            // Lowercase 'bern' still matches the stored Bern, so this string comparison ignores
            // case. The filter's text is appended directly after the table name.
            _data.ExecQuery("DELETE FROM tblusercity" + filter.ToString());
            Assert.Equal(3, _data.ExecQueryScalarInt("SELECT COUNT(*) FROM tblusercity"));
        }

        [Fact]
        public void DataSetThroughAdapterHasInt32Ids()
        {
            SqlReader reader = new SqlReader("tblusercity", "id");
            // A computed column with an alias. The + must join the strings, as the expected
            // "München, DE" shows.
            reader.Fields = new[] { "id", "(cityname + ', ' + countryname) AS name", "timezone" };
            DataTable tab = reader.ExecSelectSet(_data).Tables[0];
            Assert.Equal(new[] { "id", "name", "timezone" }, new[] { tab.Columns[0].ColumnName, tab.Columns[1].ColumnName, tab.Columns[2].ColumnName });
            // Ids come back as Int32, not a wider integer type.
            Assert.Equal(typeof(int), tab.Columns["id"].DataType);
            Assert.Equal(1.5, tab.Rows[1]["timezone"]);
            Assert.Equal("München, DE", tab.Rows[1]["name"]);
            Assert.Equal(2, BaseDataManager.FindIDRow(tab.Rows, "id", 2)["id"]);
            // A query with no match gives an empty table, not null.
            Assert.Empty(_data.ExecQuery("SELECT * FROM tblusercity WHERE id=-1").Rows);
        }
    }
}
