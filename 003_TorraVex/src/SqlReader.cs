/*
 * Collects the parts of a SELECT (fields, source, filter, order, paging, limit) and renders them
 * as SQL for a database type. Alternatively, when a stored procedure name is set, it runs that
 * procedure with the filter as its parameters. BuildSelect assembles a body without the SELECT
 * keyword, and a dialect method then adds SELECT, TOP, LIMIT or a row-numbered CTE. Every Exec
 * method follows the same split and defaults to Dat.Data. Settings are plain fields, so they must
 * be set before a Build or Exec call.
 */
using TorraVex;
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.ComponentModel;

namespace TorraVex
{
    /// <summary>
    /// Klasse zum Erstellen und Verarbeiten von SELECT Aktionen
    /// </summary>
    public class SqlReader
    {
        /// <summary>
        /// When non-empty, every Exec method calls this procedure instead of building SQL text, so
        /// Fields, From, Order and the paging settings are then not used.
        /// </summary>
        string _storedProcedureName;
        string[] _fields;
        bool _distinct;
        string _from;
        protected SqlFilter _where;
        string _order;
        int? _pageSize;
        int _page;
        int? _startRow;
        int? _limit;
        /// <summary>
        /// When set, the filter is rendered as an argument list right after the From name, so From
        /// is called like a function instead of receiving a WHERE clause.
        /// </summary>
        bool _isFunction;


        [Description("Die verwendete StoredProcedure für das SELECT")]
        public string StoredProcedureName { get { return _storedProcedureName; } set { _storedProcedureName = value; } }
        [Description("Felder die mit der Abfrage zurückgegeben werden sollen, leer für *")]
        public string[] Fields { get { return _fields; } set { _fields = value; } }
        [Description("Weisen Sie hier die zu selektierenden Felder in einem mit ; getrennten String zu")]
        public string FieldsString { set { _fields = value.Split(';'); } }
        public bool Distinct { get { return _distinct; } set { _distinct = value; } }
        [Description("Die Tabellen, die abgefragt werden sollen")]
        public string From { get { return _from; } set { _from = value; } }
        [Description("Der Where - Filter")]
        public SqlFilter Where { get { return _where; } set { _where = value; } }
        [Description("Sortierung")]
        public string Order { get { return _order; } set { _order = value; } }
        [Description("Die Größe einer Seite für den Pager. Auf NULL setzen, um Pager abzuschalten")]
        public int? PageSize { get { return _pageSize; } set { _pageSize = value; } }
        /// <summary>
        /// Used only when PageSize has a value; with PageSize 10, page 3 covers rows 21 to 30.
        /// </summary>
        [Description("Aktuelle Seite, beginnend mit 1")]
        public int Page { get { return _page; } set { _page = value; } }
        /// <summary>
        /// A value below 1 is raised to 1 when the pager computes its first row.
        /// </summary>
        [Description("Aktuelle Startzeile, beginnend mit 1. Wenn StartRow gesetzt wird, überschreibt dies die Eigenschaft Page")]
        public int? StartRow { get { return _startRow; } set { _startRow = value; } }
        [Description("Limiter für den Abruf der ersten X Datensätze. Funktioniert nur wenn PageSize=NULL")]
        public int? Limit { get { return _limit; } set { _limit = value; } }
        public bool IsFunction { get { return _isFunction; } set { _isFunction = value; } }



        #region Constructors
        /// <summary>
        /// Sets only the procedure name and an empty filter to carry its parameters; Create is not
        /// called, so Page stays 0.
        /// </summary>
        public SqlReader(string StoredProcedureName)
        {
            _storedProcedureName = StoredProcedureName;
            _where = new SqlFilter();
            _pageSize = null;
        }

        /// <summary>
        /// Liest das MetaTable aus und generiert alle Knotenelemente
        /// </summary>
        public SqlReader(DataTable MetaTab, string Order)
        {
            // Every column name of the meta table becomes a selected field, and the table name
            // becomes the FROM source.
            StringCollection scFelder = new StringCollection();
            foreach (DataColumn col in MetaTab.Columns)
                scFelder.Add(col.ColumnName);

            Create(Dat.DefaultDatabaseType, MetaTab.TableName, Order, null, scFelder.ToArray(), null);
        }

        public SqlReader(string From, string Order)
        {
            Create(Dat.DefaultDatabaseType, From, Order, null, null, null);
        }


        public SqlReader(string From, string Order, SqlFilter Where)
        {
            Create(Dat.DefaultDatabaseType, From, Order, Where, null, null);
        }

        public SqlReader(string From, string Order, SqlFilter Where, string[] Fields, int? PageSize)
        {
            Create(Dat.DefaultDatabaseType, From, Order, Where, Fields, PageSize);
        }






