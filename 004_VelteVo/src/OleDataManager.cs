/*
 * Binds the BaseDataManager's abstract factory methods to OLE DB, creating commands, parameters
 * and adapters against the one connection held in _con. Open must be called before any command is
 * built, because GetCommand passes _con as it is, and Close closes and disposes that connection.
 * For inserts, the command is executed and the new key is then read with a SELECT @@IDENTITY
 * query.
 */
using System;
using TorraVex;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;

namespace VelteVo
{
    public class OleDataManager : BaseDataManager
    {
        OleDbConnection _con;

        public OleDataManager(string ConnectionString):base(true,ConnectionString) 
        {
        }

        public void Open()
        {
            _con = new OleDbConnection();
            _con.ConnectionString = this.ConnectionString;
            _con.Open();
        }

        public void Close()
        {
            _con.Close();
            _con.Dispose();
        }

        protected override IDbConnection GetConnection() { return _con; }
        /// <summary>
        /// Every command is plain SQL text bound to the currently open connection.
        /// </summary>
        protected override DbCommand GetCommand(string Sql) { return new OleDbCommand(Sql, (OleDbConnection)GetConnection()) { CommandType = CommandType.Text }; }
        protected override DbParameter GetParameter() { return new OleDbParameter(); }
        protected override DbDataAdapter GetAdapter() { return new OleDbDataAdapter(); }

        protected override int FetchLastInsertID(DbCommand Cmd)
        {
            Cmd.ExecuteNonQuery();
            // The command runs first, so the identity query follows the insert. A null result is
            // reported as -1; otherwise the value is converted to an int.
            object id = ExecQueryScalar("SELECT @@IDENTITY");
            if (id == null) return -1;
            return Convert.ToInt32(id);
        }
    }
}
