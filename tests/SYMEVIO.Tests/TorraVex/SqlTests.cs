/*
 * Checks the SQL text built by TorraVex's SqlReader, SqlFilter and SqlWriter: filtering, quoting,
 * ordering and row limits for SqlCe, and INSERT and UPDATE statements.
 */
using System;
using System.Data;
using TorraVex;
using Xunit;

namespace SYMEVIO.Tests.TorraVex
{
    public class SqlTests
    {
        [Fact]
        public void Select_ForSqlCe_HasFilterOrderAndTop()
        {
            SqlFilter f = new SqlFilter();
            f.Add("name", "O'Neil", SqlFilterItemType.String);
            f.Add("geburt", new DateTime(1970, 1, 2, 3, 4, 5), SqlFilterItemType.DateTime);
            SqlReader r = new SqlReader("clients", "name", f);
            r.Limit = 5;
            string sql = r.BuildSelect(SqlDatabaseType.SqlCe);
            Assert.StartsWith("SELECT TOP(5) * FROM clients WHERE ", sql);
            // Single quotes in values are doubled. A backslash is kept as it is, as the next line
            // checks.
            Assert.Contains("'O''Neil'", sql);
            Assert.Equal(@"'a\b'", new SqlFilterItem("x", @"a\b", SqlFilterItemType.String).ItemValueToString());
            // DateTime values are written as quoted yyyy-MM-dd HH:mm:ss.
            Assert.Contains("'1970-01-02 03:04:05'", sql);
            Assert.EndsWith(" ORDER BY name", sql);
        }

        [Fact]
        public void Select_WithoutDatabaseType_Throws()
        {
            // With no database type set, building a select must throw a plain Exception.
            Assert.Throws<Exception>(() => new SqlReader("clients", null).BuildSelect(SqlDatabaseType.None));
        }

        [Fact]
        public void Writer_BuildsInsertAndUpdate()
        {
            SqlWriter w = new SqlWriter("clients");
            w.Add("name", "Müller", DBMetaType.NString);
            w.Add("lon", 11.5755, DBMetaType.Double);
            w.Add("aktiv", true, DBMetaType.Bool);
            string ins = w.ToInsertSql();
            Assert.Contains("INSERT INTO clients", ins);
            // NString values get the N prefix, and doubles are quoted with a dot.
            Assert.Contains("N'Müller'", ins);
            Assert.Contains("'11.5755'", ins);
            w.Filter.Add("id", 3, SqlFilterItemType.Int32);
            string upd = w.ToUpdateSql();
            Assert.StartsWith("UPDATE clients SET", upd);
            // Spaces are removed first, so the check does not depend on spacing around '='. Bools
            // are written as 1.
            Assert.Contains("aktiv=1", upd.Replace(" ", ""));
            Assert.Contains("id=3", upd.Replace(" ", ""));
        }
    }
}