        /// <summary>
        /// Resets Page to 1 and replaces a null filter with an empty one, so later code can use
        /// _where without a null check.
        /// </summary>
        protected void Create(SqlDatabaseType Typ, string From, string Order, SqlFilter Where, string[] Fields, int? PageSize)
        {
            _fields = Fields;
            _from = From;
            _where = Where;
            _order = Order;
            _pageSize = PageSize;
            _page = 1;

            if (_where == null)
                _where = new SqlFilter();

        }
        #endregion



        #region Functions for Performing SQL


        public static SqlReader FromSubsonicSPName(string SPName)
        {
            // Strips a trailing "Result" of six characters: "GetUsersResult" becomes "GetUsers".
            if (SPName.EndsWith("Result"))
                SPName = SPName.Substring(0, SPName.Length - 6);

            return new SqlReader(SPName);
        }

        public string BuildSelect(SqlDatabaseType DbType)
        {
            if (DbType == SqlDatabaseType.None)
                throw new Exception("Der Datenbanktyp wurde nicht gesetzt!");

            // The text starts without SELECT because each dialect method puts its own prefix, TOP
            // or a CTE, in front of it.
            string sql = "";
            if (_distinct)
                sql = " DISTINCT ";

            // A null or empty field list selects *; otherwise the names are joined with ", ". With
            // Distinct, the body reads " DISTINCT *" or " DISTINCT a, b".
            if (_fields == null || _fields.Length == 0)
                sql += "*";
            else
                sql += string.Join(", ", _fields);


            //FROM
            sql += " FROM " + _from;


            // Filterkomponenten
            if (_isFunction)
                sql += "(" + _where.GenerateFuncParameters() + ")";
            else
                sql += _where.GenerateSQL(SqlIncludeWhereMode.IfNeeded);

            // Spezielle Datenbank-Optionen ( PAGER, ORDER BY, etc )
            switch (DbType)
            {
                case SqlDatabaseType.MySql: sql = BuildMySqlSelect(sql); break;
                case SqlDatabaseType.OleDB: sql = BuildOleDbSelect(sql); break;
                case SqlDatabaseType.SqlCe:
                // SqlCe falls through to the SQL Server builder and gets the same TOP and
                // ROW_NUMBER syntax.
                case SqlDatabaseType.SqlServer: sql = BuildSqlServerSelect(sql); break;
            }

            return sql;
        }


        private string BuildSqlServerSelect(string sql)
        {

            // ROW_NUMBER needs an order, so when none is given and paging is on, _order is set to
            // "id" on the object itself and stays set for later calls. With paging, a given Order
            // is used only inside OVER and not as a final ORDER BY.
            if (string.IsNullOrEmpty(_order))
            {
                if (_pageSize.HasValue)
                    _order = "id";
            }
            else if (!_pageSize.HasValue)
                sql += " ORDER BY " + _order;

            if (_pageSize.HasValue)
            {
                int start = 0;
                // StartRow takes priority over Page. Example: PageSize 10 and Page 3 give start 21
                // and ende 30; a StartRow of 0 or below gives start 1.
                if (_startRow.HasValue)
                    start = Math.Max(1, _startRow.Value);
                else
                    start = ((_page - 1) * _pageSize.Value) + 1;

                int ende = start + _pageSize.Value - 1;

                string top = "";
                // With paging, a positive Limit becomes TOP inside the CTE, capping the numbered
                // rows before the BETWEEN window is applied.
                if (_limit.HasValue && _limit.Value > 0)
                    top = string.Format("TOP({0})", _limit.Value);

                // Example with Order "name", body "* FROM t" and rows 21 to 30: WITH result AS
                // (SELECT  Row_Number() OVER (ORDER BY name) as nr, * FROM t) SELECT * FROM result
                // WHERE nr BETWEEN 21 AND 30.
                sql = string.Format("WITH result AS (SELECT {0} Row_Number() OVER (ORDER BY {1}) as nr, {2}) SELECT * FROM result WHERE nr BETWEEN {3} AND {4}", 
                    top, _order, sql, start, ende);
            }
            else if (_limit.HasValue)
                sql = string.Format("SELECT TOP({0}) {1}", _limit.Value, sql);
            else
                sql = "SELECT " + sql;

            return sql;
        }

        private string BuildMySqlSelect(string sql)
        {
            // This check runs after BuildSelect has already put the function arguments into the
            // body.
            if (_isFunction)
                throw new Exception("Funktionen werden bei MySql nicht unterstützt!");

            sql = "SELECT " + sql;


            if (!string.IsNullOrEmpty(_order))
                sql += " ORDER BY " + _order;

            // Anbauen des Pagers
            if (_pageSize.HasValue)
            {
                int start = 0;
                if (_startRow.HasValue)
                    start = Math.Max(1, _startRow.Value);
                else
                    start = ((_page - 1) * _pageSize.Value) + 1;

                int ende = start + _pageSize.Value - 1;

                // MySQL LIMIT takes a zero-based offset and a row count: rows 21 to 30 become
                // LIMIT 20, 10.
                sql = sql + " LIMIT " + (start - 1) + ", " + (ende - start + 1);
            }
            else if (_limit.HasValue)
                sql = sql + " LIMIT " + _limit.Value;

            return sql;
        }


