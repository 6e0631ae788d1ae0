/*
 * Adapts a shared data-manager base to SQL Server Compact by supplying its connection, commands,
 * parameters and adapters. One connection is held in _con and reused by every command, so Open
 * must be called before any query runs and Close after the last one.
 */
using TorraVex;
using System.Data.SqlServerCe;
using System.Data;
using System.Data.Common;

namespace TorvoNo
{
    public class SqlCeDataManager : TorraVex.BaseDataManager
    {
        SqlCeConnection _con;

        public SqlCeDataManager(string ConnectionString)
            : base(true, ConnectionString)
        {
            _dbTyp = SqlDatabaseType.SqlCe;
        }

        /// <summary>
        /// Each call builds a fresh connection from the connection string kept by the base class
        /// and stores it for later commands.
        /// </summary>
        public void Open()
        {
            _con = new System.Data.SqlServerCe.SqlCeConnection();
            _con.ConnectionString = this.ConnectionString;
            _con.Open();
        }

        public void Close()
        {
            _con.Close();
            _con.Dispose();
        }

        protected override System.Data.IDbConnection GetConnection()
        {
            return _con;
        }

        /// <summary>
        /// Commands run as plain SQL text on the connection stored by Open.
        /// </summary>
        protected override System.Data.Common.DbCommand GetCommand(string Sql)
        {
            SqlCeCommand cmd = new SqlCeCommand(Sql, (SqlCeConnection)GetConnection());
            cmd.CommandType = CommandType.Text;
            return cmd;
        }

        protected override DbParameter GetParameter() { return new SqlCeParameter(); }
        protected override DbDataAdapter GetAdapter() { return new SqlCeDataAdapter(); }

        protected override int FetchLastInsertID(DbCommand Cmd)
        {
            // The insert runs first so that the identity query below can see the value it
            // generated.
            Cmd.ExecuteNonQuery();
            // @@IDENTITY is read on the insert's own connection, which gives the last identity
            // value generated there.
            SqlCeCommand cmd = new SqlCeCommand("SELECT @@IDENTITY", (SqlCeConnection)Cmd.Connection);
            object iden = cmd.ExecuteScalar();
            cmd.Dispose();
            return TorraVex.Conv.ToInt32(iden);
        }
    }
}
