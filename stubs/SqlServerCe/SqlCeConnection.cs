// Replacement for System.Data.SqlServerCe.SqlCeConnection (stubs/SqlServerCe): opens the .sdf file as a SQLite
// database through Mono.Data.Sqlite. Of the connection string only "Data Source" is kept; like SQL CE it does not
// create a missing file. Every connection gets the collation CI and a like() that ignore case, umlauts too.
using System.Data.Common;
using System.Globalization;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public class SqlCeConnection : DbConnection
    {
        internal readonly SqliteConnection Inner = new SqliteConnection();
        string _connectionString;

        static SqlCeConnection()
        {
            SqliteFunction.RegisterFunction(typeof(CiCollation));
            SqliteFunction.RegisterFunction(typeof(CiLike));
        }

        public override string ConnectionString
        {
            get { return _connectionString; }
            set
            {
                _connectionString = value;
                DbConnectionStringBuilder ce = new DbConnectionStringBuilder { ConnectionString = value };
                Inner.ConnectionString = new SqliteConnectionStringBuilder { DataSource = (string)ce["Data Source"], FailIfMissing = true }.ConnectionString;
            }
        }

        public override string Database { get { return Inner.Database; } }
        public override string DataSource { get { return Inner.DataSource; } }
        public override string ServerVersion { get { return Inner.ServerVersion; } }
        public override ConnectionState State { get { return Inner.State; } }
        public override void Open() { Inner.Open(); }
        public override void Close() { Inner.Close(); }
        public override void ChangeDatabase(string databaseName) { Inner.ChangeDatabase(databaseName); }
        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) { return Inner.BeginTransaction(isolationLevel); }
        protected override DbCommand CreateDbCommand() { return new SqlCeCommand(null, this); }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                Inner.Dispose();
            base.Dispose(disposing);
        }

        // Text order as SQL CE's default collation: case-insensitive, accents (umlauts) count.
        [SqliteFunction(Name = "CI", FuncType = FunctionType.Collation)]
        class CiCollation : SqliteFunction
        {
            public override int Compare(string param1, string param2)
            {
                return string.Compare(param1, param2, CultureInfo.InvariantCulture, CompareOptions.IgnoreCase);
            }
        }

        // X LIKE Y calls like(Y, X); % and _ as in SQL CE, case ignored for all letters.
        [SqliteFunction(Name = "like", Arguments = 2, FuncType = FunctionType.Scalar)]
        class CiLike : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                if (args[0] is DBNull || args[1] is DBNull)
                    return DBNull.Value;
                string pattern = "^" + Regex.Escape(Convert.ToString(args[0])).Replace("%", ".*").Replace("_", ".") + "$";
                return Regex.IsMatch(Convert.ToString(args[1]), pattern, RegexOptions.IgnoreCase | RegexOptions.CultureInvariant | RegexOptions.Singleline);
            }
        }
    }
}