        private string BuildOleDbSelect(string sql)
        {
            if (_isFunction)
                throw new Exception("Funktionen werden bei OleDb nicht unterstützt!");

            sql = "SELECT " + sql;

            if (!string.IsNullOrEmpty(_order))
                sql += " ORDER BY " + _order;

            // Paging and Limit are both refused for OleDb; only SELECT and ORDER BY are produced.
            if (_pageSize.HasValue)
                throw new Exception("EnablePager wird bei Ole DB nicht unterstützt!");


            if (_limit.HasValue)
                throw new Exception("Limit wird bei Ole DB nicht unterstützt!");

            return sql;
        }






        /// <summary>
        /// Generiert den SQL Befehl für die Abfrage der Reihenzahl
        /// </summary>
        public string BuildSelectCount()
        {
            // Uses the same source and filter but ignores the fields, Distinct, Order, paging,
            // Limit and IsFunction, so the result is the total row count across all pages.
            string sql = "SELECT COUNT(*) ";

            //FROM
            sql += " FROM " + _from;

            // Filterkomponenten
            sql += _where.GenerateSQL(SqlIncludeWhereMode.IfNeeded);

            return sql;
        }



        /// <summary>
        /// Führt den Select-Befehl als DataTable durch
        /// </summary>
        public DataTable ExecSelect() { return ExecSelect(Dat.Data); }
        /// <summary>
        /// Führt den Select-Befehl als DataTable durch
        /// </summary>
        public DataTable ExecSelect(BaseDataManager Data)
        {
            // All Exec methods share this split: without a procedure name, the SQL is built for
            // the manager's DbTyp and run as text; with one, the procedure runs with _where passed
            // as its parameters.
            if (string.IsNullOrEmpty(_storedProcedureName))
                return Data.ExecQuery(BuildSelect(Data.DbTyp));
            else return Data.ExecSP(_storedProcedureName, _where);
        }



        /// <summary>
        /// Führt den Select-Befehl als Dataset durch
        /// </summary>
        public DataSet ExecSelectSet() { return ExecSelectSet(Dat.Data); }
        /// <summary>
        /// Führt den Select-Befehl als Dataset durch
        /// </summary>
        public DataSet ExecSelectSet(BaseDataManager Data)
        {
            if (string.IsNullOrEmpty(_storedProcedureName))
                return Data.ExecQueryDataSet(BuildSelect(Data.DbTyp));
            else
                return Data.ExecSPDataSet(_storedProcedureName, _where);
        }


        /// <summary>
        /// Führt den Select-Befehl als Hashtable durch
        /// </summary>
        public Hashtable ExecSelectHashtable() { return ExecSelectHashtable(Dat.Data); }
        /// <summary>
        /// Führt den Select-Befehl als Hashtable durch
        /// </summary>
        public Hashtable ExecSelectHashtable(BaseDataManager Data)
        {
            if (string.IsNullOrEmpty(_storedProcedureName))
                return Data.ExecQueryHashtable(BuildSelect(Data.DbTyp));
            else
                return Data.ExecSPHashtable(_storedProcedureName, _where);
        }



        /// <summary>
        /// Führt den Select-Befehl als reinen Hashtable-Object durch
        /// </summary>
        public HashRow ExecSelectHashRow() { return ExecSelectHashRow(Dat.Data); }
        /// <summary>
        /// Führt den Select-Befehl als reinen Hashtable-Object durch
        /// </summary>
        public HashRow ExecSelectHashRow(BaseDataManager Data)
        {
            if (string.IsNullOrEmpty(_storedProcedureName))
                return Data.ExecQueryHashRow(BuildSelect(Data.DbTyp));
            else return Data.ExecSPHashRow(_storedProcedureName, _where);
        }



        /// <summary>
        /// Führt den Select-Befehl als DataRow durch
        /// </summary>
        public DataRow ExecSelectDataRow() { return ExecSelectDataRow(Dat.Data); }
        /// <summary>
        /// Führt den Select-Befehl als DataRow durch
        /// </summary>
        public DataRow ExecSelectDataRow(BaseDataManager Data)
        {
            if (string.IsNullOrEmpty(_storedProcedureName))
                return Data.ExecQueryDataRow(BuildSelect(Data.DbTyp));
            else return Data.ExecSPDataRow(_storedProcedureName, _where);
        }








