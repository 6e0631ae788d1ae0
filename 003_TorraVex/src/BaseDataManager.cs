/*
 * Runs SQL text, parameterised statements and stored procedures through a subclass that supplies
 * the provider objects, and turns the results into DataSet, DataTable, DataRow, Hashtable, HashRow
 * or scalar values. Every public Exec method follows the same order: GetCommand builds a command,
 * a private Fetch method executes it, and CloseCommand releases it. KeepConnection decides whether
 * that release also closes the command's connection or leaves it open for later commands. The
 * _dbTyp setting is passed to SqlReader.BuildSelect and SqlTools.DBCompatible so that generated
 * and escaped SQL match the database type. The static converters at the end work on tables and
 * rows from any source.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;


namespace TorraVex
{
    public abstract class BaseDataManager
    {
        private string _connectionString;
        private bool _keepConnection;

        // Abstrakte Methoden, für jede SqlLib müssen diese Methoden von der abgeleiteten Klasse implementiert werden
        protected abstract IDbConnection GetConnection();
        /// <summary>
        /// Called first by every Exec method with either SQL text or a procedure name; the returned
        /// command must already carry a connection, because CloseCommand reads Cmd.Connection.
        /// </summary>
        protected abstract DbCommand GetCommand(string Sql);
        protected abstract DbParameter GetParameter();
        protected abstract DbDataAdapter GetAdapter();
        /// <summary>
        /// Receives the command before it has run, so the implementation executes it and reads the
        /// new id itself; ExecQueryReturnInsertID only closes the command afterwards.
        /// </summary>
        protected abstract int FetchLastInsertID(DbCommand Cmd);

     
       
        public string ConnectionString { get { return _connectionString; } }
        public bool KeepConnection { get { return _keepConnection; } }
        /// <summary>
        /// Starts as SqlServer; because it is protected, a subclass can set it before SELECT text
        /// is built or string parameters are escaped.
        /// </summary>
        protected SqlDatabaseType _dbTyp = SqlDatabaseType.SqlServer;
        public SqlDatabaseType DbTyp { get { return _dbTyp; } }

        public BaseDataManager(bool KeepConnection, string ConnectionString)
        {
            _keepConnection = KeepConnection;
            _connectionString = ConnectionString;
        }

        /// <summary>
        /// When KeepConnection is true, only the command is disposed and its connection stays open
        /// for the next command; otherwise the connection is closed and disposed as well.
        /// </summary>
        public void CloseCommand(DbCommand Cmd)
        {
            if (!_keepConnection)
            {
                Cmd.Connection.Close();
                Cmd.Connection.Dispose();
            }
            Cmd.Dispose();
        }

        #region Basisfunktionen (FetchDataSet, Fetchtab, FetchDataRow, FetchDataReader, FetchNothingFetchScalar)

        /// <summary>
        /// If filling fails, the command is closed here and a new exception is thrown with the SQL
        /// text and the original message. The caller's own CloseCommand call is then skipped, so it
        /// must not be relied on to run.
        /// </summary>
        private DataSet FetchDataSet(DbCommand Cmd)
        {
            try
            {
                DbDataAdapter Adap = GetAdapter();
                Adap.SelectCommand = Cmd;
                DataSet DS = new DataSet();
                Adap.Fill(DS);
                Adap.Dispose();
                return DS;
            }
            catch (Exception ex)
            {
                CloseCommand(Cmd);
                throw new Exception("Ausnahme in SQL: " + Cmd.CommandText + ". Meldung: " + ex.Message);
            }
        }
        private DataTable FetchTable(DbCommand Cmd)
        {
            return FetchTable(new DataTable(), Cmd);
        }
        /// <summary>
        /// Fills the table the caller passed in and returns that same instance, so a typed table
        /// keeps its schema and column types. Errors are handled the same way as in FetchDataSet.
        /// </summary>
        private DataTable FetchTable(DataTable TypedTable, DbCommand Cmd)
        {
            try
            {
                DbDataAdapter Adap = GetAdapter();
                Adap.SelectCommand = Cmd;
                Adap.Fill(TypedTable);
                Adap.Dispose();
                return TypedTable;
            }
            catch (Exception ex)
            {
                CloseCommand(Cmd);
                throw new Exception("Ausnahme in SQL: " + Cmd.CommandText + ". Meldung: " + ex.Message);
            }
        }

        /// <summary>
        /// Fills the whole result into a table but returns only its first row, or null when there
        /// are no rows. The row still points to its table through Row.Table, which is how callers
        /// dispose of the table later.
        /// </summary>
        private DataRow FetchDataRow(DbCommand Cmd)
        {
            try
            {
                DbDataAdapter Adap = GetAdapter();
                Adap.SelectCommand = Cmd;
                DataTable Tab = new DataTable();
                Adap.Fill(Tab);
                Adap.Dispose();
                if (Tab != null && Tab.Rows.Count > 0)
                    return Tab.Rows[0];
                else
                    return null;
            }
            catch (Exception ex)
            {
                CloseCommand(Cmd);
                throw new Exception("Ausnahme in SQL: " + Cmd.CommandText + ". Meldung: " + ex.Message);
            }
        }

        /// <summary>
        /// Has no error handling and leaves both the reader and the command open; whoever receives
        /// the reader decides when to close them.
        /// </summary>
        private IDataReader FetchDataReader(DbCommand Cmd)
        {
            return Cmd.ExecuteReader();
        }
        private void FetchNothing(DbCommand Cmd)
        {
            Cmd.ExecuteNonQuery();
        }
               
        private object FetchScalar(DbCommand Cmd)
        {
            return Cmd.ExecuteScalar();
        }

        #endregion

        #region ExecQuery

        /// <summary>
        /// Returns the command with CloseCommand only after the adapter has filled the DataSet, so
        /// every result set is already in memory.
        /// </summary>
        public DataSet ExecQueryDataSet(string Sql)
        {
            DbCommand Cmd = GetCommand(Sql);
            DataSet DS = FetchDataSet(Cmd); 
            CloseCommand(Cmd);
            return DS;
        }

        public DataTable ExecQuery(string Sql)
        {
            DbCommand Cmd = GetCommand(Sql);
            DataTable Tab = FetchTable(Cmd);
            CloseCommand(Cmd);
            return Tab;
        }
        /// <summary>
        /// SqlReader turns the table name, filter and order into SELECT text for the current
        /// _dbTyp.
        /// </summary>
        public DataTable ExecQuery(string TableName, SqlFilter Filter, string Order)
        {
            SqlReader Reader = new SqlReader(TableName, Order, Filter);
            DbCommand Cmd = GetCommand(Reader.BuildSelect(_dbTyp));
            DataTable Tab = FetchTable(Cmd);
            CloseCommand(Cmd);
            return Tab;
        }
        public DataTable ExecQueryTypedTable(DataTable TypedTable, SqlReader Reader)
        {
            return ExecQueryTypedTable(TypedTable, Reader.BuildSelect(_dbTyp));
        }
        public DataTable ExecQueryTypedTable(DataTable TypedTable, string Sql)
        {
            DbCommand Cmd = GetCommand(Sql);
            DataTable Tab = FetchTable(TypedTable, Cmd);
            CloseCommand(Cmd);
            return Tab;
        }
        /// <summary>
        /// Each string in Params is escaped for _dbTyp before string.Format puts it into the {0},
        /// {1} … placeholders of Sql; values of other types are inserted through their string form.
        /// </summary>
        public DataTable ExecQueryWithParams(string Sql, params Object[] Params)
        {
            return ExecQuery(string.Format(Sql, EscapeParams(Params)));
        }
        /// <summary>
        /// Runs Sql with Values as its parameters @p0, @p1, ...
        /// </summary>
        public DataTable ExecQueryBound(string Sql, params Object[] Values)
        {
            // Parameter names come from each value's position. For example, Values (5, "x") add
            // @p0 = 5 and @p1 = "x", so Sql has to use exactly those names.
            DbCommand Cmd = GetCommand(Sql);
            for (int i = 0; i < Values.Length; i++)
            {
                DbParameter Par = Cmd.CreateParameter();
                Par.ParameterName = "@p" + i;
                Par.Value = Values[i];
                Cmd.Parameters.Add(Par);
            }
            DataTable Tab = FetchTable(Cmd);
            CloseCommand(Cmd);
            return Tab;
        }
        public DataRow ExecQueryDataRow(string Sql)
        {
            DbCommand Cmd = GetCommand(Sql);
            DataRow Row = FetchDataRow(Cmd);
            CloseCommand(Cmd);
            return Row;
        }
        /// <summary>
        /// The command is passed back through Cmd because the reader still needs it; the caller
        /// reads to the end and then calls CloseCommand(Cmd).
        /// </summary>
        public IDataReader ExecQueryDataReader(string Sql, out DbCommand Cmd)
        {
            Cmd = GetCommand(Sql);
            return FetchDataReader(Cmd);
        }
        public object ExecQueryScalar(string Sql)
        {
            DbCommand Cmd = GetCommand(Sql);
            object x = FetchScalar(Cmd);
            	
            // The scalar is read before the command is closed. When the query returns no rows, the
            // result is null, which RowsExist depends on.
            CloseCommand(Cmd);
            return x;
        }
        public int? ExecQueryScalarInt(string Sql)
        {
            return Conv.ToNullInt32(ExecQueryScalar(Sql));
        }
        /// <summary>
        /// Returns null when the query returns no rows; otherwise it returns the first row as
        /// column name to value, and disposes the table it was read from.
        /// </summary>
        public Hashtable ExecQueryHashtable(string sql)
        {
            DbCommand Cmd = GetCommand(sql);
            DataRow Row = FetchDataRow(Cmd);
            CloseCommand(Cmd);
            if (Row != null)
            {
                Hashtable HashRow = ConvertDataRowToHashtable(Row);
                Row.Table.Dispose();
                return HashRow;
            }
            else
                return null;
        }
        public Hashtable ExecQueryHashtableWithParams(string sql,  params Object[] Params)
        {
            return ExecQueryHashtable(string.Format(sql, EscapeParams(Params)));
        }
        public HashRow ExecQueryHashRow(string sql)
        {
            DbCommand Cmd = GetCommand(sql);
            DataRow Row = FetchDataRow(Cmd);
            CloseCommand(Cmd);
            if (Row != null)
            {
                HashRow HashRow = ConvertDataRowToHashRow(Row);
                Row.Table.Dispose();
                return HashRow;
            }
            else
                return null;
        }
        public HashRow ExecQueryHashRow(string TableName, SqlFilter Filter)
        {
            SqlReader Reader = new SqlReader(TableName, "", Filter);
            DbCommand Cmd = GetCommand(Reader.BuildSelect(_dbTyp));
            DataRow Row = FetchDataRow(Cmd);
            CloseCommand(Cmd);
            if (Row != null)
            {
                HashRow HashRow = ConvertDataRowToHashRow(Row);
                Row.Table.Dispose();
                return HashRow;
            }
            else
                return null;
        }
        public HashRow ExecQueryHashRowWithParams(string sql, params Object[] Params)
        {
            return ExecQueryHashRow(string.Format(sql, EscapeParams(Params)));
        }
        /// <summary>
        /// Must return a new row from the typed table that the result is copied into.
        /// </summary>
        public delegate DataRow GetTypedRowProc();

        public DataRow ExecQueryTypedDataRow(GetTypedRowProc NewRow, SqlReader Reader)
        {
            return ExecQueryTypedDataRow(NewRow, Reader.BuildSelect(_dbTyp));
        }
        /// <summary>
        /// Copies the first result row into the typed row column by column, by name, so every
        /// column in the result must also exist in the typed row. Returns null when there is no
        /// row.
        /// </summary>
        public DataRow ExecQueryTypedDataRow(GetTypedRowProc NewRow, string sql)
        {
            DbCommand Cmd = GetCommand(sql);
            DataRow Row = FetchDataRow(Cmd);
            CloseCommand(Cmd);

            if (Row == null)
            {
                return null;
            }
            else
            {
                DataRow RetRow = NewRow();
                foreach (DataColumn Col in Row.Table.Columns)
                {
                    RetRow[Col.ColumnName] = Row[Col];
                }
                Row.Table.Dispose();
                return RetRow;
            }
        }
        public void ExecQueryNoResult(string Sql)
        {
            DbCommand Cmd = GetCommand(Sql);
            FetchNothing(Cmd);
            CloseCommand(Cmd);
        }
        public void ExecQueryNoResultWithParams(string Sql, params Object[] Params)
        {
            ExecQueryNoResult(string.Format(Sql, EscapeParams(Params)));
        }
        /// <summary>
        /// A null array is returned unchanged. Otherwise a new array is built so that the caller's
        /// arguments are not changed, and only string elements pass through SqlTools.DBCompatible.
        /// </summary>
        private object[] EscapeParams(object[] Params)
        {
            if (Params == null)
                return Params;
            object[] Escaped = new object[Params.Length];
            for (int i = 0; i < Params.Length; i++)
            {
                string s = Params[i] as string;
                Escaped[i] = s != null ? SqlTools.DBCompatible(s, _dbTyp) : Params[i];
            }
            return Escaped;
        }
        /// <summary>
        /// The result depends on how the subclass runs the statement in FetchLastInsertID.
        /// </summary>
        public int ExecQueryReturnInsertID(string Sql)
        {
            DbCommand Cmd = GetCommand(Sql);
            int id = FetchLastInsertID(Cmd);
            CloseCommand(Cmd);
            return id;
        }
        #endregion

        #region Stored Prodecure

        /// <summary>
        /// Treats ProcedureName as a stored procedure and turns each filter item into a parameter
        /// before the procedure runs.
        /// </summary>
        public void ExecSPNoResult(string ProcedureName, SqlFilter Parameter)
        {
            DbCommand Cmd = GetCommand(ProcedureName);
            Cmd.CommandType = CommandType.StoredProcedure;
            SetParametersInCommand(Cmd, Parameter);
            FetchNothing(Cmd);
            CloseCommand(Cmd);
        }

        public DataTable ExecSP(string ProcedureName, SqlFilter Parameter)
        {
            DbCommand Cmd = GetCommand(ProcedureName);
            Cmd.CommandType = CommandType.StoredProcedure;
            SetParametersInCommand(Cmd, Parameter);
            DataTable Tab = FetchTable(Cmd);
            CloseCommand(Cmd);
            return Tab;
        }
        public DataSet ExecSPDataSet(string ProcedureName, SqlFilter Parameter)
        {
            DbCommand Cmd = GetCommand(ProcedureName);
            Cmd.CommandType = CommandType.StoredProcedure;
            SetParametersInCommand(Cmd, Parameter);
            DataSet DS = FetchDataSet(Cmd);
            CloseCommand(Cmd);
            return DS;
        }
        /// <summary>
        /// Passes the two row bounds to the procedure as Int32 parameters named StartRow and
        /// EndRow. The procedure decides how they are used.
        /// </summary>
        public DataTable ExecSPListe(string ProcedureName, int StartRow, int EndRow)
        {
            SqlFilter Filter = new SqlFilter();
            Filter.Add("StartRow", StartRow, SqlFilterItemType.Int32);
            Filter.Add("EndRow", EndRow, SqlFilterItemType.Int32);

            return ExecSP(ProcedureName, Filter);
        }
        public Hashtable ExecSPHashtable(string ProcedureName, SqlFilter Parameter)
        {
            // Returns null unless the procedure returns exactly one row; see
            // ConvertTableToHashtable.
            return ConvertTableToHashtable(ExecSP(ProcedureName, Parameter));
        }
        public HashRow ExecSPHashRow(string ProcedureName, SqlFilter Parameter)
        {
            return ConvertTableToHashRow(ExecSP(ProcedureName, Parameter));
        }
        /// <summary>
        /// Unlike the converters, this does not dispose the table; the returned row keeps it
        /// reachable through Row.Table.
        /// </summary>
        public DataRow ExecSPDataRow(string ProcedureName, SqlFilter Parameter)
        {
            DataTable Tab = ExecSP(ProcedureName, Parameter);
            if (Tab.Rows.Count > 0)
                return Tab.Rows[0];
            else
                return null;
        }
        public object ExecSPScalar(string ProcedureName, SqlFilter Parameter)
        {
            DbCommand Cmd = GetCommand(ProcedureName);
            Cmd.CommandType = CommandType.StoredProcedure;
            SetParametersInCommand(Cmd, Parameter);
            object x = FetchScalar(Cmd);   
            
            CloseCommand(Cmd);
            return x;
        }

        #endregion

        /// <summary>
        /// The field name of each item becomes the parameter name and its value becomes the
        /// parameter value. Only some item types get an explicit DbType.
        /// </summary>
        private void SetParametersInCommand(DbCommand Cmd, SqlFilter Parameter)
        {
            foreach (SqlFilterItem Item in Parameter.Items)
            {
                DbParameter Par = GetParameter();
                Par.ParameterName = Item.FieldName;
                Par.Value = Item.Value;
                switch (Item.Typ)
                {
                    case SqlFilterItemType.Bool:
                        Par.DbType = DbType.Boolean;
                        break;
                    case SqlFilterItemType.DateTime:
                        Par.DbType = DbType.DateTime;
                        break;
                    case SqlFilterItemType.Double:
                        Par.DbType = DbType.Double;
                        break;
                    case SqlFilterItemType.Decimal:
                        Par.DbType = DbType.Decimal;
                        break;
                    // Field items are sent as Int64.
                    case SqlFilterItemType.Field:
                        Par.DbType = DbType.Int64;
                        break;
                    case SqlFilterItemType.Int32:
                        Par.DbType = DbType.Int32;
                        break;
                    case SqlFilterItemType.Int64:
                        Par.DbType = DbType.Int64;
                        break;
                    case SqlFilterItemType.PlainText:
                        Par.DbType = DbType.String;
                        break;
                    case SqlFilterItemType.String:
                        Par.DbType = DbType.String;
                        break;
                    case SqlFilterItemType.Geography:
                        Par.DbType = DbType.String;
                        break;
                    // For these types DbType is not set here, so the provider decides the type.
                    case SqlFilterItemType.Date:
                        break;
                    case SqlFilterItemType.Time:
                        break;
                    case SqlFilterItemType.MonthAndYear:
                        break;
                    case SqlFilterItemType.DateRange:
                        break;
                    case SqlFilterItemType.SQLFunction:
                        break;
                    case SqlFilterItemType.OrIntArray:
                        break;
                    case SqlFilterItemType.OrStringArray:
                        break;
                    case SqlFilterItemType.COSoundexString:
                        break;
                    default:
                        break;
                }
                Cmd.Parameters.Add(Par);
            }
        }
        /// <summary>
        /// Builds the UPDATE by formatting the names straight into the text. For example, ("Page",
        /// "Hits", "Id", 7) gives "UPDATE Page SET Hits = Hits + 1 WHERE Id = 7".
        /// </summary>
        public void AddHit(string TableName, string IncreaseColumnName, string IdColumnName, int Id)
        {
            string UpdateCmd = "UPDATE {0} SET {1} = {1} + 1 WHERE {2} = {3}";
            ExecQueryNoResult(String.Format(UpdateCmd, TableName, IncreaseColumnName, IdColumnName, Id));   
        }
        /// <summary>
        /// Only checks that the first value is not null. A row whose first column is DBNull still
        /// counts as existing, because DBNull.Value is not null.
        /// </summary>
        public bool RowsExist(string sql)
        {
            object o = ExecQueryScalar(sql);
            if (o == null)
                return false;
            else
                return true;
        }
        public bool RowsExistWithParams(string Sql, params Object[] Params)
        {
            return RowsExist(string.Format(Sql, EscapeParams(Params)));
        }

        #region Converter
        /// <summary>
        /// Requires exactly one row: a null table gives null, a table with 0 or 2 or more rows is
        /// disposed and gives null, and a single row is converted before the table is disposed.
        /// </summary>
        public static Hashtable ConvertTableToHashtable(DataTable Tab)
        {
            if (Tab == null)
            {
                return null;
            }
            else if (Tab.Rows.Count != 1)
            {
                Tab.Dispose();
                return null;
            }
            else
            {
                Hashtable HashRow = ConvertDataRowToHashtable(Tab.Rows[0]);
                Tab.Dispose();
                return HashRow;
            }
        }
        /// <summary>
        /// Keys are the column names and values are the raw cell values, so DBNull stays DBNull.
        /// </summary>
        public static Hashtable ConvertDataRowToHashtable(DataRow Row)
        {
            if (Row == null)
                return null;
            else
            {
                Hashtable Hash = new Hashtable(Row.Table.Columns.Count);
                for (int i = 0; i < Row.Table.Columns.Count; i++)
                {
                    Hash.Add(Row.Table.Columns[i].ColumnName, Row[i]);
                }
                return Hash;
            }
        }
        /// <summary>
        /// Follows the same one-row rule and disposal as ConvertTableToHashtable, but produces a
        /// HashRow.
        /// </summary>
        public static HashRow ConvertTableToHashRow(DataTable Tab)
        {
            if (Tab == null)
            {
                return null;
            }
            else if (Tab.Rows.Count != 1)
            {
                Tab.Dispose();
                return null;
            }
            else
            {
                HashRow HashRow = ConvertDataRowToHashRow(Tab.Rows[0]);
                Tab.Dispose();
                return HashRow;
            }
        }

        /// <summary>
        /// Converts every row, keeping row order, and disposes the source table afterwards; an
        /// empty table gives an empty collection.
        /// </summary>
        public static HashRowCollection ConvertTableToHashRowCollection(DataTable Tab)
        {
            if (Tab == null)
            {
                return null;
            }
            else
            {
                HashRowCollection HashRowCol = new HashRowCollection();
                foreach (DataRow Row in Tab.Rows)
                {
                    HashRowCol.Add(ConvertDataRowToHashRow(Row));
                }
                Tab.Dispose();
                return HashRowCol;
            }
        }
        public static HashRow ConvertDataRowToHashRow(DataRow Row)
        {
            if (Row == null)
                return null;
            else
            {
                HashRow Hash = new HashRow(true, Row.Table.Columns.Count);
                for (int i = 0; i < Row.Table.Columns.Count; i++)
                {
                    Hash.Add(Row.Table.Columns[i].ColumnName, Row[i]);
                }
                return Hash;
            }
        }

        /// <summary>
        /// Ids are zero-based positions. For example, {"a", "b"} gives the rows (0, "a") and (1,
        /// "b").
        /// </summary>
        public static DataTable ConvertArrayToDataTable(string[] Values)
        {
            DataTable Tab = new DataTable();
            Tab.Columns.Add("id", typeof(int));
            Tab.Columns.Add("value", typeof(string));
            int i = 0;
            DataRow Row;
            foreach (string Value in Values)
            {
                Row = Tab.NewRow();
                Row["id"] = i;
                Row["value"] = Value;
                Tab.Rows.Add(Row);
                i++;
            }
            return Tab;
        }
        
        #endregion

        #region Ähnliche Methoden

        /// <summary>
        /// Returns the first row whose field equals Value. The field must hold a boxed int, because
        /// the cast throws for DBNull or any other type.
        /// </summary>
        public static DataRow FindIDRow(DataRowCollection Rows, string Fieldname, int Value)
        {
            foreach (DataRow Row in Rows)
            {
                if ((int)Row[Fieldname] == Value)
                    return Row;
            }
            return null;
        }
        
        /// <summary>
        /// Output positions follow Fields. A field missing from the Hashtable gives null, while a
        /// missing column in DataRowFieldsToObjectArray throws.
        /// </summary>
        public static object[] HashtableFieldsToObjectArray(Hashtable Row, string[] Fields)
        {
            object[] Objs = new object[Fields.Length];
            for (int i = 0; i < Fields.Length; i++)
            {
                Objs[i] = Row[Fields[i]];
            }
            return Objs;
        }

        public static object[] DataRowFieldsToObjectArray(DataRow Row, string[] Fields)
        {
            object[] Objs = new object[Fields.Length];
            for (int i = 0; i < Fields.Length; i++)
            {
                Objs[i] = Row[Fields[i]];
            }
            return Objs;
        }

        /// <summary>
        /// Clone copies only the schema, so the result holds just the rows picked by the index list
        /// from StandardFct.GetShuffledIndexes, in that list's order, with their values copied
        /// column by column.
        /// </summary>
        public static DataTable GetShuffledTable(DataTable Source, int ItemsCount, Boolean Sorted)
        {
            IntegerCollection List = StandardFct.GetShuffledIndexes(ItemsCount, Source.Rows.Count, Sorted);
            
            DataTable RetTab = Source.Clone();
            for (int i = 0; i < List.Count; i++)
            {
                DataRow Row = Source.Rows[List[i]];
                DataRow RetRow = RetTab.NewRow();
                for (int j = 0; j < Source.Columns.Count; j++)
                {
                    RetRow[j] = Row[j];
                }
                RetTab.Rows.Add(RetRow);
            }
            return RetTab;
        }
        #endregion

    }
}