        /// <summary>
        /// Führt den Select-Befehl als Integer durch
        /// </summary>
        public int? ExecSelectScalar() { return ExecSelectScalar(Dat.Data); }
        /// <summary>
        /// Führt den Select-Befehl als Integer durch
        /// </summary>
        public int? ExecSelectScalar(BaseDataManager Data)
        {
            // The procedure's scalar is converted with Conv.ToNullInt32, while the text path
            // relies on ExecQueryScalarInt.
            if (string.IsNullOrEmpty(_storedProcedureName))
                return Data.ExecQueryScalarInt(BuildSelect(Data.DbTyp));
            else
                return Conv.ToNullInt32(Data.ExecSPScalar(_storedProcedureName, _where));
        }


        /// <summary>
        /// Führt den Select-Befehl als Object durch
        /// </summary>
        public object ExecSelectScalarObject() { return ExecSelectScalarObject(Dat.Data); }
        /// <summary>
        /// Führt den Select-Befehl als Object durch
        /// </summary>
        public object ExecSelectScalarObject(BaseDataManager Data)
        {
            if (string.IsNullOrEmpty(_storedProcedureName))
                return Data.ExecQueryScalar(BuildSelect(Data.DbTyp));
            else return Data.ExecSPScalar(_storedProcedureName, _where);
        }




        /// <summary>
        /// Führt den Select-Befehl als Befehl ohne Rückgabewert durch
        /// </summary>
        public void ExecNoReturn() { ExecNoReturn(Dat.Data); }
        /// <summary>
        /// Führt den Select-Befehl als Befehl ohne Rückgabewert durch
        /// </summary>
        public void ExecNoReturn(BaseDataManager Data)
        {
            // The built text is still a SELECT here; its result is discarded.
            if (string.IsNullOrEmpty(_storedProcedureName))
                Data.ExecQueryNoResult(BuildSelect(Data.DbTyp));
            else Data.ExecSPNoResult(_storedProcedureName, _where);
        }



        /// <summary>
        /// Ermittelt die Anzahl der Reihen des SELECT - Queries
        /// </summary>
        public int ExecSelectCount() { return ExecSelectCount(Dat.Data); }
        /// <summary>
        /// Ermittelt die Anzahl der Reihen des SELECT - Queries
        /// </summary>
        public int ExecSelectCount(BaseDataManager Data)
        {
            // The (int) cast on the nullable result throws InvalidOperationException when the
            // query yields no value. With a procedure, the same procedure runs and its scalar is
            // taken as the count.
            if (string.IsNullOrEmpty(_storedProcedureName))
                return (int)Data.ExecQueryScalarInt(BuildSelectCount());
            else
                return Conv.ToInt32(Data.ExecSPScalar(_storedProcedureName, _where));
        }



        /// <summary>
        /// Ermittelt, ob die Abfrage Zeilen zurückliefert
        /// </summary>
        public bool ExecHasRow() { return ExecHasRow(Dat.Data); }
        /// <summary>
        /// Ermittelt, ob die Abfrage Zeilen zurückliefert
        /// </summary>
        public bool ExecHasRow(BaseDataManager Data)
        {
            // With a procedure, any scalar that converts to an integer above 0 counts as having
            // rows.
            if (string.IsNullOrEmpty(_storedProcedureName))
                return Data.RowsExist(BuildSelect(Data.DbTyp));
            else return Convert.ToInt32(Data.ExecSPScalar(_storedProcedureName, _where)) > 0;
        }

        #endregion
        #region Features: IndexOfRow

        /// <summary>
        /// Berechnet den Index einer Zeile anhand des Filters und der Order-Klausel.
        /// 
        /// Diese Funktion ist im Moment auf SQL-Server begrenzt!!!!!
        /// </summary>
        public static int? GetIndexOfItem(string TableName, string Order, string IdFieldName, int ItemId, SqlFilter Filter)
        {
            // Numbers the filtered rows by Order and returns the number of the row whose id column
            // equals ItemId, so the first row in that order is 1.
            string SELECTSQL = "SELECT rn FROM ("
                + "SELECT row_number() OVER (ORDER BY {0}) as rn, {1} FROM {2} {3}"
                + ") x WHERE x.{1} = {4}";

            // Example: Order "name", IdFieldName "id", TableName "users" and ItemId 42 give SELECT
            // rn FROM (SELECT row_number() OVER (ORDER BY name) as rn, id FROM users <filter>) x
            // WHERE x.id = 42.
            string sql = string.Format(SELECTSQL, Order, IdFieldName, TableName, Filter.GenerateSQL(SqlIncludeWhereMode.IfNeeded), ItemId);
            // Always runs on Dat.Data, regardless of the manager used by other calls.
            return Dat.Data.ExecQueryScalarInt(sql);
        }
        #endregion





    }

}
